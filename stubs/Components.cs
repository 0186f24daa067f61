// A plain stand-in for the Unity engine's components and assets, not the real thing: only the
// members that the game's scripts, the example and the tests call. Art and sound are names alone.
namespace UnityEngine {

	public class Rigidbody : Component {
		public Vector3 velocity;
		internal Vector3 force;

		// The force moves a body of mass 1 over the next physics step.
		public void AddForce (Vector3 force) { this.force = this.force + force; }
	}

	public class Rigidbody2D : Component {
		public Vector2 velocity;
	}

	// A box the size of its transform's x and y scale, centred on its position.
	public class Collider : Component {
	}

	public class Collider2D : Component {
	}

	public class Material {
		public Vector2 mainTextureOffset;
	}

	public class Renderer : Component {
		public Material material = new Material ();
	}

	public class SpriteRenderer : Renderer {
		public Sprite sprite;
	}

	public class Sprite : Object {
		public Bounds bounds;
	}

	public class Texture : Object {
	}

	public class AudioClip : Object {
	}

	public class AudioSource : Component {
		public static void PlayClipAtPoint (AudioClip clip, Vector3 position) {
			Debug.Log ("play " + clip + " at " + position);
		}
	}

	public class GUITexture : Component {
		public Rect pixelInset;
		public Texture texture;
		public Color color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
	}

	// An orthographic camera looking along z.
	public class Camera : Component {
		public float orthographicSize = 5;
		public int cullingMask = -1;

		public static Camera main {
			get {
				GameObject o = GameObject.FindGameObjectWithTag ("MainCamera");
				return o == null ? null : o.camera;
			}
		}

		private float UnitsPerPixel { get { return orthographicSize * 2 / Screen.height; } }

		// The screen point's z is the distance in front of the camera.
		public Vector3 ScreenToWorldPoint (Vector3 position) {
			Vector3 c = transform.position;
			return new Vector3 (c.x + (position.x - Screen.width / 2f) * UnitsPerPixel, c.y + (position.y - Screen.height / 2f) * UnitsPerPixel, c.z + position.z);
		}

		public Vector3 WorldToScreenPoint (Vector3 position) {
			Vector3 c = transform.position;
			return new Vector3 ((position.x - c.x) / UnitsPerPixel + Screen.width / 2f, (position.y - c.y) / UnitsPerPixel + Screen.height / 2f, position.z - c.z);
		}
	}
}
