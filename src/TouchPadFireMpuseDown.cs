using UnityEngine;

public class TouchPadFireMpuseDown : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Any touch fires, and it fires again every frame the touch lasts.
		if(Input.touchCount > 0){
			
			GameObject player = GameObject.Find ("Player");
			player.SendMessage("Shot");
			
		}
	}
}
