// Stand-in for the Unity engine's display and sound components: plain holders of what the scripts set,
// written from the scripts' calls and the engine's documented behaviour. Nothing is drawn or played.
namespace UnityEngine
{
	public class Camera : Component
	{
		public float fieldOfView = 60;
		public float aspect;

		// The active camera tagged "MainCamera".
		public static Camera main
		{
			get
			{
				GameObject go = GameObject.FindWithTag("MainCamera");
				return go ? go.GetComponent<Camera>() : null;
			}
		}
	}

	public class GUIText : Component
	{
		public string text;
		public Vector2 pixelOffset;
	}

	public class Material
	{
		public Vector2 mainTextureOffset;
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class Sprite : Object { }

	public class SpriteRenderer : Component
	{
		public Sprite sprite;
	}

	public class RuntimeAnimatorController : Object { }

	public class Animator : Component
	{
		public RuntimeAnimatorController runtimeAnimatorController;
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }

		public void Play () { isPlaying = true; }

		public void Stop () { isPlaying = false; }
	}

	public class AudioClip : Object { }

	public class AudioSource : Component
	{
		// Plays nothing; counts the calls so that a run can see them.
		public int oneShots;

		public void PlayOneShot (AudioClip clip, float volumeScale) { oneShots++; }
	}
}
