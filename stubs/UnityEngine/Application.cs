// Stand-in for UnityEngine.Application and Screen: OpenURL prints the address, Quit is recorded for the host,
// LoadLevel reloads the first scene through the start (EngineLoop.SceneBuilder).
namespace UnityEngine
{
	public static class Application
	{
		public static int targetFrameRate = -1;
		/// <summary>Set by Quit; the host ends when it sees it.</summary>
		public static bool quitRequested;

		public static void OpenURL(string url) { Debug.Log("OpenURL " + url); }
		public static void Quit() { Debug.Log("Application.Quit"); quitRequested = true; }
		public static void LoadLevel(string name) { EngineLoop.RequestLoadLevel(); }
	}

	public static class Screen
	{
		public static int width = 960;
		public static int height = 640;
	}
}
