// Stand-in for the Unity engine, not Unity itself: cameras (orthographic), lights, renderers,
// audio and animation, with no rendering or sound output; they keep the state the scripts set.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float orthographicSize = 5;

		public static Camera main { get { return allCameras.FirstOrDefault(c => c.tag == "MainCamera"); } }
		public static Camera[] allCameras
		{
			get { return Host.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.GetComponents<Camera>()).Where(c => c.enabled).ToArray(); }
		}

		// Screen pixels map onto the camera's right/up plane; the ray runs along its forward.
		public Ray ScreenPointToRay(Vector3 p)
		{
			float k = 2 * orthographicSize / Screen.height;
			Vector3 origin = transform.position + transform.right * ((p.x - Screen.width / 2f) * k) + transform.up * ((p.y - Screen.height / 2f) * k);
			return new Ray(origin, transform.forward);
		}
	}

	public class Light : Behaviour
	{
		public float intensity = 1;
	}

	public class Material
	{
		public Texture mainTexture;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		Material instance;
		public Material material { get { return instance ?? (instance = new Material()); } set { instance = value; } }
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
	}

	public class AudioClip : Object { }

	public enum AudioRolloffMode { Logarithmic, Linear }

	public class AudioSource : Behaviour
	{
		AudioClip source;
		bool playing;
		double playAt;
		public bool loop, playOnAwake = true;
		public AudioRolloffMode rolloffMode;
		// Stand-in member: the last clip given to PlayOneShot.
		public AudioClip lastOneShot;

		// Setting the clip stops the source, as in Unity.
		public AudioClip clip { get { return source; } set { source = value; playing = false; } }
		public bool isPlaying { get { return playing && Time.now >= playAt; } }
		public void Play() { PlayDelayed(0); }
		public void PlayDelayed(float delay) { playing = source != null; playAt = Time.now + delay; }
		public void Stop() { playing = false; }
		public void PlayOneShot(AudioClip clip) { lastOneShot = clip; }
	}

	public class AnimationState
	{
		public float speed = 1;
	}

	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		public bool isPlaying { get; private set; }
		public AnimationState this[string name]
		{
			get { return states.TryGetValue(name, out AnimationState s) ? s : (states[name] = new AnimationState()); }
		}
		public bool Play() { isPlaying = true; return true; }
		public void Stop() { isPlaying = false; }
	}
}
