// Stand-in for the Unity engine (not the engine): the components the game uses. Audio plays nothing,
// art is a blank named placeholder; the host in example/ prints what they hold.
namespace UnityEngine
{
	public class AudioClip : Object {}

	public class Texture : Object {}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop, isPlaying;

		public void Play () { isPlaying = true; }
		public void Pause () { isPlaying = false; }
	}

	// Sits at a viewport position (transform.position x,y in 0..1).
	public class GUIElement : Behaviour
	{
		public bool HitTest (Vector3 screenPosition)
		{
			return GetScreenRect().Contains(screenPosition);
		}

		// Centred on the position, localScale times the screen's size; bottom-left origin.
		public Rect GetScreenRect ()
		{
			Vector3 p = transform.position, s = transform.localScale;
			return new Rect((p.x - s.x / 2) * Screen.width, (p.y - s.y / 2) * Screen.height, s.x * Screen.width, s.y * Screen.height);
		}
	}

	public class GUIText : GUIElement
	{
		public string text;
		public int fontSize;
	}

	public class GUITexture : GUIElement
	{
		public Texture texture;
	}

	public class Collider2D : Behaviour
	{
		public bool isTrigger;
	}

	// Centred on the object's position.
	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1, 1);
	}

	public class Rigidbody2D : Component
	{
		internal const float gravity = -9.81f;
		public Vector2 velocity;
		public float gravityScale = 1;
	}
}

namespace UnityEngine.UI
{
	public class Text : MonoBehaviour
	{
		public string text;
	}
}
