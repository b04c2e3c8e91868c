// The host does the Unity player's part and no more: it lays out each scene in code, as the scene
// in the editor would (objects, their components, the fields the Inspector sets, what starts
// hidden), hands the scene list to the engine stand-in, loads scene 0 and then plays frames on the
// commands typed on standard input, one a line.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

/// <summary>
/// Objects made inside a layout get no Awake until it returns, because Engine.Load holds Awaken
/// back while laying out, so every field set here is in place before any script's Awake or Start.
/// </summary>
public static class Host
{
	// Build order: playerControl reads the index, so GamePlay is 3 and Beach 5.
	public static readonly List<(string name, Action layout)> Scenes = new List<(string, Action)>
	{
		("Logo", Laid(Logo)), ("Logo2", Laid(Logo2)), ("mainMenu", Laid(MainMenu)), ("GamePlay", Laid(() => Level(true))),
		("Shop", Laid(Shop)), ("Beach", Laid(() => Level(false))), ("Splash", Laid(Splash)),
	};

	// Where the layout put each object in its parent, so that show tells what has moved.
	static readonly Dictionary<GameObject, Vector3> laidAt = new Dictionary<GameObject, Vector3>();

	static void Main()
	{
		Engine.Start(Scenes);
		string line;
		// The loop ends at the end of input or once a script has called Application.Quit, which
		// sets Engine.quit.
		while (!Engine.quit && (line = Console.ReadLine()) != null)
		{
			// An unknown key name, an unparsable number, an unknown object or a click no script
			// answers throws here; Main prints the message and reads the next line.
			try
			{
				Command(line);
			}
			catch (Exception e)
			{
				Console.Error.WriteLine(e.Message);
			}
		}
	}

	public static void Command(string line)
	{
		// The line splits into the verb and the rest, with spaces kept in the rest so names such
		// as "Main Camera" or "sea shell" survive; a blank line gives the verb "".
		string[] words = line.Trim().Split(' ', 2);
		string name = words.Length > 1 ? words[1] : "";
		switch (words[0])
		{
			case "click":
				string[] tap = name.Split(' ', 2);
				// With one word the button is named after the method, so "click Play" selects an
				// object named Play. If no enabled script has the method, First throws out of
				// Frame before Update, and Main reports it.
				Engine.Frame(() => Click(tap[0], tap.Length > 1 ? tap[1] : tap[0]));
				break;
			case "key":
				// Parsing ignores case, so "key escape" works; the key counts as down for exactly
				// one frame.
				Engine.PressKey(Enum.Parse<KeyCode>(name, true));
				break;
			case "tilt":
				// Only the value read by Input.acceleration and the Horizontal axis changes; no
				// frame runs until a later command.
				Engine.tilt = float.Parse(name, CultureInfo.InvariantCulture);
				break;
			case "wait":
				// "wait 1" plays round(1 / 0.02) = 50 frames, stopping early if the game quits.
				Engine.Play(float.Parse(name, CultureInfo.InvariantCulture));
				break;
			case "hit":
				// The contact is delivered as the events of one frame, after physics and before
				// Update, to both sides.
				Engine.Frame(() => Engine.Collide(Rider(), Other(name)));
				break;
			case "enter":
				Engine.Frame(() => Engine.Trigger(Rider(), Other(name)));
				break;
			case "on":
				// Engine.Find also matches hidden objects; an unknown name gives null, and the
				// NullReferenceException is reported by Main.
				Engine.Find(name).SetActive(true);
				break;
			case "show":
				Show();
				break;
			case "prefs":
				// The values shown are the ones in memory, including any not yet saved.
				foreach (KeyValuePair<string, object> pref in PlayerPrefs.all) Console.WriteLine(pref.Key + " = " + pref.Value);
				break;
			case "":
				break;
			default:
				Console.WriteLine("commands: click METHOD [BUTTON], key KEY, tilt X, wait SECONDS, hit NAME, enter NAME, on NAME, show, prefs");
				break;
		}
	}

