// Stand-in for the Unity engine's built-in components and assets: they keep what is set on them.
// No sound is played, nothing is drawn and no physics runs.
namespace UnityEngine
{
	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public float volume = 1f;
		public AudioClip clip = new AudioClip();
		public bool isPlaying;
		public int playedOneShots;

		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
		public void PlayOneShot(AudioClip sound) { playedOneShots++; }
	}

	public class Camera : Behaviour { }

	public class Texture : Object { }

	public class GUITexture : Behaviour
	{
		public Rect pixelInset;
		public Texture texture;
		public Color color = new Color(0.5f, 0.5f, 0.5f, 1f);
	}

	public class Shader : Object
	{
		public static Shader Find(string name) { return new Shader { name = name }; }
	}

	public class Material : Object
	{
		public Shader shader;
		public Color color = Color.white;
		public void SetTexture(string propertyName, Texture texture) { }
		public void SetTextureScale(string propertyName, Vector2 scale) { }
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class Rigidbody : Component
	{
		public bool isKinematic;
		public Vector3 velocity;
		public Vector3 angularVelocity;
		public void WakeUp() { }
	}

	public class Joint : Component
	{
		public Rigidbody connectedBody;
	}

	public class HingeJoint : Joint { }

	/// <summary>A trigger volume; the host reports contacts with it to the car's scripts.</summary>
	public class Collider : Component { }
}
