// Stand-in for UnityEngine.Debug: the log goes to standard output; the debug lines are not drawn.
using System;

namespace UnityEngine
{
	public static class Debug
	{
		public static void Log(object message) { Write("", message); }
		public static void LogWarning(object message) { Write("Warning: ", message); }
		public static void LogError(object message) { Write("Error: ", message); }
		public static void LogException(Exception e, Object context)
		{
			Write("Exception: ", (ReferenceEquals(context, null) ? "" : "[" + context.GetType().Name + "] ") + e);
		}
		/// <summary>
		/// These draw nothing here, while in Unity the lines show in the Scene view.
		/// </summary>
		public static void DrawRay(Vector3 start, Vector3 dir, Color color, float duration) { }
		public static void DrawLine(Vector3 start, Vector3 end, Color color) { }

		static void Write(string prefix, object message)
		{
			Console.Out.WriteLine(prefix + (message == null ? "Null" : message.ToString()));
		}
	}
}