	// A tap, within a frame: the button becomes the selected object, then the scene's active script
	// that has the public method gets it.
	static void Click(string method, string button)
	{
		GameObject pressed = Engine.Find(button);
		// A button the layout did not make is created on the spot, so the selected object always
		// has a child named label.
		if (!pressed)
		{
			pressed = new GameObject(button);
			new GameObject("label").transform.parent = pressed.transform;
		}
		EventSystem.current.SetSelectedGameObject(pressed);
		// Objects are searched in creation order, and components in the order added; the first
		// enabled script with a public method of that name picks the object, and SendMessage then
		// calls it on every script there.
		Engine.sceneObjects.Where(o => o.activeInHierarchy).SelectMany(o => o.GetComponents<MonoBehaviour>())
			.First(s => s.enabled && s.GetType().GetMethod(method) != null).gameObject.SendMessage(method);
	}

	static GameObject Rider()
	{
		// Scenes without a playerControl, such as the menu or shop, make First throw.
		return Engine.sceneObjects.First(o => o.GetComponent<playerControl>());
	}

	static GameObject Other(string name)
	{
		// Only an active object is matched; otherwise a new body is made and tagged with the typed
		// name, so a script comparing the other's tag sees that name.
		GameObject other = Engine.sceneObjects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
		if (!other)
		{
			other = new GameObject(name, typeof(Rigidbody), typeof(Collider));
			other.tag = name;
		}
		return other;
	}

	static void Show()
	{
		Console.WriteLine("scene " + Application.loadedLevelName + ", skybox " + (RenderSettings.skybox ? RenderSettings.skybox.name : "none"));
		foreach (GameObject shown in Engine.sceneObjects.Where(o => o.activeInHierarchy))
		{
			string line = "  " + shown.name;
			if (shown.GetComponent<Text>()) line += " \"" + shown.GetComponent<Text>().text + "\"";
			if (shown.GetComponent<Image>()) line += " fill " + shown.GetComponent<Image>().fillAmount.ToString("F2", CultureInfo.InvariantCulture);
			if (shown.GetComponent<Animator>()) line += " state " + shown.GetComponent<Animator>().GetInteger("state");
			if (shown.GetComponent<Animation>()) line += " playing " + shown.GetComponent<Animation>().playing;
			// A world position is shown only when the local position differs from the laid one by
			// more than 0.01; objects made after the layout have no entry and never show one.
			if (laidAt.TryGetValue(shown, out Vector3 at) && Vector3.Distance(at, shown.transform.localPosition) > 0.01f) line += " at " + shown.transform.position;
			Console.WriteLine(line);
		}
	}

	static Action Laid(Action layout)
	{
		return () =>
		{
			// Clearing drops the previous scene's objects, and positions are recorded after the
			// layout but before Awake, so a position set in Awake or Start shows as a move.
			laidAt.Clear();
			layout();
			foreach (GameObject laid in Engine.sceneObjects) laidAt[laid] = laid.transform.localPosition;
		};
	}

	static GameObject Make(string name, GameObject parent = null, bool active = true, params Type[] components)
	{
		GameObject made = new GameObject(name, components);
		// The parent is set before SetActive, so an object made hidden, or under a hidden parent,
		// is inactive in the hierarchy from the start.
		made.transform.parent = parent ? parent.transform : null;
		made.SetActive(active);
		return made;
	}

	static void Set(object script, string field, object value)
	{
		// GetField finds public fields only; a wrong name gives null and SetValue throws, so each
		// name must match a public field of the script.
		script.GetType().GetField(field).SetValue(script, value);
	}

	static void Hide(object script, params string[] fields)
	{
		// Each named field must already hold a GameObject, so Hide comes after Fill and the
		// explicit sets.
		foreach (string field in fields) ((GameObject)script.GetType().GetField(field).GetValue(script)).SetActive(false);
	}

