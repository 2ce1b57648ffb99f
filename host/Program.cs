// The start: plays the engine's part for the game's scripts. It builds what the scene "Bowling" holds, starts the stand-in servers on 127.0.0.1 and
// points the game at them, and runs the engine stand-in's frames until quit. Typed lines stand in for touch: "tap NAME", "type NAME TEXT", "drag NAME", "throw N" (or "throw N box", through the lane's question box),
// "back", "look", "quit".
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using StandInServers;
using UnityEngine;

public static class Host
{
	/// <summary>One frame of the engine's loop, run 30 times a second.</summary>
	const float Frame = 1f / 30f;
	public static Accounts accounts;
	public static WebApiServer web;
	public static GameServer game;
	/// <summary>The account this device played before: the stand-in servers know it and the device keeps its UID.</summary>
	public static Account player;

	/// <summary>
	/// Starts the web API and game server stand-ins on 127.0.0.1 with one registered account, gives the game that account's
	/// UID as a device that played before keeps it (a returning player: the title goes on to the main menu, where a new one
	/// would be sent to the beginner match) and points BKApi at the web server. The account last played yesterday (the day's
	/// attendance is due: a diamond, the seventh day's) and a main event runs. A new device (newDevice) holds nothing: no UID, so the title registers it.
	/// </summary>
	public static void StartServers(Action<string> log, bool newDevice = false)
	{
		accounts = new Accounts();
		player = accounts.Register();
		player.nickName = "Bowler";
		player.level = 12;
		player.exp = 340;
		player.chip = 125000;
		player.cash = 40;
		player.diamond = 7;
		player.ticket = 3;
		player.beginnerTutorialCount = 2;
		player.attendanceDays = 6;	// six days of the cycle attended, the last yesterday: today's is the seventh
		player.lastAttendance = DateTime.Today.AddDays(-1);
		// The device's Facebook user, with a friend who plays (an account on the servers linked to that Facebook user) and one who does not.
		Account pal = accounts.Register();
		pal.nickName = "Pal";
		pal.facebookID = "fb-pal";
		Facebook.Unity.FB.deviceUser = new Facebook.Unity.StandInUser { id = "fb-bowler", name = "Bowler" };
		Facebook.Unity.FB.friends = new System.Collections.Generic.List<Facebook.Unity.StandInUser>
		{
			new Facebook.Unity.StandInUser { id = "fb-pal", name = "Pal", isAppUser = true }, new Facebook.Unity.StandInUser { id = "fb-sam", name = "Sam" },
		};

		game = new GameServer(accounts);
		game.log = log;
		game.Start();
		web = new WebApiServer(accounts, () => game.Port);
		web.log = log;
		web.Start();
		player.mainEventType = (int)BowlingKingWebCommon.EPOPUP_TYPE.Normal;
		player.mainEventUrl = web.BaseUrl + "MainEvent.png";

		if (newDevice)
		{
			PlayerPrefs.DeleteAll();
			AccountManager.Instance.Offline();	// what the device keeps read again (none), as a fresh start reads it
		}
		else
			AccountManager.Instance.SetUID(player.uid);
		BKApi.Instance.SetBaseUrl(web.BaseUrl);
	}

	public static void StopServers()
	{
		web.Stop();
		game.Stop();
	}

