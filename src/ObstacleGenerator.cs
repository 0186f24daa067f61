/*
 * Spawns enemies from the screen edges on a timer, with the mix of enemies picked by a level
 * number kept in the shared GameControl.control. Start projects screen corners into world space,
 * caches the player object and moves this generator to the middle of the right edge. Update
 * advances the level every 20 seconds, wrapping back to 1 after gameLevelsCount. Every 2 seconds
 * it calls GenerateEnemyHeli, whose switch clones helicopter, sphere or rocket prefabs for the
 * current level and sets their direction, AI flags and speed.
 */
using UnityEngine;

public class ObstacleGenerator : MonoBehaviour {
	
	/// <summary>
	/// Prefabs cloned by GenerateEnemyHeli. Every spawn checks its own prefab for null, so an unset
	/// prefab drops that enemy type from every level without raising an error.
	/// </summary>
	public EnemyHeliController enemyHelicopter;
	public EnemySphereController enemySphere;
	public EnemyRocketController enemyRocket;

	/// <summary>
	/// Time.time stamps in seconds. Start resets the level stamp, but the spawn stamp stays 0, so
	/// the first wave appears once Time.time passes 2.
	/// </summary>
	private float lastGameSwitchLevelTime = 0;
	private float lastGeneratedObstacleTime = 0;

	/// <summary>
	/// World-space y of the bottom and top screen edges at the right border, set in Start. Every
	/// uniform random height is drawn between them.
	/// </summary>
	private float topRange;
	private float bottomRange;

	//1). Level: spawn enemy heli + moving to left 
	//2). Level: spawn 3 enemy heli + moving to left
	//3). Level: spawn enemy heli AI + moving to left
	//4). Level: spawn enemy spire + moving to left
	//5). Level: spawn enemy rocket + moving to left
	//6). Level: spawn enemy rocket AI + moving to left
	//7). Level: spawn enemy heli + moving to right down
	//8). Level: spawn enemy heli + moving to right down & enemy heli + moving to left
	//9). Level: 7 & 5 level
	//10). Level: 6 & 1 level
	//11). Level: 6 & 2 level
	//12). Level: 6 & 3 level
	//13). Level: 3 & 7 
	//14). Level: 6 & 7
	
	private GameObject mainPlayer;
	
	private Vector3 bottomRightWorldPos;
	private Vector3 topRightWorldPos;
	
	private Vector3 bottomLeftWorldPos;
	private Vector3 topLeftWorldPos;
	private Vector3 topWorldPosition;