	// Fills each field that the Inspector sets and nothing in particular needs with a fresh object
	// named after the field.
	static void Fill(object script, GameObject parent)
	{
		// Only fields still null are filled, so values set earlier are kept; the order of Set and
		// Fill calls matters. Fields of other types, such as strings, stay null.
		foreach (FieldInfo field in script.GetType().GetFields().Where(f => f.GetValue(script) == null))
		{
			if (field.FieldType == typeof(AudioClip) || field.FieldType == typeof(Material))
			{
				// A bare clip or material named after its field lets sounds and the skybox print a
				// readable name.
				UnityEngine.Object asset = (UnityEngine.Object)Activator.CreateInstance(field.FieldType);
				asset.name = field.Name;
				field.SetValue(script, asset);
			}
			else if (field.FieldType == typeof(GameObject))
				field.SetValue(script, Make(field.Name, parent));
			else if (typeof(Transform).IsAssignableFrom(field.FieldType))
				field.SetValue(script, Make(field.Name, parent, true, field.FieldType).transform);
			else if (typeof(Component).IsAssignableFrom(field.FieldType))
				field.SetValue(script, Make(field.Name, parent, true, field.FieldType).GetComponent<Behaviour>());
		}
	}

	static void Logo()
	{
		GameObject logo = Make("Logo", null, true, typeof(SplashLoadScene), typeof(StartAppBackPlugin));
		SplashLoadScene load = logo.GetComponent<SplashLoadScene>();
		load.loadTimer = 3;
		load.SceneName = "Logo2";
		load.faderBlackGO = Make("faderBlack", logo, false);
	}

	static void Logo2()
	{
		Make("Logo2", null, true, typeof(splashNew));
	}

	static void Splash()
	{
		splash script = Make("Splash", null, true, typeof(splash)).GetComponent<splash>();
		// Bg is set, hidden, before Fill, so Fill leaves it alone; the remaining fields get fresh
		// active objects.
		script.Bg = Make("Bg", script.gameObject, false);
		Fill(script, script.gameObject);
	}

	static void MainMenu()
	{
		MainMenuScript menu = Make("MainMenu", null, true, typeof(AudioSource), typeof(MainMenuScript)).GetComponent<MainMenuScript>();
		menu.game_audio = Make("menuMusic", null, true, typeof(AudioSource));
		menu.MenuPanel = Make("MenuPanel");
		menu.settingPanel = Make("settingPanel", null, false);
		menu.levelScreenpanel = Make("levelScreenpanel", null, false);
		menu.loading_Panel = Make("loading_Panel", null, false, typeof(Animation));
		menu.loadingBar = Make("loadingBar", menu.loading_Panel, true, typeof(Image)).GetComponent<Image>();
		menu.bike = (RectTransform)Make("bike", menu.loading_Panel, true, typeof(RectTransform)).transform;
		// Every still-null public field whose name starts with "level" in any case gets a child of
		// levelScreenpanel, hidden with it; levelScreenpanel itself is already set and skipped.
		foreach (FieldInfo level in typeof(MainMenuScript).GetFields().Where(f => f.Name.ToLower().StartsWith("level") && f.GetValue(menu) == null))
			level.SetValue(menu, Make(level.Name, menu.levelScreenpanel));
		foreach (string icon in new[] { "soundOnObj", "soundOffObj", "MusicOnObj", "MusicOffObj" })
			Set(menu, icon, Make(icon, menu.settingPanel));
		Fill(menu, menu.gameObject);
		// quitPanel only exists once Fill has run, so it is hidden afterwards.
		menu.quitPanel.SetActive(false);
	}