	/// <summary>Creates the objects of the scene "Bowling" with the inspector fields the start path reads; Awake runs once each is wired.</summary>
	public static void BuildScene()
	{
		// The popup stack's manager first, so it runs each frame before the phases: a popup that a phase opens on the back key (the
		// quit dialog) is not closed by that same key press in the frame it opens.
		new GameObject("UIPopupPanelManager").AddComponent<UIPopupPanelManager>();
		GameObject prefabRoot = Inactive("PrefabManager");
		PrefabManager prefabManager = prefabRoot.AddComponent<PrefabManager>();
		prefabManager.m_tfAnchorCenter = Child<Transform>(prefabRoot, "AnchorCenter");
		prefabManager.m_tfAnchorTop = Child<Transform>(prefabRoot, "AnchorTop");
		prefabManager.m_tfAnchorBottom = Child<Transform>(prefabRoot, "AnchorBottom");
		prefabManager.m_tfGame = Child<Transform>(prefabRoot, "Game");
		prefabManager.UI2DCamera = Child<Camera>(prefabRoot, "UI2DCamera");
		prefabRoot.SetActive(true);

		// The push plug-in beside the GCMManager it sends the device's push token to.
		GameObject push = Holding<GCMManager>();
		push.AddComponent<GcmPlugin>();
		GameObject[] managers =
		{
			Holding<AchievementUI>(), Holding<DownloadAssetManager>(), Holding<MissionManager>(), Holding<ChallengeUI>(),
			Holding<AdManager>(), Holding<TournamentManager>(), push,
		};

		// One object per phase, as PhaseManager finds each with FindObjectOfType and shows only the current one.
		Type[] phaseTypes = typeof(PhaseBase).Assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(PhaseBase)) && !t.IsAbstract).ToArray();
		GameObject[] phases = phaseTypes.Select(t => { GameObject go = Inactive(t.Name); go.AddComponent(t); return go; }).ToArray();

		PhaseTitle title = phases.Select(go => go.GetComponent<PhaseTitle>()).First(p => p != null);
		// The scene's panels start hidden; the game shows them.
		GameObject titlePanel = Inactive("PanelTitle");
		titlePanel.transform.SetParent(prefabManager.m_tfAnchorCenter, false);
		PanelTitle panelTitle = Wired(titlePanel.AddComponent<PanelTitle>());
		panelTitle.loopAnimation = "TitleLoop";
		title.panelTitle = panelTitle;

		PhaseMainmenu mainmenu = phases.Select(go => go.GetComponent<PhaseMainmenu>()).First(p => p != null);
		// The main menu panel from its prefab, with the two objects its code reaches through their parents nested as in the scene:
		// the newsfeed count in its badge, the mini-game badge object under its PanelMinigameBadge.
		PanelMainMenu panelMainMenu = prefabManager.panelMainMenu;
		panelMainMenu.gameObject.SetActive(false);
		panelMainMenu.labelNewsfeedCountBadge.transform.SetParent(Child<Transform>(panelMainMenu.gameObject, "NewsfeedBadge"), false);
		panelMainMenu.goMinigameBadge.transform.SetParent(Wired(Child<PanelMinigameBadge>(panelMainMenu.gameObject, "MinigameBadge")).transform, false);
		mainmenu.panelMainMenu = panelMainMenu;

		// The other phases' own scene objects: the game and score UIs, the loading cover, buttons.
		foreach (GameObject go in phases)
			Wired(go.GetComponent<PhaseBase>());

		foreach (GameObject go in managers.Concat(phases))
			go.SetActive(true);
		PhaseManager phaseManager = Inactive("PhaseManager").AddComponent<PhaseManager>();
		phaseManager.phaseInfo = new PhaseManager.PhaseInfo[0];	// no music or back panel per phase
		phaseManager.gameObject.SetActive(true);
		// Loading "Bowling" again (a restart) rebuilds it; the back key's "Quit" scene ends the program.
		EngineLoop.sceneLoaded = name => { if (name == "Bowling") BuildScene(); else if (name == "Quit") Application.Quit(); };
	}

	static GameObject Inactive(string name)
	{
		GameObject go = new GameObject(name);
		go.SetActive(false);
		return go;
	}

	static GameObject Holding<T>() where T : Component
	{
		GameObject go = Inactive(typeof(T).Name);
		go.AddComponent<T>();
		return go;
	}

	static T Child<T>(GameObject parent, string name) where T : Component
	{
		return (T)Child(parent, name, typeof(T));
	}

	static Component Child(GameObject parent, string name, Type type)
	{
		GameObject go = new GameObject(name);
		go.transform.SetParent(parent.transform, false);
		return go.GetComponent(type) ?? go.AddComponent(type);
	}

	/// <summary>
	/// Sets each empty inspector reference of the component (a GameObject or a component) to a blank child object, an array to an empty one; a game UI
	/// is the sources' GameUI (the single game's, SingleGameUI), wired in turn (its uiCamera). Panel references are left to the explicit wiring (PhaseMainmenu.panelMainMenuPrev stays empty).
	/// </summary>
	static T Wired<T>(T component) where T : Component
	{
		foreach (FieldInfo field in component.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			Type type = field.FieldType == typeof(GameUIBase) ? (component is PhaseSingleGame ? typeof(SingleGameUI) : typeof(GameUI)) : field.FieldType;
			if (field.GetValue(component) != null || typeof(UIPopupPanel).IsAssignableFrom(type))
				continue;
			if (type.IsArray)
				field.SetValue(component, Array.CreateInstance(type.GetElementType(), 0));
			else if (type == typeof(GameObject))
				field.SetValue(component, Child<Transform>(component.gameObject, field.Name).gameObject);
			else if (typeof(Component).IsAssignableFrom(type) && !type.IsAbstract)
				field.SetValue(component, typeof(GameUIBase).IsAssignableFrom(type) ? Wired(Child(component.gameObject, field.Name, type)) : Child(component.gameObject, field.Name, type));
		}
		return component;
	}

	/// <summary>
	/// Runs one typed line: "tap NAME" clicks the active object of that name (one in the focused popup first; "tap PARENT/NAME" where several share it), "type NAME TEXT" sets the value of the active input of
	/// that name, "drag NAME" pulls the active object of that name up the screen, "throw N" throws the ball and knocks down N pins ("throw N box" rolls it through the question box on the lane), "tilt X" tilts the device sideways, "back" presses the back key for a frame, "look" describes the screen, "quit" ends. Returns what to print.
	/// </summary>
	public static string Command(string line)
	{
		string[] words = line.Trim().Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return string.Empty;
		switch (words[0])
		{
			case "tap":
				// Of objects of one name, one in a popup that has not the focus comes last (a bar's button under an open popup).
				GameObject target = words.Length < 2 ? null : ActiveObjects().Where(go => IsNamed(go.transform, words[1])).OrderBy(go => go.GetComponentInParent<UIPopupPanel>() != null && !go.GetComponentInParent<UIPopupPanel>().IsFocus ? 1 : 0).FirstOrDefault();
				if (target == null)
					return "no active object named " + (words.Length < 2 ? "(none)" : words[1]);
				target.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
				return "tapped " + target.name;

			case "type":
				string[] nameAndText = words.Length < 2 ? new string[0] : words[1].Split(new[] { ' ' }, 2);
				UIInput input = nameAndText.Length < 1 ? null : UnityEngine.Object.FindObjectsOfType<UIInput>().LastOrDefault(i => i.name == nameAndText[0]);
				if (input == null)
					return "no active input named " + (nameAndText.Length < 1 ? "(none)" : nameAndText[0]);
				input.isSelected = true;
				input.value = nameAndText.Length < 2 ? string.Empty : nameAndText[1];
				return "typed " + input.name;

			case "drag":
				GameObject touched = words.Length < 2 ? null : ActiveObjects().FirstOrDefault(go => go.name == words[1]);
				if (touched == null)
					return "no active object named " + (words.Length < 2 ? "(none)" : words[1]);
				// A finger put on the object and moved up the screen, then lifted (a lever is pulled, not tapped).
				UICamera.touchedObject = touched;
				Swipe();
				EngineLoop.Step(Frame);
				UICamera.touchedObject = null;
				return "dragged " + touched.name;

			case "throw":
				int fallCount;
				string[] aim = words.Length < 2 ? new string[0] : words[1].Split(' ');
				if (aim.Length < 1 || !int.TryParse(aim[0], out fallCount) || fallCount < 0 || fallCount > 100 || aim.Length > 1 && aim[1] != "box")
					return "throw takes a pin count from 0 to 100, then \"box\" to roll through the question box";
				return Throw(fallCount, aim.Length > 1);

			case "tilt":
				return Tilt(words.Length < 2 ? null : words[1]);

			case "back":
				EngineLoop.SetKeyDown(KeyCode.Escape);
				EngineLoop.Step(Frame);
				return "back";

			case "look":
				return Look();

			case "quit":
				Application.Quit();
				return "quit";

			default:
				return "commands: tap NAME, type NAME TEXT, drag NAME, throw N [box], tilt X, back, look, quit";
		}
	}

	static GameObject[] ActiveObjects()
	{
		return UnityEngine.Object.FindObjectsOfType<GameObject>();
	}

	/// <summary>Whether the object is named so: a plain name, or "PARENT/NAME" (as many parents as given) where objects share a name.</summary>
	static bool IsNamed(Transform transform, string path)
	{
		int slash = path.LastIndexOf('/');
		if (transform == null || transform.name != path.Substring(slash + 1))
			return false;
		return slash < 0 || IsNamed(transform.parent, path.Substring(0, slash));
	}

	/// <summary>
	/// One throw by touch, as the ball controller reads it: a finger down, then dragged up the screen; once the ball rolls, the first
	/// fallCount standing pins are tipped over (the engine stand-in has no physics). Returns, with the score bar, when the next round
	/// starts or the game ends.
	/// </summary>
	static string Throw(int fallCount, bool throughBox)
	{
		// The rush is a run, not a game of frames: the throw starts the ball down the lane, and the run goes on until it stops.
		bool isRush = PhaseManager.Instance.CurrentPhase == CommonDefine.Phase.MinigameRolltheBall;
		if (UnityEngine.Object.FindObjectOfType<BowlingBallController>() == null || !(BowlingGameSystem.Instance.IsPlaying || isRush))
			return "no game is on";
		CommonDefine.Phase phase = PhaseManager.Instance.CurrentPhase;
		int round = BowlingGameSystem.Instance.TotalPlayRoundCount;
		// On another player's turn, or with a ball rolling (the stand-in's), a swipe rolls nothing of the player's.
		BowlingPlayer current = BowlingPlayerManager.Instance.CurrentPlayer;
		if (!isRush && (current == null || !current.IsMine || PrefabManager.Instance.bowlingBall.IsRoll))
			return "the ball did not roll: not your turn";
		Swipe();
		if (!PrefabManager.Instance.bowlingBall.IsRoll)
			return "the ball did not roll: not your turn";
		if (isRush)
		{
			EngineLoop.RunUntil(() => PrefabManager.Instance.bowlingBall.IsBallStop || PhaseManager.Instance.CurrentPhase != phase, 60f, Frame, true);
			return "phase: " + PhaseManager.Instance.CurrentPhase + ", the run stopped";
		}
		// "throw N box": the ball's way up the lane goes through the question box standing on it (the engine stand-in moves no ball).
		if (throughBox && PrefabManager.Instance.bowlingQuestionBox.gameObject.activeInHierarchy)
		{
			PrefabManager.Instance.bowlingBall.transform.position = PrefabManager.Instance.bowlingQuestionBox.transform.position;
			EngineLoop.Step(Frame);
		}
		foreach (Transform pin in PrefabManager.Instance.bowlingPins.pins.Where(p => p.gameObject.activeSelf).Take(fallCount))
			pin.localRotation = Quaternion.Euler(90f, 0f, 0f);
		EngineLoop.RunUntil(() => BowlingGameSystem.Instance.TotalPlayRoundCount != round || PhaseManager.Instance.CurrentPhase != phase, 10f, Frame, true);
		BowlingScoreBoard board = BowlingPlayerManager.Instance.AllPlayers.First(p => p.IsMine).ScoreBoard;
		return ("phase: " + PhaseManager.Instance.CurrentPhase + ", frame " + board.FrameCount + " of " + board.MaxFrame + ", score " + board.TotalScore + "\n" + ScoreBar()).TrimEnd();
	}

	/// <summary>The device held tilted sideways by X, from -1 (left) to 1 (right), as Input.acceleration reports it until the next tilt (Bowling Rush steers by it).</summary>
	static string Tilt(string text)
	{
		float x;
		if (text == null || !float.TryParse(text, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out x) || x < -1f || x > 1f)
			return "tilt takes a sideways tilt from -1 to 1";
		EngineLoop.SetAcceleration(new Vector3(x, 0f, 0f));
		return "tilted " + x.ToString(System.Globalization.CultureInfo.InvariantCulture);
	}

	/// <summary>A finger down at the bottom of the screen, dragged up it over six frames, then lifted.</summary>
	static void Swipe()
	{
		for (int y = 100; y <= 400; y += 60)
		{
			EngineLoop.SetTouches(new Touch { position = new Vector2(640, y) });
			EngineLoop.Step(Frame);
		}
		EngineLoop.SetTouches();
	}

	/// <summary>The score bar's shown cells, a row a player: frame number and score.</summary>
	static string ScoreBar()
	{
		StringBuilder text = new StringBuilder();
		foreach (IGrouping<Transform, PanelScoreFrame> row in UnityEngine.Object.FindObjectsOfType<PanelScoreFrame>().GroupBy(cell => cell.transform.parent.parent))
		{
			text.Append("  score " + row.Key.name + ":");
			foreach (PanelScoreFrame cell in row)
				text.Append(" [" + cell.labelFrameNumber.text + ": " + cell.labelScore.text + "]");
			text.AppendLine();
		}
		return text.ToString().TrimEnd();
	}

	/// <summary>The current phase, the score bar while a game is on, then each shown panel with the texts of its shown labels.</summary>
	public static string Look()
	{
		StringBuilder text = new StringBuilder();
		text.AppendLine("phase: " + PhaseManager.Instance.CurrentPhase);
		if (BowlingGameSystem.Instance.IsPlaying && UnityEngine.Object.FindObjectOfType<BowlingBallController>() != null)
			text.AppendLine(ScoreBar());
		foreach (GameObject go in ActiveObjects())
		{
			if (go.GetComponent<UIPopupPanel>() == null)
				continue;
			text.Append("  panel " + go.name + ":");
			foreach (UILabel label in go.GetComponentsInChildren<UILabel>())
				if (!string.IsNullOrEmpty(label.text))
					text.Append(" [" + label.name + "] " + label.text.Replace("\n", " "));
			text.AppendLine();
		}
		return text.ToString().TrimEnd();
	}

	public static int Main(string[] args)
	{
		// Each start is the same device: what an earlier run stored on it (the age check, the chosen language) is cleared first.
		PlayerPrefs.DeleteAll();
		// "--new": a device that never played: no UID, so the title registers it and the beginner match follows.
		StartServers(Console.WriteLine, args.Contains("--new"));
		// "--offline": no web server, as without a network; the title offers the offline game.
		if (args.Contains("--offline"))
			web.Stop();
		BuildScene();

		ConcurrentQueue<string> lines = new ConcurrentQueue<string>();
		Thread reader = new Thread(() =>
		{
			string line;
			while ((line = Console.In.ReadLine()) != null)
				lines.Enqueue(line);
			lines.Enqueue("quit");
		});
		reader.IsBackground = true;
		reader.Start();

		Stopwatch clock = Stopwatch.StartNew();
		for (long n = 1; !EngineLoop.quitRequested; n++)
		{
			EngineLoop.Step(Frame);
			string command;
			while (!EngineLoop.quitRequested && lines.TryDequeue(out command))
				Console.WriteLine(Command(command));
			int wait = (int)(n * Frame * 1000f - clock.ElapsedMilliseconds);
			if (wait > 0)
				Thread.Sleep(wait);
		}
		StopServers();
		return 0;
	}
}
