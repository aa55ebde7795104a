// Stand-in for the Unity engine, which can't be had here: the screen, time, input and GUI calls the scripts use. Whoever plays the scene sets each frame's input here.
namespace UnityEngine {
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	// Screen pixels from the bottom left.
	public struct Touch {
		public int fingerId;
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input {
		public static Touch[] touches = new Touch[0];
		public static string keyDown;

		public static int touchCount { get { return touches.Length; } }

		public static Touch GetTouch(int index) {
			return touches[index];
		}

		public static bool GetKeyDown(string name) {
			return name == keyDown;
		}
	}

	public static class Screen {
		/// <summary>
		/// Fixed here and assignable; Unity's Screen.width and height report the real screen and
		/// are read-only.
		/// </summary>
		public static int width = 1280;
		public static int height = 720;
	}

	public static class Time {
		public static float deltaTime;
	}

	// Drawing is a renderer's part: the matrix only keeps the rotation it is given.
	public struct Matrix4x4 {
		public float angle;
		public Vector2 pivot;
	}

	public static class GUI {
		public static Matrix4x4 matrix;
		public static Texture2D drawn;
		// This frame's mouse click, pixels from the top left; the first button under it takes it.
		public static Vector2? click;

		public static bool Button(Rect position, string text) {
			if (click == null || !position.Contains(click.Value))
				return false;
			click = null;
			return true;
		}

		public static void DrawTexture(Rect position, Texture2D image) {
			// Only remembers the last image; Unity draws it.
			drawn = image;
		}
	}

	public static class GUIUtility {
		public static void RotateAroundPivot(float angle, Vector2 pivotPoint) {
			GUI.matrix.angle += angle;
			GUI.matrix.pivot = pivotPoint;
		}
	}
}
