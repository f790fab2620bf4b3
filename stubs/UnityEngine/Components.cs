// Stand-in for the Unity engine's sound, particles, renderers, animator, camera, screen, mouse
// input and the handheld activity indicator: plain state that the host can read. Nothing is drawn
// or heard.
using System.Linq;

namespace UnityEngine
{
	public class Renderer : Component
	{
		public bool enabled = true;
		public int sortingOrder;
	}

	public class MeshRenderer : Renderer { }
	public class ParticleSystemRenderer : Renderer { }
	public class ParticleRenderer : Renderer { }

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = Color.white;
	}

	public class Sprite : Object
	{
		public Sprite (string name) { this.name = name; }
	}

	public class ParticleSystem : Component
	{
		public Color startColor = Color.white;
		public bool isPlaying { get; private set; }
		public void Play () { isPlaying = true; }
		public void Stop () { isPlaying = false; }
	}

	// The legacy particle emitter.
	public class EllipsoidParticleEmitter : Component
	{
		public bool emit;
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }
		public void Play () { isPlaying = true; }
		public void Stop () { isPlaying = false; }
	}

	public class Animator : Behaviour { }

	// An orthographic camera: the screen's height spans 2 x orthographicSize world units around it.
	public class Camera : Behaviour
	{
		public float orthographicSize = 5f;

		public static Camera main => GameObject.FindGameObjectsWithTag ("MainCamera").Select (o => o.GetComponent<Camera> ()).FirstOrDefault (c => c != null);

		float unitsPerPixel => 2 * orthographicSize / Screen.height;

		public Vector3 ScreenToWorldPoint (Vector3 p) => transform.position +
			new Vector3 ((p.x - Screen.width / 2f) * unitsPerPixel, (p.y - Screen.height / 2f) * unitsPerPixel, p.z);

		public Vector3 WorldToScreenPoint (Vector3 w)
		{
			Vector3 d = w - transform.position;
			return new Vector3 (d.x / unitsPerPixel + Screen.width / 2f, d.y / unitsPerPixel + Screen.height / 2f, d.z);
		}
	}

	public static class Screen
	{
		public static int width = 800, height = 600;
	}

	public static class Input
	{
		public static Vector3 mousePosition => Engine.mousePosition;
		// "Mouse X" and "Mouse Y": the mouse's movement over the last frame in pixels, times the axis's
		// sensitivity of 0.1.
		public static float GetAxis (string axisName) => 0.1f * (axisName == "Mouse X" ? Engine.mouseDelta.x : axisName == "Mouse Y" ? Engine.mouseDelta.y : 0f);
	}

	public enum AndroidActivityIndicatorStyle { DontShow = -1, Large, InversedLarge, Small, InversedSmall }

	public static class Handheld
	{
		public static bool activityIndicatorShown;
		public static void SetActivityIndicatorStyle (AndroidActivityIndicatorStyle style) { }
		public static void StartActivityIndicator () { activityIndicatorShown = true; }
		public static void StopActivityIndicator () { activityIndicatorShown = false; }
	}
}

namespace UnityEngine.UI
{
	// The UI package's namespace, which LockInApps imports; nothing in it is used.
	public class Text : MonoBehaviour { }
}
