// Stand-in for UnityEngine.Time: the clock the engine loop advances, in scaled and unscaled time.
namespace UnityEngine
{
	public static class Time
	{
		static float scaledTime, unscaledTime, frameDelta, unscaledFrameDelta;
		static int frames;
		internal static bool inFixedStep;

		public static float timeScale = 1f;
		public static float fixedDeltaTime = 0.02f;

		public static float time { get { return scaledTime; } }
		public static float deltaTime { get { return inFixedStep ? fixedDeltaTime : frameDelta; } }
		public static float unscaledDeltaTime { get { return unscaledFrameDelta; } }
		/// <summary>The loop's unscaled clock, so that runs repeat the same way.</summary>
		public static float realtimeSinceStartup { get { return unscaledTime; } }
		public static int frameCount { get { return frames; } }

		internal static void BeginFrame(float frameTime)
		{
			frames++;
			unscaledFrameDelta = frameTime;
			frameDelta = frameTime * timeScale;
			scaledTime += frameDelta;
			unscaledTime += frameTime;
		}
		internal static void Reset()
		{
			scaledTime = unscaledTime = frameDelta = unscaledFrameDelta = 0;
			frames = 0; timeScale = 1f; fixedDeltaTime = 0.02f; inFixedStep = false;
		}
	}
}
