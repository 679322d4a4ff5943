// The start: does the engine's part for the game's scripts. It holds the scene list, builds each
// scene's objects, runs the frames and turns typed commands, one a line, into the player's input.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public static class Host {
	/// <summary>
	/// The order sets the build indices that Application.loadedLevel and LoadLevel(int) use, and
	/// Start loads index 0, "Loading".
	/// </summary>
	static readonly string[] scenes = { "Loading", "Menu", "Store", "MissionSelection", "Levels1", "Levels2", "GamePlay1", "GamePlay2", "GamePlay3" };

	// Panels and pop-ups that a scene starts with hidden, besides Text1..Text10 and lv1..lv30.
	static readonly HashSet<string> hidden = new HashSet<string> {
		"exitPanel", "sound_panel", "UnabletoBuyPanel", "BuyCoinPanel", "BuyCashPanel", "BuyGoldPanel",
		"converterpanel", "sucessfullbuy", "Convertsucessfuly", "Pleasebuy", "Ms200", "SniperRifel", "Ax50",
		"M200panel", "SniperRifelpanel", "Ax50panel", "loading", "Instruction", "completePanel", "failPanel",
		"pasuePanel", "extraCam"
	};

	// The enemies that GameManger.Start announces for each level.
	static readonly int[] enemies = { 3, 4, 7, 7, 8, 9, 12, 13, 13, 14, 3, 4, 5, 5, 6, 6, 9, 13, 14, 14, 40, 20, 36, 21, 31, 40, 30, 36, 20, 27 };

	/// <summary>
	/// Set by BuildGamePlay and passed with every OnTriggerStay and OnTriggerExit; it stays null
	/// until a gameplay scene has been built.
	/// </summary>
	static Collider player;
	/// <summary>
	/// Triggers the player is in, in entry order; Start does not clear the list, but entries whose
	/// object was destroyed by a load or a Reset are dropped at the next Frame.
	/// </summary>
	static readonly List<GameObject> inside = new List<GameObject> ();

	/// <summary>
	/// Reads commands until standard input ends or a script calls Application.Quit, which sets
	/// Engine.quit.
	/// </summary>
	public static void Main () {
		Start ();
		string line;
		while (!Engine.quit && (line = Console.ReadLine ()) != null)
			Do (line);
	}

	/// <summary>
	/// The scene list and the builder must be registered before the first Load, which checks the
	/// list and then calls the builder; the closing Frame runs Awake and Start for the Loading
	/// scene's scripts.
	/// </summary>
	public static void Start () {
		Engine.Reset ();
		Engine.scenes = scenes;
		Engine.build = Build;
		// Marked kept, so Engine.Load spares it; Awake, and with it AdsManager.Instance, waits for
		// the first frame.
		Object.DontDestroyOnLoad (new GameObject ("AdsManager").AddComponent<AdsManager> ().gameObject);
		Engine.Load (scenes[0]);
		Frame ();
	}

	public static void Do (string line) {
		var words = line.Split (new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		var command = words.Length == 0 ? "" : words[0];
		var arg = words.Length == 2 ? words[1] : null;
		// "show" and "fire" take no argument and every other command takes exactly one, so "wait"
		// alone or "fire 2" is rejected before any frame runs; an empty line has no argument and
		// is neither, so it is rejected too.
		if (words.Length > 2 || (arg == null) != (command == "show" || command == "fire")) {
			Console.WriteLine ("unknown command: " + line);
			return;
		}
		switch (command) {
		case "show":
			Show ();
			return;
		case "fire":
			// Fire lowers only the static Gun.Clip, stopping at zero, and calls no script; scripts
			// can react in the frame run at the end of Do.
			if (Gun.Clip > 0)
				Gun.Clip--;
			break;
		case "click":
			// Searches every object, inactive ones included, in creation order, for a public
			// parameterless method of that name declared by the script's own type; inherited
			// methods such as Invoke never match.
			var button = Engine.objects.SelectMany (o => o.GetComponents<MonoBehaviour> ())
				.Select (s => new { script = s, method = s.GetType ().GetMethod (arg, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly, Type.EmptyTypes) })
				.FirstOrDefault (b => b.method != null);
			if (button == null) {
				Console.WriteLine ("no button " + arg + " here");
				return;
			}
			try {
				// A handler's exception goes to standard error and the frame still runs.
				button.method.Invoke (button.script, null);
			} catch (TargetInvocationException e) {
				Console.Error.WriteLine (e.InnerException);
			}
			break;
		case "key":
			KeyCode key;
			if (!Enum.TryParse (arg, out key)) {
				Console.WriteLine ("no key " + arg);
				return;
			}
			// Escape is down for exactly one frame, in which GetKeyDown is true because held does
			// not have it yet; the return skips the usual frame at the end.
			Engine.keys.Add (key);
			Frame ();
			Engine.keys.Clear ();
			return;
		case "wait":
			float seconds;
			if (!float.TryParse (arg, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out seconds)) {
				Console.WriteLine ("not a number of seconds: " + arg);
				return;
			}
			// At 60 frames a second, rounded: "wait 7.1" runs 426 frames and "wait 0.005" none.
			// With Time.timeScale at 0 the frames run but game time does not advance.
			for (var i = 0; i < Math.Round (seconds * 60) && !Engine.quit; i++)
				Frame ();
			return;
		case "destroy":
			// Takes the first active object with that tag; it leaves Engine.objects only at the
			// end of the frame run below, so scripts still see it during that frame.
			var target = GameObject.FindGameObjectWithTag (arg);
			if (target == null) {
				Console.WriteLine ("nothing active tagged " + arg);
				return;
			}
			Object.Destroy (target);
			break;
		case "enter":
		case "exit":
			// Find sees only active objects, so a hidden trigger cannot be entered or left.
			var zone = GameObject.Find (arg);
			if (zone == null) {
				Console.WriteLine ("no trigger " + arg + " here");
				return;
			}
			// Entering sends nothing at once and there is no OnTriggerEnter; OnTriggerStay starts
			// with the frame run at the end of Do.
			if (command == "enter" && !inside.Contains (zone))
				inside.Add (zone);
			// OnTriggerExit goes only to a zone that was entered, and no further Stay follows.
			if (command == "exit" && inside.Remove (zone))
				zone.SendMessage ("OnTriggerExit", player);
			break;
		default:
			Console.WriteLine ("unknown command: " + line);
			return;
		}
		Frame ();
	}

	// One frame of 1/60 s; the player is inside each entered trigger. A frame that loads a scene
	// is followed by one more, so that the new scene has started before the next input.
	static void Frame () {
		// Runs before Engine.Frame, so stays arrive before that frame's Update.
		inside.RemoveAll (zone => !zone);
		foreach (var zone in inside)
			zone.SendMessage ("OnTriggerStay", player);
		// A scene whose first frame loads another recurses again, one extra frame per load.
		if (Engine.Frame (1f / 60))
			Frame ();
	}

	static void Show () {
		// Lists only objects active in the hierarchy, in creation order.
		Console.WriteLine ("scene " + Engine.scene + ", timeScale " + Time.timeScale);
		foreach (var o in Engine.objects.Where (o => o.activeInHierarchy)) {
			var line = "  " + o.name;
			var text = o.GetComponent<Text> ();
			var image = o.GetComponent<Image> ();
			var audio = o.GetComponent<AudioSource> ();
			if (text)
				line += " text \"" + text.text + "\"";
			if (image)
				line += " fill " + image.fillAmount + " alpha " + image.color.a;
			if (audio)
				line += audio.isPlaying ? " playing" : " silent";
			Console.WriteLine (line);
		}
	}

	/// <summary>
	/// Engine.Load calls this after removing the old scene's objects; every scene, gameplay
	/// included, begins with a Click object carrying an AudioSource.
	/// </summary>
	static void Build (string scene) {
		new GameObject ("Click").AddComponent<AudioSource> ();
		switch (scene) {
		case "Loading":
			Add<Loading> ("Loading");
			// Overrides Image's default fill of 1, so the bar starts empty.
			Add<Loading1> ("Loading1").img.fillAmount = 0;
			Add<Move_Loading> ("spinner");
			break;
		case "Menu":
			Add<Menu> ("Menu");
			break;
		case "Store":
			Add<GunSeletion> ("GunSeletion");
			// Fill sets no tag, so this object is made here with the tag hunt.
			new GameObject ("letshunting") { tag = "hunt" }.AddComponent<Animator> ();
			break;
		case "MissionSelection":
			Add<MissionSelection> ("MissionSelection");
			break;
		case "Levels1":
		case "Levels2":
			Add<LevelSelection> ("LevelSelection");
			break;
		// Load accepts only names in the scene list, so this case is exactly GamePlay1 to
		// GamePlay3.
		default:
			BuildGamePlay ();
			break;
		}
	}

	static void BuildGamePlay () {
		// myPlayer and player2 are set before Fill(game), so Fill does not replace them with blank
		// objects.
		var me = new GameObject ("Player") { tag = "Player" };
		me.AddComponent<Rigidbody> ();
		player = me.AddComponent<Collider> ();
		var prefab = new GameObject ("painFade");
		// Taken out of Engine.objects, so no frame runs its PainFade and Find cannot see it;
		// Instantiate copies it into the scene and remaps painFadeObj to each copy.
		Engine.objects.Remove (prefab);
		prefab.AddComponent<PainFade> ().painFadeObj = prefab;
		var damage = me.AddComponent<PlayerDamange> ();
		damage.painFadeObj = prefab;
		Fill (damage);
		var game = new GameObject ("GameManger").AddComponent<GameManger> ();
		game.myPlayer = game.player2 = me;
		Fill (game);
		// Each lv field that Fill made, hidden, gets its announced number of Enemy-tagged
		// children, e.g. lv1 gets 3 and lv25 gets 31; they count as active only while their lv
		// parent is.
		for (var level = 1; level <= enemies.Length; level++) {
			var lv = (GameObject)typeof (GameManger).GetField ("lv" + level).GetValue (game);
			for (var i = 0; i < enemies[level - 1]; i++)
				new GameObject ("enemy") { tag = "Enemy" }.transform.parent = lv.transform;
		}
		new GameObject ("EnemyZone").AddComponent<Trigger> ();
		new GameObject ("blood").AddComponent<Image> ();
		Add<WheelRotate> ("fan1");
		Add<WheelRotate1> ("fan2");
	}

	/// <summary>
	/// Awake and Start of the new script wait for the next frame, so fields filled here are set
	/// before it runs.
	/// </summary>
	static T Add<T> (string name) where T : MonoBehaviour {
		var script = new GameObject (name).AddComponent<T> ();
		Fill (script);
		return script;
	}

	// Fills each public field that is still empty as the scene would: an object named after the
	// field, carrying the field's component, or a blank asset.
	static void Fill (MonoBehaviour script) {
		// DeclaredOnly leaves fields of base classes as they are.
		foreach (var f in script.GetType ().GetFields (BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)) {
			// Fields already set by an initialiser, or by the caller before Fill, are kept;
			// non-Object fields such as strings or numbers are never touched.
			if (f.GetValue (script) != null)
				continue;
			if (f.FieldType == typeof (GameObject)) {
				var o = new GameObject (f.Name);
				// Any name of Text or lv followed by digits only, such as Text12 or lv30, starts
				// inactive, as do the names in hidden; a Component field instead gets its own
				// active object named after the field.
				o.SetActive (!hidden.Contains (f.Name) && !System.Text.RegularExpressions.Regex.IsMatch (f.Name, @"^(Text|lv)\d+$"));
				f.SetValue (script, o);
			} else if (f.FieldType.IsSubclassOf (typeof (Component)))
				f.SetValue (script, new GameObject (f.Name).AddComponent (f.FieldType));
			else if (f.FieldType.IsSubclassOf (typeof (Object)))
				f.SetValue (script, Activator.CreateInstance (f.FieldType));
		}
	}
}
