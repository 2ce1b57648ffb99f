// The stand-in's own loop entry (not a Unity API): whoever plays the engine's part (the start, tests) runs frames here.
// Step(dt) runs one frame: FixedUpdate steps, trigger contacts, Start, Update, Invoke, coroutines, LateUpdate, end-of-frame coroutines, Destroy, scene load.
using System;
using System.Diagnostics;

namespace UnityEngine
{
	public static class EngineLoop
	{
		static float s_fixedAccum;
		internal static string s_pendingScene;
		internal static AsyncOperation s_pendingOp;

		/// <summary>True once Application.Quit was called; RunFor/RunUntil stop then.</summary>
		public static bool quitRequested { get; internal set; }

		/// <summary>Called with the scene name after LoadLevel(Async) has unloaded the scene, so the host can build it again.</summary>
		public static Action<string> sceneLoaded;

		/// <summary>Folder holding PlayerPrefs and temporaryCachePath.</summary>
		public static string dataFolder = System.IO.Path.Combine(AppContext.BaseDirectory, "engine-data");

		/// <summary>Runs one frame with the given delta time in seconds.</summary>
		public static void Step(float deltaTime)
		{
			Time.s_frameCount++;
			Time.s_realtime += deltaTime;
			s_fixedAccum += deltaTime;
			while (s_fixedAccum >= Time.fixedDeltaTime)
			{
				s_fixedAccum -= Time.fixedDeltaTime;
				Time.s_deltaTime = Time.fixedDeltaTime;
				Engine.Broadcast("FixedUpdate");
			}
			Engine.RunTriggers();
			Time.s_time += deltaTime;
			Time.s_deltaTime = deltaTime;
			Engine.RunStarts();
			Engine.Broadcast("Update");
			Engine.RunInvokes();
			Engine.RunCoroutines(false);
			Engine.Broadcast("LateUpdate");
			Engine.RunCoroutines(true);
			Engine.RunDestroyQueue();
			Input.s_keysDown.Clear();
			if (s_pendingScene != null && (s_pendingOp == null || s_pendingOp.allowSceneActivation)) LoadPendingScene();
		}

		static void LoadPendingScene()
		{
			string name = s_pendingScene;
			AsyncOperation op = s_pendingOp;
			s_pendingScene = null; s_pendingOp = null;
			Engine.UnloadScene();
			sceneLoaded?.Invoke(name);
			if (op != null) op.m_done = true;
		}

		/// <summary>Runs frames of deltaTime until the condition holds (checked before each frame), Application.Quit, or maxSeconds of frame time; realTime paces frames to the wall clock. Returns whether the condition held.</summary>
		public static bool RunUntil(Func<bool> condition, float maxSeconds, float deltaTime = 1f / 30f, bool realTime = false)
		{
			Stopwatch sw = Stopwatch.StartNew();
			float elapsed = 0f;
			while (!quitRequested && elapsed < maxSeconds)
			{
				if (condition != null && condition()) return true;
				Step(deltaTime);
				elapsed += deltaTime;
				if (realTime)
				{
					int wait = (int)(elapsed * 1000f - sw.ElapsedMilliseconds);
					if (wait > 0) System.Threading.Thread.Sleep(wait);
				}
			}
			return condition != null && condition();
		}

		/// <summary>Runs frames of deltaTime for the given seconds of frame time.</summary>
		public static void RunFor(float seconds, float deltaTime = 1f / 30f) { RunUntil(null, seconds, deltaTime); }

		/// <summary>Gives the touches that Input.touchCount/GetTouch report until changed (none by default).</summary>
		public static void SetTouches(params Touch[] touches) { Input.s_touches.Clear(); Input.s_touches.AddRange(touches); }

		/// <summary>Puts the key down for the next frame only (Input.GetKeyDown answers true in that frame).</summary>
		public static void SetKeyDown(KeyCode key) { Input.s_keysDown.Add(key); }

		/// <summary>Gives the device tilt that Input.acceleration reports until changed (none by default).</summary>
		public static void SetAcceleration(Vector3 acceleration) { Input.s_acceleration = acceleration; }

		/// <summary>For tests: drops every live object (each then counts as destroyed, without OnDestroy), coroutines, invokes, time, input and loaded resources; PlayerPrefs are read again from dataFolder.</summary>
		public static void Reset()
		{
			Engine.Reset();
			Time.s_time = Time.s_realtime = 0.0; Time.s_deltaTime = 0f;
			Time.s_frameCount = 0;
			s_fixedAccum = 0f; s_pendingScene = null; s_pendingOp = null; quitRequested = false;
			Input.s_touches.Clear();
			Input.s_acceleration = Vector3.zero;
			Input.s_keysDown.Clear();
			PlayerPrefs.s_prefs = null;
			Resources.s_cache.Clear();
		}
	}
}
