using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;
using Xunit;

/// <summary>
/// A test class's start as the host runs it: a data folder of its own (PlayerPrefs, caches), the stand-in servers on 127.0.0.1 and the
/// scene the host builds, then the main menu cleared of the start's popups as the player clears them; the servers stopped and the
/// engine reset after each test. Each test starts on the game's statics as a new process holds them (FreshStatics). A class whose tests set the account before the login passes toMainmenu false and calls ToMainmenu.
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
		FreshStatics();
		Host.StartServers(line => { });
		Host.BuildScene();
		if (toMainmenu)
			ToMainmenu();
	}

	static KeyValuePair<FieldInfo, object>[] s_initialStatics;

	/// <summary>The game's static fields as a new process holds them, recorded as the test assembly loads, before any test runs the game.</summary>
	[ModuleInitializer]
	internal static void RecordStatics()
	{
		s_initialStatics = typeof(PhaseBase).Assembly.GetTypes().Where(t => !t.ContainsGenericParameters)
			.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
			.Where(f => !f.IsLiteral && !f.IsInitOnly).Select(f => new KeyValuePair<FieldInfo, object>(f, f.GetValue(null))).ToArray();
	}

	/// <summary>
	/// The game's statics (its singletons that are no MonoBehaviour, managers' and panels' static fields) back to what a new process holds,
	/// as Unity's reload of the scripts at each start gives them; one process runs every test here. A collection an initializer made
	/// (an empty List or Dictionary) is made anew; arrays, strings and values are kept as recorded.
	/// </summary>
	public static void FreshStatics()
	{
		foreach (KeyValuePair<FieldInfo, object> initial in s_initialStatics)
			initial.Key.SetValue(null, initial.Value is ICollection && !(initial.Value is Array) ? Activator.CreateInstance(initial.Value.GetType()) : initial.Value);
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
