// Stand-in of Unity's built-in components (UnityEngine): Camera, Physics, colliders, renderers, Animator,
// ParticleSystem, AudioSource. They keep what is set on them and draw, collide and play nothing.
namespace UnityEngine
{
	public sealed class Camera : Behaviour
	{
		public static Camera main { get { return FindObjectOfType<Camera>(); } }
		public float depth { get; set; }
		public Rect rect { get; set; } = new Rect(0, 0, 1, 1);
		public Vector3 ScreenToViewportPoint(Vector3 p) { return new Vector3(p.x / Screen.width, p.y / Screen.height, p.z); }
		public Ray ScreenPointToRay(Vector3 p) { return new Ray(); }
	}

	public struct Ray { }

	public struct RaycastHit
	{
		public Vector3 point { get; set; }
	}

	// No physics world: rays hit nothing.
	public sealed class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hitInfo) { hitInfo = new RaycastHit(); return false; }
	}

	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class BoxCollider : Collider
	{
		public Vector3 center { get; set; }
		public Vector3 size { get; set; } = Vector3.one;
	}

	public class Renderer : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MeshRenderer : Renderer { }

	public class SpriteRenderer : Renderer
	{
		public Color color { get; set; } = Color.white;
	}

	public class ParticleSystem : Component
	{
		public void Play() { }
		public void Stop() { }
	}

	// Plays no clip; the clips' events (editor data) come from the prefab description: when the code plays a state
	// or sets the parameter that leads to it, each event of that state calls its method on the object's scripts
	// after its time in game time.
	public class Animator : Behaviour
	{
		[System.Serializable]
		public class ClipEvent { public string state = ""; public string method = ""; public float time; }
		public System.Collections.Generic.List<ClipEvent> events = new System.Collections.Generic.List<ClipEvent>();

		public float speed { get; set; } = 1f;
		public void Play(string stateName) { Enter(stateName); }
		public void SetInteger(string name, int value) { Enter(name); }

		void Enter(string state)
		{
			foreach (ClipEvent e in events)
			{
				if (e.state != state) continue;
				string method = e.method;
				Invocation.Add(() => { if (!destroyed) gameObject.SendMessage(method, null, SendMessageOptions.DontRequireReceiver); }, e.time);
			}
		}
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip { get; set; }
		public float volume { get; set; } = 1f;
		public bool loop { get; set; }
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}
}