	static void Shop()
	{
		ShopController shop = Make("Shop", null, true, typeof(AudioSource), typeof(ShopController), typeof(InappPurchases)).GetComponent<ShopController>();
		shop.script = shop.GetComponent<InappPurchases>();
		shop.mymusic = Make("shopMusic", null, true, typeof(AudioSource));
		shop.chracterItems = Make("chracterItems", shop.gameObject, false);
		shop.SeaItems = Make("SeaItems", shop.gameObject, false);
		shop.CoinItems = Make("CoinItems", shop.gameObject, false);
		// The item buttons, named as Buy_Func expects, each with its highlight.
		string[] items = { "boyfirst", "male", "female", "lifeTubefirst", "fish", "sea shell", "coinsPACKfirst", "SACK", "chest" };
		GameObject[] groups = { shop.chracterItems, shop.SeaItems, shop.CoinItems };
		// i / 3 puts three items in each group: 0-2 under chracterItems, 3-5 under SeaItems, 6-8
		// under CoinItems, each with a hidden child named highlight.
		for (int i = 0; i < items.Length; i++)
			Make("highlight", Make(items[i], groups[i / 3]), false);
		// Engine.Find returns the first object with the name, so these lookups come after the
		// buttons; the "fish" model made below comes later and does not hide the "fish" button.
		shop.firstmale = shop.lastSelected = Engine.Find("boyfirst");
		shop.firstboat = Engine.Find("lifeTubefirst");
		shop.firstcoin = Engine.Find("coinsPACKfirst");
		// The shop items, spinning.
		foreach (string model in new[] { "malech", "femalech", "boych", "lifeTube", "fish", "seaShell", "coinpack", "sackpack", "chestpack" })
			Set(shop, model, Make(model, shop.gameObject, false, typeof(rotateItself)));
		Fill(shop, shop.gameObject);
		Hide(shop, "lifeBoat_Panel", "banda_Panel", "coins_Panel", "getCoins_Panel", "equipBtn", "priceBtn", "buyBtn", "buyBtn1", "equippedBtn", "boyLock", "maleLock", "femaleLock",
			"boatLock", "fishLock", "shellLock", "coinLock", "sackLock", "chestLock", "coinbuybtn", "SackBuyButton", "chestbuybtn");
	}

