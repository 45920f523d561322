// The host's part that Unity plays for the game: the two scenes built in code (build index 1 = menu,
// 2 = gameplay), scene 1 loaded, then frames and input from typed commands.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public static class Example {

	/// <summary>
	/// Reads commands until input ends or a line is quit; a failing command prints only its
	/// exception message and the loop goes on.
	/// </summary>
	static void Main () {
		Start ();
		for (string line; (line = Console.ReadLine ()) != null && line != "quit";) {
			try {
				Run (line);
			} catch (Exception e) {
				Console.WriteLine (e.Message);
			}
		}
	}

	/// <summary>
	/// Both scene builders must be registered before LoadLevel builds one, and the first Frame then
	/// calls Start on the menu's scripts. Calling this again destroys every object left over and
	/// rebuilds scene 1.
	/// </summary>
	public static void Start () {
		Host.Scenes [1] = Menu;
		Host.Scenes [2] = Gameplay;
		Host.LoadLevel (1);
		Host.Frame ();
	}

	public static void Run (string line) {
		var words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return;
		// Commands index rest without checks, so a missing argument throws and Main prints the
		// message.
		var rest = words.Skip (1).ToArray ();
		switch (words [0]) {
		case "click":
			// Every word after the method name must parse as an int; for example, click
			// LevelNoButton 2 passes one boxed 2.
			Click (rest [0], rest.Skip (1).Select (a => (object) int.Parse (a)).ToArray ());
			break;
		case "press":
			Host.Press (rest [0]);
			break;
		case "axis":
			// All words but the last form the axis name, so axis Mouse X 1 sets Mouse X to 1.
			Host.Axis (string.Join (" ", rest.SkipLast (1)), float.Parse (rest.Last ()));
			break;
		case "move":
			Find (rest [0]).transform.position = new Vector3 (float.Parse (rest [1]), float.Parse (rest [2]), float.Parse (rest [3]));
			break;
		case "touch":
			Host.Touch (Find (rest [0]), Find (rest [1]));
			break;
		case "wait":
			// Counts frames at 30 per second asked, so wait 2 runs 60. At time scale 0 the frames
			// still run, but game time stands still.
			for (int i = 0; i < float.Parse (rest [0]) * 30; i++)
				Host.Frame ();
			// wait, show, prefs and the help text return without the closing frame below.
			return;
		case "show":
			foreach (var o in rest.Length == 0 ? Host.Objects.ToArray () : rest.Select (Find))
				Show (o);
			return;
		case "prefs":
			foreach (var pref in PlayerPrefs.All)
				Console.WriteLine (pref.Key + " = " + pref.Value);
			return;
		default:
			Console.WriteLine ("commands: click METHOD [INT], press NAME, axis NAME VALUE, move NAME X Y Z, touch NAME OTHER, wait SECONDS, show [NAME...], prefs, quit");
			return;
		}
		// One frame lets Update see the click, input or move. Frame then clears buttons and axes,
		// so a press lasts only this one frame.
		Host.Frame ();
	}

	static void Click (string method, object[] args) {
		// Takes the first active script, in Host.Objects order, whose own type declares the public
		// method. Inherited methods don't match, and only that one script runs.
		foreach (var script in Host.Objects.Where (o => o.activeInHierarchy).SelectMany (o => o.GetComponents<MonoBehaviour> ())) {
			var button = script.GetType ().GetMethod (method, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
			if (button != null) {
				// DoNotWrapExceptions lets the script's own exception message reach Main.
				button.Invoke (script, BindingFlags.DoNotWrapExceptions, null, args, null);
				return;
			}
		}
		Console.WriteLine ("no script has " + method);
	}

	public static GameObject Find (string name) {
		// Accepts a bare name or a path from the root, such as Level2/LockImage. With duplicate
		// names, the first object in Host.Objects wins.
		return Host.Objects.FirstOrDefault (o => o.name == name || Path (o) == name) ?? throw new ArgumentException ("no object " + name);
	}

	static string Path (GameObject o) {
		return o.transform.parent == null ? o.name : Path (o.transform.parent.gameObject) + "/" + o.name;
	}

	static void Show (GameObject o) {
		// Prints the path and on or off, then the value of each Text, Slider, Image or Camera
		// component.
		var line = Path (o) + (o.activeSelf ? " on" : " off");
		foreach (var component in o.GetComponents<Component> ())
			line += component switch {
				Text t => " text=" + t.text,
				Slider s => " value=" + s.value,
				Image i => " fill=" + i.fillAmount,
				Camera c => " cullingMask=" + c.cullingMask,
				_ => ""
			};
		Console.WriteLine (line);
	}

	// The menu: LevelUnlock starts before MainMenuGui, so the first-launch defaults are in place.
	static void Menu () {
		new GameObject ("MainCamera") { tag = "MainCamera" }.AddComponent<Camera> ();
		var menu = new GameObject ("MainMenu");
		// Music is added first, so GetComponent<AudioSource> on this object returns it.
		menu.AddComponent<AudioSource> ().clip = Clip ("Music");
		menu.AddComponent<AudioSource> ().clip = Clip ("Sound");
		menu.AddComponent<FireBase> ();
		var unlock = menu.AddComponent<LevelUnlock> ();
		var gui = menu.AddComponent<MainMenuGui> ();
		unlock.LevelButtons = Enumerable.Range (1, 5).Select (i => new GameObject ("Level" + i)).ToArray ();
		// Each button gets a LockImage child, reachable as Level1/LockImage through
		// Level5/LockImage.
		foreach (var button in unlock.LevelButtons)
			new GameObject ("LockImage").transform.parent = button.transform;
		gui.Goko = Enumerable.Range (1, 3).Select (i => new GameObject ("Goko" + i)).ToArray ();
		gui.RateUS = "https://rate.example/fighter";
		gui.MoreGames = "https://games.example/";
		// -1 sets every layer bit; ~(1 << 8) sets all of them but layer 8.
		gui.OrignoLayerMask = -1;
		gui.PlayerHideLayerMask = ~(1 << 8);
		// Fill runs after the explicit fields, so only fields still null get placeholder objects,
		// which Hide then finds by field name.
		Fill (unlock);
		Fill (gui);
		Hide ("Quit LevelSelectionPanl NotEnoughCashPanl Goko2 Goko3 PreviousButton");
	}

	// The gameplay: prefabs are kept under an inactive object, out of the running scene.
	static void Gameplay () {
		var prefabs = new GameObject ("Prefabs");
		// Scripts under the inactive parent never run. Instantiate copies a prefab's own active
		// flag, which is true, and gives the clone no parent, so clones do run.
		prefabs.SetActive (false);
		GameObject Prefab (string name) { return Body (name, "Untagged", prefabs); }
		var fireball = Prefab ("Fireball");
		new GameObject ("Particle Fireball").transform.parent = fireball.transform;
		fireball.AddComponent<AudioSource> ();
		var blast = fireball.AddComponent<ParticleCollision> ();
		blast.blast = Clip ("blast");
		blast.FireEffect = Prefab ("FireEffect");

		var player = Body ("Player", "Player");
		var movement = player.AddComponent<PlayerMovement> ();
		movement.Fireball = fireball;
		var fist = Body ("Fist", "Untagged", player).AddComponent<ParticleInisation> ();
		fist.Particle = Prefab ("HitParticle");
		Fill (fist);
		// Both feet share one pair of print prefabs and differ only in the two flags.
		GameObject leftPrint = Prefab ("LeftFootPrint"), rightPrint = Prefab ("RightFootPrint");
		foreach (var foot in new[] { "LeftFoot", "RightFoot" }) {
			var prints = Body (foot, "Untagged", player).AddComponent<FootPrints> ();
			prints.LeftFoot = leftPrint;
			prints.RightFoot = rightPrint;
			prints.Leftfoot = foot == "LeftFoot";
			prints.Rightfoot = foot == "RightFoot";
		}

		Body ("Enemy", "Enemy").AddComponent<EnemyAI> ();
		var attacker = Body ("Attacker", "Enemy");
		attacker.AddComponent<AttackingAI> ().Audio = attacker.AddComponent<AudioSource> ();
		var tree = Body ("Tree", "tree");
		tree.AddComponent<TreeHit> ().audiosource = tree.AddComponent<AudioSource> ();
		Body ("Terrain", "Terrain");
		Body ("Building", "B");
		var money = Body ("Money", "Untagged");
		money.AddComponent<MoneyPick> ().AfterMoney = Prefab ("MoneyEffect");
		MapItem (money);

		var fly = new GameObject ("FlyControl").AddComponent<FlyControl> ();
		fly.WalkGoku = player;
		fly.FlyGoku = new GameObject ("FlyGoku");
		fly._FlyBehaviour = fly.FlyGoku.AddComponent<FlyBehaviour> ();
		fly.Buttons = new[] { "KickPunchButton", "Tab", "FireButton", "JumpButton" }.Select (n => new GameObject (n)).ToArray ();
		fly.PosOffset = new Vector3 (0, 2, 0);
		Fill (fly);
		// Fill creates this component enabled, so it is turned off here.
		fly.FlyGokuCam.enabled = false;

		// LevelNo is read once while the scene is built, so the waypoints exist only in level 1.
		if (MainMenuGui.LevelNo == 1) {
			var mission = new GameObject ("L1Complete").AddComponent<L1Complete> ();
			mission.Positions = Enumerable.Range (1, 3).Select (i => new GameObject ("Waypoint" + i)).ToArray ();
			for (int i = 0; i < 3; i++) {
				MapItem (mission.Positions [i]);
				// Waypoints stand at x = 10, 20 and 30, and only the first starts active.
				mission.Positions [i].transform.position = new Vector3 (10 * (i + 1), 0, 0);
				mission.Positions [i].SetActive (i == 0);
			}
		}

		var manager = new GameObject ("GameManager");
		var game = manager.AddComponent<GameManager> ();
		manager.AddComponent<FireBase> ();
		manager.AddComponent<AudioSource> ();
		game.PlayerScript = movement;
		game.Timer = 60;
		Fill (game);
		Hide ("FlyGoku LevelPassedPanel LevelFailedPanel CashShow PausePanel TutarialPanel TaturialPanel OkButton HandImage Hand2Image TouchImage"
			+ " LeftCenterImage RightstamnaImage LeftUpperArrow LeftBottomArrow RightUpperArrow RightBottomPunchArrow RightBottomJumpArrow RightBottomFireArrow");
	}

	static GameObject Body (string name, string tag, GameObject parent = null) {
		var body = new GameObject (name) { tag = tag };
		// Each body gets a Collider, so Touch passes OnTriggerEnter a non-null Collider.
		body.AddComponent<Collider> ();
		body.transform.parent = parent?.transform;
		return body;
	}

	static void MapItem (GameObject item) {
		item.AddComponent<bl_MiniMapItem> ().Icon = new GameObject (item.name + "Icon");
	}

	static AudioClip Clip (string name) {
		return new AudioClip { name = name };
	}

	static void Hide (string names) {
		// Splits on single spaces; every name must exist, or Find throws.
		foreach (var name in names.Split (' '))
			Find (name).SetActive (false);
	}

	// Fills each empty object field of a script with a new object named after the field.
	static void Fill (MonoBehaviour script) {
		// Only public instance fields that are still null are filled. Fields of other types, such
		// as arrays, ints or strings, stay as they are.
		foreach (var field in script.GetType ().GetFields (BindingFlags.Public | BindingFlags.Instance).Where (f => f.GetValue (script) == null)) {
			if (field.FieldType == typeof (GameObject))
				field.SetValue (script, new GameObject (field.Name));
			else if (field.FieldType.IsSubclassOf (typeof (Component)))
				field.SetValue (script, new GameObject (field.Name).AddComponent (field.FieldType));
			else if (field.FieldType.IsSubclassOf (typeof (Object))) {
				// Assets such as AudioClip are made with their parameterless constructor and are
				// not added to Host.Objects.
				var asset = (Object) Activator.CreateInstance (field.FieldType);
				asset.name = field.Name;
				field.SetValue (script, asset);
			}
		}
	}
}
