// Stand-in for UnityEngine.Application and Screen: OpenURL prints the address, Quit is recorded for the host,
// LoadLevel reloads the first scene through the start (EngineLoop.SceneBuilder).
namespace UnityEngine
{
	public enum RuntimePlatform { OSXEditor = 0, WindowsEditor = 7, IPhonePlayer = 8, Android = 11 }

	public static class Application
	{
		public static int targetFrameRate = -1;
		public static RuntimePlatform platform = RuntimePlatform.Android;
		public static bool isEditor { get { return false; } }
		public static bool isPlaying { get { return true; } }
		public static int loadedLevel { get; private set; }
		public static string loadedLevelName { get; private set; }
		/// <summary>Set by Quit; the host ends when it sees it.</summary>
		public static bool quitRequested;

		public static void OpenURL(string url) { Debug.Log("OpenURL " + url); }
		public static void Quit() { Debug.Log("Application.Quit"); quitRequested = true; }
		public static void LoadLevel(int index) { loadedLevel = index; EngineLoop.RequestLoadLevel(); }
		public static void LoadLevel(string name) { loadedLevelName = name; EngineLoop.RequestLoadLevel(); }
	}

	public static class Screen
	{
		public static int width = 960;
		public static int height = 640;
		public static int sleepTimeout;
		public static float dpi = 160f;
	}
}