	// GamePlay and Beach hold the same rig: the path mover carrying the rider, the GUI, the cameras
	// and the props.
	static void Level(bool gamePlay)
	{
		hoMove mover = Make("Path", null, true, typeof(hoMove)).GetComponent<hoMove>();
		// A disabled script is left out of Engine's script list, so the mover gets no Start or
		// Update until something enables it. Waypoints lie 10 and 20 speed units ahead: z 450 and
		// 900 in GamePlay, 150 and 300 on Beach.
		mover.enabled = false;
		mover.speed = gamePlay ? 45 : 15;
		mover.waypoints = new[] { new Vector3(0, 0, mover.speed * 10), new Vector3(0, 0, mover.speed * 20) };
		GameObject rider = Make("Rider", mover.gameObject, true, typeof(AudioSource), typeof(Collider), typeof(playerControl), typeof(TiltControl));
		rider.tag = "Player";
		playerControl control = rider.GetComponent<playerControl>();
		TiltControl tilt = rider.GetComponent<TiltControl>();
		// The GUI script's type differs per scene, so its fields are set by name.
		MonoBehaviour gui = (MonoBehaviour)Make("GUI", null, true, typeof(AudioSource), gamePlay ? typeof(SimpleGUI) : typeof(GUIBeach)).GetComponent<MonoBehaviour>();
		control.player = rider.transform;
		Set(gui, "mainPlayer", mover.gameObject);
		Set(gui, "game_music", Make("gameMusic", null, true, typeof(AudioSource)));
		string[] models = { "boy", "male", "female", "defaultPlayer" };
		// Index i pairs each model with its GUI field and boat: boy with player_1 and boat_1, on
		// to defaultPlayer with D_player and D_boat; every boat starts hidden under the rider.
		for (int i = 0; i < 4; i++)
		{
			Transform model = Make(models[i], rider, true, typeof(Animator)).transform;
			Set(control, models[i], model);
			Set(tilt, models[i], model);
			Set(gui, new[] { "player_1", "player_2", "player_3", "D_player" }[i], model.gameObject);
			string boat = new[] { "boat_1", "boat_2", "boat_3", "D_boat" }[i];
			Set(gui, boat, Make(boat, rider, false));
		}
		control.duck = Make("duck", rider);
		control.duck.tag = "duck";

		GameObject cam = Make("Main Camera", mover.gameObject, true, typeof(Camera), gamePlay ? typeof(lerp_cam) : typeof(cameraShake));
		cam.tag = "MainCamera";
		cam.transform.localPosition = new Vector3(0, 6, -12);
		if (gamePlay)
		{
			cam.GetComponent<lerp_cam>().target = Make("camTarget", mover.gameObject).transform;
			cam.GetComponent<lerp_cam>().target.localPosition = new Vector3(0, 3, -6);
		}
		control.mainCam = cam.transform;
		control.maincam = cam;
		control.backcam = Make("backcam", null, true, typeof(Camera));
		// Camera.main returns the first active MainCamera-tagged object, which is the Main Camera,
		// made before backcam.
		control.backcam.tag = "MainCamera";
		control.backcam.transform.localPosition = new Vector3(20, 15, -30);
		// control is filled before gui, so its snowEffect and raineffect exist when their
		// transforms go to gui, and Fill then skips those gui fields.
		Fill(control, gui.gameObject);
		Fill(tilt, gui.gameObject);
		if (gamePlay)
		{
			Set(gui, "snowEffect", control.snowEffect.transform);
			Set(gui, "rainEffect", control.raineffect.transform);
		}
		Fill(gui, gui.gameObject);
		// Hiding comes after all the Fill calls, since the hidden objects are made there.
		Hide(control, "splashEffect", "boostEffect", "startPanel", "coinEffect", "ballEffect", "magEffectObj", "BallEffectObj", "BoostEffectObj", "SetOne", "SetTwo", "SetThree",
			"drops", "shieldEffect", "snowEffect", "raineffect");
		Hide(gui, "gmOvrpanel", "LvlClearPanel", "pausePanel", "_level1", "_level2", "_level3", "_level4", "_level5");
		if (gamePlay) Hide(gui, "_level6", "_level7", "buildingDay", "buildingNight", "snowEnv");

		// Props that the scripts serve.
		GameObject coin = Make("coin", null, true, typeof(Collider), typeof(rotateItself), typeof(moveForward));
		coin.tag = "coin";
		coin.transform.localPosition = new Vector3(1, 0, 20);
		coin.GetComponent<moveForward>().player = rider.transform;
		coin.GetComponent<moveForward>().speed = 30;
		Make("MagnetBlueRed", Make("Magnet", null, true, typeof(Collider)), true, typeof(rotateItself));
		lookAt sign = Make("sign", null, true, typeof(lookAt)).GetComponent<lookAt>();
		sign.player = rider.transform;
		sign.transform.localPosition = new Vector3(6, 0, 40);
		Make("floatie", null, true, typeof(Rigidbody), typeof(addconstForce)).GetComponent<addconstForce>().thrust = 2;
		Make("beachBall", null, true, typeof(Rigidbody), typeof(applyForce)).GetComponent<applyForce>().thrust = 5;
		// The thrower starts hidden at the second waypoint, with its target 9.8 further along z.
		ThrowSimulation thrower = Make("thrower", null, false, typeof(AudioSource), typeof(ThrowSimulation)).GetComponent<ThrowSimulation>();
		thrower.transform.localPosition = new Vector3(0, 0, mover.speed * 20);
		thrower.Target = Make("throwTarget").transform;
		thrower.Target.localPosition = new Vector3(0, 0, mover.speed * 20 + 9.8f);
		thrower.Projectile = Make("projectile").transform;
		Fill(thrower, thrower.gameObject);
	}
}