	void Start () {
		
		// Screen pixel (Screen.width, 0) is the bottom-right corner, since Unity's screen y grows
		// upward; only its world y is kept.
		Vector3 point = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width, 0, 0)); //bottom right 
		bottomRange = point.y;
		
		point = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width, Screen.height, 0)); //top right
		topRange = point.y;
		
		// Starting the level clock here puts the first level switch 20 seconds after this
		// component starts, not 20 seconds after the application started.
		lastGameSwitchLevelTime = Time.time;
		
		// Looked up by name once. If nothing is named Player, or the player is later destroyed,
		// mainPlayer compares equal to null and spawns fall back to uniform heights.
		mainPlayer = GameObject.Find("Player");
		
		topRightWorldPos = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width, 0, 0));
		bottomRightWorldPos = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width, Screen.height, 0));
		
		// Screen pixel (0,0) projected to world space, the bottom-left corner in Unity's screen
		// coordinates; its x is the left edge where rightward helicopters spawn.
		topLeftWorldPos = Camera.main.ScreenToWorldPoint(new Vector3(0, 0, 0));
		bottomLeftWorldPos = Camera.main.ScreenToWorldPoint(new Vector3(0, Screen.height, 0));
		
		// Screen.height is an int, so the division truncates: 1081 / 2 gives 540. The point's z is
		// 0.
		Vector3 rightMidlePos = new Vector3(Screen.width, (Screen.height / 2));
		
		Vector3 worldCameraPos = Camera.main.ScreenToWorldPoint(rightMidlePos);
		// The generator sits at the right edge's world x and mid-height, with z forced to -1.
		// Leftward helicopters and spheres spawn relative to this position, and rockets use its x.
		transform.position = new Vector3(worldCameraPos.x, worldCameraPos.y, -1);
	}
	
	private void GenerateObstacles()
	{
		if(Time.time - lastGameSwitchLevelTime > 20) {
			GameControl.control.gameLevel++;
			if(GameControl.control.gameLevel > GameControl.control.gameLevelsCount) GameControl.control.gameLevel = 1;
			lastGameSwitchLevelTime = Time.time;
		}
	
		if(Time.time - lastGeneratedObstacleTime > 2) {
			lastGeneratedObstacleTime = Time.time;
			GenerateEnemyHeli();
		}
	}

	/// <summary>
	/// Spawns one wave for GameControl.control.gameLevel, drawing a height y and an extra speed vel
	/// for each enemy. Leftward helicopters and spheres are placed at this generator's position
	/// offset by (0, y, 0), rockets at (generator x, y, -1), and rightward helicopters at (left
	/// edge x, y, -1). A level number with no case spawns nothing in that tick.
	/// </summary>
	private void GenerateEnemyHeli() {
			//Level 1 - 1). Level: spawn enemy heli + moving to left
			float y = 0;
			float vel = 0;
			
			switch(GameControl.control.gameLevel) {
			
			case 1:
			
				// Uniform fallback height, used as is when there is no player.
				y = Random.Range(bottomRange, topRange);
				
				// Biases the height toward the player: it takes the player's screen y, picks a
				// pixel row between half and one and a half times it, then projects that row back
				// to a world y.
				if(mainPlayer != null) {
					
					Vector3 posPlayerInScreen = Camera.main.WorldToScreenPoint(mainPlayer.transform.position);

					float minY = posPlayerInScreen.y * 0.5f + 0;
					float maxY = posPlayerInScreen.y * 1.5f + 0;
					
					// Integer Random.Range excludes the upper bound, so a player at screen y 400
					// gives a row from 200 to 599. A player at row 0 gives minY = maxY = 0, and
					// the result is 0.
					int yScreen = Random.Range((int)minY, (int)maxY);
					// Only the y of the projected point is used; x = 0 just completes the screen
					// point.
					Vector3 pointToScreen = Camera.main.ScreenToWorldPoint(new Vector3(0, yScreen, 0));
					y = pointToScreen.y;
				}
				
				// vel in 0..2 gives an x velocity from -5 to -7 units per second, set once on the
				// rigidbody at spawn.
				vel = Random.Range(0f, 2f);
				
				if(enemyHelicopter != null) {
					EnemyHeliController enemy = (EnemyHeliController)Instantiate(enemyHelicopter, transform.position + new Vector3(0, y, 0), enemyHelicopter.transform.rotation);
					enemy.DirectionToLeft = true;
					enemy.useRadar = true;
					enemy.rigidbody.velocity = new Vector3(-5 - vel, 0, 0);
				}
				
				
			break;
			
			//2). Level: spawn 3 enemy heli + moving to left
			case 2:
			
				// Three helicopters per tick, each with its own height and speed plus an x jitter
				// of -1..1, which staggers them horizontally.
				for(int i = 0; i < 3; i++) {
					float x = Random.Range(-1f, 1f);
					
					vel = Random.Range(0f, 2f);
				    y = Random.Range(bottomRange, topRange);
				
					if(mainPlayer != null) {
					
						Vector3 posPlayerInScreen = Camera.main.WorldToScreenPoint(mainPlayer.transform.position);

						float minY = posPlayerInScreen.y * 0.5f + 0;
						float maxY = posPlayerInScreen.y * 1.5f + 0;
					
						int yScreen = Random.Range((int)minY, (int)maxY);
						Vector3 pointToScreen = Camera.main.ScreenToWorldPoint(new Vector3(0, yScreen, 0));
						y = pointToScreen.y;
					}
					
					if(enemyHelicopter != null) {
						EnemyHeliController enemy = (EnemyHeliController)Instantiate(enemyHelicopter, transform.position + new Vector3(x, y, 0), enemyHelicopter.transform.rotation);
						enemy.DirectionToLeft = true;
						enemy.useRadar = true;
						enemy.rigidbody.velocity = new Vector3(-5 - vel, 0, 0);
					}					
					
				}

			break;
			
			//3). Level: spawn enemy heli AI + moving to left
			case 3:
				// Level 3 draws y uniformly over the screen range with no bias toward the player,
				// and sets isHeliAI on top of the level-1 flags.
				y = Random.Range(bottomRange, topRange);
				vel = Random.Range(0f, 2f);
				if(enemyHelicopter != null) {
					EnemyHeliController enemy = (EnemyHeliController)Instantiate(enemyHelicopter, transform.position + new Vector3(0, y, 0), enemyHelicopter.transform.rotation);
					enemy.DirectionToLeft = true;
					enemy.isHeliAI = true;
					enemy.useRadar = true;
					enemy.rigidbody.velocity = new Vector3(-5 - vel, 0, 0);
				}
								
			
			break;
			
			//4). Level: spawn enemy sphere + moving to left
			case 4:
				y = Random.Range(bottomRange, topRange);
				vel = Random.Range(0f, 2f);
				if(enemySphere != null) {
					// Spheres move left at -5 to -7 units per second, like level-1 helicopters,
					// with no flags set.
					EnemySphereController enemy = (EnemySphereController)Instantiate(enemySphere, transform.position + new Vector3(0, y, 0), enemySphere.transform.rotation);
					enemy.rigidbody.velocity = new Vector3(-5 - vel, 0, 0);
				}
			
			break;
			
			//5) Level: spawn enemy rocket + moving to left
			case 5:
				y = Random.Range(bottomRange, topRange);
				vel = Random.Range(2f, 5f);
				if(enemyRocket != null) {
					// Level 5 rockets start at bottomRange, the bottom edge's world y, at the
					// generator's x. The speed of 2..5 goes to the rocket's own velocity field
					// rather than to a rigidbody.
					EnemyRocketController enemy = (EnemyRocketController) Instantiate(enemyRocket, new Vector3(transform.position.x, bottomRange, -1), enemyRocket.transform.rotation);
					enemy.isAI = false;
					enemy.velocity = vel;
					
				}
			break;
			
			//6). Level: spawn enemy rocket AI + moving to left
			case 6:
				y = Random.Range(bottomRange, topRange);
				vel = Random.Range(2f, 2f);
				if(enemyRocket != null) {
					// Level 6 rockets start at the random height y with isAI set and a speed of 2.
					EnemyRocketController enemy = (EnemyRocketController) Instantiate(enemyRocket, new Vector3(transform.position.x, y, -1), enemyRocket.transform.rotation);
					enemy.isAI = true;
					enemy.velocity = vel;
					
				}
			break;
			
			//7). Level: spawn enemy heli + moving to right down
			case 7:
				y = Random.Range(bottomRange, topRange);
				
				if(mainPlayer != null) {
					
					Vector3 posPlayerInScreen = Camera.main.WorldToScreenPoint(mainPlayer.transform.position);

					float minY = posPlayerInScreen.y * 0.5f + 0;
					float maxY = posPlayerInScreen.y * 1.5f + 0;
					
					int yScreen = Random.Range((int)minY, (int)maxY);
					Vector3 pointToScreen = Camera.main.ScreenToWorldPoint(new Vector3(0, yScreen, 0));
					y = pointToScreen.y;
				}
				
				vel = Random.Range(1f, 3f);
				if(enemyHelicopter != null) {
					// Rightward helicopters spawn at the left edge's x, at world y directly rather
					// than as an offset, rotated 90 degrees about y. They move at +1 to +3 units
					// per second with DirectionToLeft cleared.
					EnemyHeliController enemy = (EnemyHeliController)Instantiate(enemyHelicopter, new Vector3(topLeftWorldPos.x, y, -1), Quaternion.Euler(0, 90, 0));
					enemy.DirectionToLeft = false;
					enemy.rigidbody.velocity = new Vector3(vel, 0, 0);
				}
			
			break;

			//8). Level: spawn enemy heli + moving to right down & enemy heli + moving to left
			case 8:
				
				// Two independent heights, one per helicopter, both biased toward the player when
				// there is one.
				float y1 = Random.Range(bottomRange, topRange);
				float y2 = Random.Range(bottomRange, topRange);
				
				if(mainPlayer != null) {
					
					Vector3 posPlayerInScreen = Camera.main.WorldToScreenPoint(mainPlayer.transform.position);

					float minY = posPlayerInScreen.y * 0.5f + 0;
					float maxY = posPlayerInScreen.y * 1.5f + 0;
					
					int yScreen1 = Random.Range((int)minY, (int)maxY);
					int yScreen2 = Random.Range((int)minY, (int)maxY);
					
					Vector3 pointToScreen = Camera.main.ScreenToWorldPoint(new Vector3(0, yScreen1, 0));
					y1 = pointToScreen.y;
					
					pointToScreen = Camera.main.ScreenToWorldPoint(new Vector3(0, yScreen2, 0));
					y2 = pointToScreen.y;
				}
				
				// Both helicopters share one vel: the rightward one moves at +vel and the leftward
				// one at -5 - vel, so vel 2 gives +2 and -7.
				vel = Random.Range(1f, 3f);
				if(enemyHelicopter != null) {
					EnemyHeliController enemy = (EnemyHeliController)Instantiate(enemyHelicopter, new Vector3(topLeftWorldPos.x, y1, -1), Quaternion.Euler(0, 90, 0));
					enemy.DirectionToLeft = false;
					enemy.rigidbody.velocity = new Vector3(vel, 0, 0);
				
					enemy = (EnemyHeliController)Instantiate(enemyHelicopter, transform.position + new Vector3(0, y2, 0), enemyHelicopter.transform.rotation);
					enemy.DirectionToLeft = true;
					enemy.useRadar = true;
					enemy.rigidbody.velocity = new Vector3(-5 - vel, 0, 0);
				}
			
			break;	
			
				//9). Level: 7 & 5 level
			case 9:
				// Level 9 spawns level 7's rightward helicopter and level 5's bottom-edge rocket
				// in the same tick.
				y = Random.Range(bottomRange, topRange);
				
				if(mainPlayer != null) {
					
					Vector3 posPlayerInScreen = Camera.main.WorldToScreenPoint(mainPlayer.transform.position);

					float minY = posPlayerInScreen.y * 0.5f + 0;
					float maxY = posPlayerInScreen.y * 1.5f + 0;
					
					int yScreen = Random.Range((int)minY, (int)maxY);
					Vector3 pointToScreen = Camera.main.ScreenToWorldPoint(new Vector3(0, yScreen, 0));
					y = pointToScreen.y;
				}
				
				vel = Random.Range(1f, 3f);
				if(enemyHelicopter != null) {
					EnemyHeliController enemy = (EnemyHeliController)Instantiate(enemyHelicopter, new Vector3(topLeftWorldPos.x, y, -1), Quaternion.Euler(0, 90, 0));
					enemy.DirectionToLeft = false;
					enemy.rigidbody.velocity = new Vector3(vel, 0, 0);
				}
			
				y = Random.Range(bottomRange, topRange);
				vel = Random.Range(2f, 5f);
				if(enemyRocket != null) {
					EnemyRocketController enemyR = (EnemyRocketController) Instantiate(enemyRocket, new Vector3(transform.position.x, bottomRange, -1), enemyRocket.transform.rotation);
					enemyR.isAI = false;
					enemyR.velocity = vel;
					
				}			
			break;	
			
			//10). Level: 6 & 1 level
			case 10:
				// Level 10 pairs a level-6 AI rocket with a level-1 radar helicopter; y and vel
				// are redrawn between the two spawns.
				y = Random.Range(bottomRange, topRange);
				vel = Random.Range(2f, 2f);
				if(enemyRocket != null) {
					EnemyRocketController enemyR = (EnemyRocketController) Instantiate(enemyRocket, new Vector3(transform.position.x, y, -1), enemyRocket.transform.rotation);
					enemyR.isAI = true;
					enemyR.velocity = vel;
					
				}
				
				y = Random.Range(bottomRange, topRange);
				
				if(mainPlayer != null) {
					
					Vector3 posPlayerInScreen = Camera.main.WorldToScreenPoint(mainPlayer.transform.position);

					float minY = posPlayerInScreen.y * 0.5f + 0;
					float maxY = posPlayerInScreen.y * 1.5f + 0;
					
					int yScreen = Random.Range((int)minY, (int)maxY);
					Vector3 pointToScreen = Camera.main.ScreenToWorldPoint(new Vector3(0, yScreen, 0));
					y = pointToScreen.y;
				}
				
				vel = Random.Range(0f, 2f);
				
				if(enemyHelicopter != null) {
					EnemyHeliController enemy = (EnemyHeliController)Instantiate(enemyHelicopter, transform.position + new Vector3(0, y, 0), enemyHelicopter.transform.rotation);
					enemy.DirectionToLeft = true;
					enemy.useRadar = true;
					enemy.rigidbody.velocity = new Vector3(-5 - vel, 0, 0);
				}			
				
			break;	
			
			//11). Level: 6 & 2 level
			case 11:
				// Level 11 adds a level-6 AI rocket to level 2's three staggered helicopters.
				// These helicopters set DirectionToLeft but leave useRadar as the prefab has it.
				y = Random.Range(bottomRange, topRange);
				vel = Random.Range(2f, 2f);
				if(enemyRocket != null) {
					EnemyRocketController enemyR = (EnemyRocketController) Instantiate(enemyRocket, new Vector3(transform.position.x, y, -1), enemyRocket.transform.rotation);
					enemyR.isAI = true;
					enemyR.velocity = vel;
					
				}
			
				for(int i = 0; i < 3; i++) {
					float x = Random.Range(-1f, 1f);
					
					vel = Random.Range(0f, 2f);
				    y = Random.Range(bottomRange, topRange);
				
					if(mainPlayer != null) {
					
						Vector3 posPlayerInScreen = Camera.main.WorldToScreenPoint(mainPlayer.transform.position);

						float minY = posPlayerInScreen.y * 0.5f + 0;
						float maxY = posPlayerInScreen.y * 1.5f + 0;
					
						int yScreen = Random.Range((int)minY, (int)maxY);
						Vector3 pointToScreen = Camera.main.ScreenToWorldPoint(new Vector3(0, yScreen, 0));
						y = pointToScreen.y;
					}
					
					if(enemyHelicopter != null) {
						EnemyHeliController enemy = (EnemyHeliController)Instantiate(enemyHelicopter, transform.position + new Vector3(x, y, 0), enemyHelicopter.transform.rotation);
						enemy.DirectionToLeft = true;
						enemy.rigidbody.velocity = new Vector3(-5 - vel, 0, 0);
					}					
					
				}

			break;				
			
			//12). Level: 6 & 3 level
			case 12:
				// Level 12 pairs a level-6 AI rocket with a level-3 AI helicopter at a uniform
				// height.
				y = Random.Range(bottomRange, topRange);
				vel = Random.Range(2f, 2f);
				if(enemyRocket != null) {
					EnemyRocketController enemyR = (EnemyRocketController) Instantiate(enemyRocket, new Vector3(transform.position.x, y, -1), enemyRocket.transform.rotation);
					enemyR.isAI = true;
					enemyR.velocity = vel;
					
				}			

				y = Random.Range(bottomRange, topRange);
				vel = Random.Range(0f, 2f);
				if(enemyHelicopter != null) {
					EnemyHeliController enemy = (EnemyHeliController)Instantiate(enemyHelicopter, transform.position + new Vector3(0, y, 0), enemyHelicopter.transform.rotation);
					enemy.DirectionToLeft = true;
					enemy.isHeliAI = true;
					enemy.useRadar = true;
					enemy.rigidbody.velocity = new Vector3(-5 - vel, 0, 0);
				}				
				
			break;	
			
			//13). Level: 3 & 7
			case 13:
				// Level 13 spawns a leftward AI helicopter at a uniform height and a rightward
				// helicopter with isHeliAI set at a player-biased height.
				y = Random.Range(bottomRange, topRange);
				vel = Random.Range(0f, 2f);
				if(enemyHelicopter != null) {
					EnemyHeliController enemy = (EnemyHeliController)Instantiate(enemyHelicopter, transform.position + new Vector3(0, y, 0), enemyHelicopter.transform.rotation);
					enemy.DirectionToLeft = true;
					enemy.isHeliAI = true;
					enemy.useRadar = true;
					enemy.rigidbody.velocity = new Vector3(-5 - vel, 0, 0);
				}								
				
				y = Random.Range(bottomRange, topRange);
				
				if(mainPlayer != null) {
					
					Vector3 posPlayerInScreen = Camera.main.WorldToScreenPoint(mainPlayer.transform.position);

					float minY = posPlayerInScreen.y * 0.5f + 0;
					float maxY = posPlayerInScreen.y * 1.5f + 0;
					
					int yScreen = Random.Range((int)minY, (int)maxY);
					Vector3 pointToScreen = Camera.main.ScreenToWorldPoint(new Vector3(0, yScreen, 0));
					y = pointToScreen.y;
				}
				
				vel = Random.Range(1f, 3f);
				if(enemyHelicopter != null) {
					EnemyHeliController enemy = (EnemyHeliController)Instantiate(enemyHelicopter, new Vector3(topLeftWorldPos.x, y, -1), Quaternion.Euler(0, 90, 0));
					enemy.DirectionToLeft = false;
					enemy.isHeliAI = true;
					enemy.rigidbody.velocity = new Vector3(vel, 0, 0);
				}			
				
				

			break;	
			
			//14). Level: 6 & 7
			case 14:
				// Level 14 pairs a level-6 AI rocket with a rightward AI helicopter at a
				// player-biased height.
				y = Random.Range(bottomRange, topRange);
				vel = Random.Range(2f, 2f);
				if(enemyRocket != null) {
					EnemyRocketController enemyR = (EnemyRocketController) Instantiate(enemyRocket, new Vector3(transform.position.x, y, -1), enemyRocket.transform.rotation);
					enemyR.isAI = true;
					enemyR.velocity = vel;
					
				}			

				y = Random.Range(bottomRange, topRange);
				
				if(mainPlayer != null) {
					
					Vector3 posPlayerInScreen = Camera.main.WorldToScreenPoint(mainPlayer.transform.position);

					float minY = posPlayerInScreen.y * 0.5f + 0;
					float maxY = posPlayerInScreen.y * 1.5f + 0;
					
					int yScreen = Random.Range((int)minY, (int)maxY);
					Vector3 pointToScreen = Camera.main.ScreenToWorldPoint(new Vector3(0, yScreen, 0));
					y = pointToScreen.y;
				}
				
				vel = Random.Range(1f, 3f);
				if(enemyHelicopter != null) {
					EnemyHeliController enemy = (EnemyHeliController)Instantiate(enemyHelicopter, new Vector3(topLeftWorldPos.x, y, -1), Quaternion.Euler(0, 90, 0));
					enemy.DirectionToLeft = false;
					enemy.isHeliAI = true;
					enemy.rigidbody.velocity = new Vector3(vel, 0, 0);
				}			
				
			break;	

			}
			
	}
	
	void Update () {
		
		// Level clock: once more than 20 seconds have passed since the last switch, the shared
		// level advances and wraps to 1 past gameLevelsCount. With 14 levels, 14 becomes 15 and is
		// reset to 1.
		if(Time.time - lastGameSwitchLevelTime > 20) {
			GameControl.control.gameLevel++;
			if(GameControl.control.gameLevel > GameControl.control.gameLevelsCount) GameControl.control.gameLevel = 1;
			lastGameSwitchLevelTime = Time.time;
		}
	
		// Spawn clock: the stamp is set before the call, so waves are spaced just over 2 seconds
		// apart, landing on the first frame past the limit.
		if(Time.time - lastGeneratedObstacleTime > 2) {
			lastGeneratedObstacleTime = Time.time;
			GenerateEnemyHeli();
		}
	
	}
}
