// Stand-in for the Unity engine (Camera, Input, Time, Application): a plain replacement that lets the level scripts run outside Unity.

namespace UnityEngine {
	/// <summary>
	/// An orthographic camera on a 960 x 640 screen: orthographicSize is half the view's height in
	/// world units.
	/// </summary>
	public class Camera : Behaviour {
		public const float screenWidth = 960;
		public const float screenHeight = 640;
		public float orthographicSize = 3.2f;

		public static Camera main {
			get { return Object.FindObjectOfType<Camera>(); }
		}

		public Vector3 ScreenToWorldPoint(Vector3 screen)
		{
			float unit = 2 * orthographicSize / screenHeight;
			Vector3 c = transform.position;
			return new Vector3(c.x + (screen.x - screenWidth / 2) * unit, c.y + (screen.y - screenHeight / 2) * unit, c.z + screen.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 world)
		{
			float unit = 2 * orthographicSize / screenHeight;
			Vector3 c = transform.position;
			return new Vector3((world.x - c.x) / unit + screenWidth / 2, (world.y - c.y) / unit + screenHeight / 2, world.z - c.z);
		}
	}

	/// <summary>
	/// The pointer and the accelerometer, set from the host side.
	/// </summary>
	public static class Input {
		public static bool multiTouchEnabled = true;
		public static Vector3 mousePosition;
		public static Vector3 acceleration = new Vector3(0, 0, -1);
		internal static bool pressed;

		public static bool GetMouseButton(int button)
		{
			return button == 0 && pressed;
		}
	}

	public static class Time {
		public static float deltaTime;
		public static float time;
	}

	/// <summary>
	/// Loads nothing: LoadLevel records the level asked for.
	/// </summary>
	public static class Application {
		public static int loadedLevel;
		public static int requestedLevel = -1;

		public static void LoadLevel(int index)
		{
			requestedLevel = index;
		}
	}
}
