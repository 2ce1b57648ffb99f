// Stand-in for the Unity engine's Application, Time, Debug, Screen and SleepTimeout: paths under the stand-in's data folder, the one scene, time that follows EngineLoop, logs to standard output.
using System;
using System.IO;

namespace UnityEngine
{
	public static class Application
	{
		static string Folder(string name)
		{
			string path = Path.Combine(EngineLoop.dataFolder, name);
			Directory.CreateDirectory(path);
			return path;
		}
		public static string temporaryCachePath { get { return Folder("cache"); } }
		public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }
		public static SystemLanguage systemLanguage { get { return SystemLanguage.English; } }
		public static string identifier { get { return "com.standin.game"; } }
		public static bool runInBackground { get; set; }
		public static int targetFrameRate { get; set; }

		public static void OpenURL(string url) { Console.WriteLine("[Application.OpenURL] " + url); }
		public static void ExternalEval(string script) { Console.WriteLine("[Application.ExternalEval] " + script); }
		public static void Quit()
		{
			if (EngineLoop.quitRequested) return;
			EngineLoop.quitRequested = true;
			Engine.BroadcastAll("OnApplicationQuit");
		}
		public static void LoadLevel(string name) { EngineLoop.s_pendingScene = name; EngineLoop.s_pendingOp = null; }
		public static AsyncOperation LoadLevelAsync(string name)
		{
			AsyncOperation op = new AsyncOperation();
			EngineLoop.s_pendingScene = name;
			EngineLoop.s_pendingOp = op;
			return op;
		}
	}

	public static class Time
	{
		internal static double s_time, s_realtime;
		internal static float s_deltaTime;
		internal static int s_frameCount;
		public static float time { get { return (float)s_time; } }
		public static float deltaTime { get { return s_deltaTime; } }
		public static float fixedDeltaTime { get { return 0.02f; } }
		public static float realtimeSinceStartup { get { return (float)s_realtime; } }
		public static int frameCount { get { return s_frameCount; } }
	}

	public static class Debug
	{
		public static void LogWarning(object message) { Console.WriteLine("Warning: " + message); }
		public static void LogError(object message) { Console.WriteLine("Error: " + message); }
		public static void LogException(Exception exception) { Console.WriteLine("Exception: " + exception); }
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed at 1280x720 here; Unity reports the current screen or window size in pixels.
		/// </summary>
		public static int width { get { return 1280; } }
		public static int height { get { return 720; } }
		public static int sleepTimeout { get; set; }
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public enum RuntimePlatform { LinuxPlayer = 13, IPhonePlayer = 8, Android = 11 }

	public enum SystemLanguage { Chinese = 6, English = 10, French = 14, German = 15, Italian = 21, Japanese = 22, Korean = 23, Portuguese = 28, Russian = 30, Spanish = 34, Turkish = 37 }
}
