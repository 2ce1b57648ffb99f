using System;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// A test class's start as the host runs it: a data folder of its own (PlayerPrefs, caches), the stand-in servers on 127.0.0.1 and the
/// scene the host builds, then the main menu cleared of the start's popups as the player clears them; the servers stopped and the
/// engine reset after each test. A class whose tests set the account before the login passes toMainmenu false and calls ToMainmenu.
/// </summary>
public abstract class StartedHost : IDisposable
{
	protected const float Frame = 1f / 30f;
	readonly string oldDataFolder = EngineLoop.dataFolder;

	protected StartedHost() : this(true) { }

	protected StartedHost(bool toMainmenu)
	{
		EngineLoop.dataFolder = Path.Combine(Path.GetTempPath(), GetType().Name + "-" + Guid.NewGuid().ToString("N"));
		EngineLoop.Reset();
		Host.StartServers(line => { });
		Host.BuildScene();
		if (toMainmenu)
			ToMainmenu();
	}

	/// <summary>Frames to the main menu, where the day's attendance shows; it closed, the main event; it closed, the menu is clear.</summary>
	protected static void ToMainmenu()
	{
		Assert.True(EngineLoop.RunUntil(() => Host.Look().Contains("panel PanelPopupAttend"), 30f, Frame, true), Host.Look());
		Assert.Equal("tapped btnClose", Host.Command("tap btnClose"));
		Assert.True(EngineLoop.RunUntil(() => Host.Look().Contains("panel PanelPopupMainEvent"), 5f, Frame, true), Host.Look());
		Assert.Equal("tapped btnClose", Host.Command("tap btnClose"));
		Assert.True(EngineLoop.RunUntil(() => !Host.Look().Contains("panel PanelPopup"), 5f, Frame, true), Host.Look());
	}

	public virtual void Dispose()
	{
		Host.StopServers();
		EngineLoop.Reset();
		EngineLoop.dataFolder = oldDataFolder;
	}
}
