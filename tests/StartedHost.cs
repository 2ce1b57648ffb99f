using System;
using System.IO;
using UnityEngine;

/// <summary>
/// A test class's start as the host runs it: a data folder of its own (PlayerPrefs, caches), the stand-in servers on 127.0.0.1 and the
/// scene the host builds; the servers stopped and the engine reset after each test.
/// </summary>
public abstract class StartedHost : IDisposable
{
	protected const float Frame = 1f / 30f;
	readonly string oldDataFolder = EngineLoop.dataFolder;

	protected StartedHost()
	{
		EngineLoop.dataFolder = Path.Combine(Path.GetTempPath(), GetType().Name + "-" + Guid.NewGuid().ToString("N"));
		EngineLoop.Reset();
		Host.StartServers(line => { });
		Host.BuildScene();
	}

	public virtual void Dispose()
	{
		Host.StopServers();
		EngineLoop.Reset();
		EngineLoop.dataFolder = oldDataFolder;
	}
}
