/*
 * Plays the engine's host part on the stand-in engine: hands in the build's scene list, lays out
 * each scene's objects and wires what the Inspector would, then runs a frame for each input line.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Host
{
	public static readonly string[] scenes =
	{
		"MainMenuScene", "(3-3)", "(3-2)", "(3-1)", "(2-3)", "(2-2)", "(2-1)", "(1-3)", "(1-2)", "(1-1)", "Win1", "Win2", "Credits"
	};

	public static bool quit;

	static GameManager gameManager;

	// A fresh start, as a player's: the GameManager, then scene 0.
	public static void Start()
	{
		PlayerLoop.Reset(scenes);
		quit = false;
		SceneManager.sceneLoaded += Lay;
		Application.quitting += () =>
		{
			Console.WriteLine("quit");
			quit = true;
		};
		var g = new GameObject("GameManager");
		gameManager = g.AddComponent<GameManager>();
		gameManager.pauseBackGround = Kept("PauseBackGround", false);
		gameManager.ContinueButton = Kept("ContinueButton", true);
		gameManager.RestartLevelButton = Kept("RestartLevelButton", false);
		g.AddComponent<PauseActivator>().gmm = gameManager;
		g.AddComponent<PauseController>();
		SceneManager.LoadScene(0);
		PlayerLoop.Frame();
	}

	// Tokens: Axis=value, Object.Method, A+B (a contact), or a key or button name to hold.
	public static void Frame(string line)
	{
		var axes = new Dictionary<string, float>();
		var held = new HashSet<string>();
		var events = new List<string>();
		foreach (var token in line.Split(' ', StringSplitOptions.RemoveEmptyEntries))
		{
			var axis = token.Split('=');
			if (axis.Length == 2)
				axes[axis[0]] = float.Parse(axis[1], CultureInfo.InvariantCulture);
			else if (token.Contains('+') || token.Contains('.'))
				events.Add(token);
			else
				held.Add(token);
		}
		Input.Hold(axes, held);
		PlayerLoop.Frame(() =>
		{
			foreach (var e in events)
			{
				var touch = e.Split('+');
				if (touch.Length == 2)
				{
					GameObject a = GameObject.Find(touch[0]), b = GameObject.Find(touch[1]);
					if (a != null && b != null)
						PlayerLoop.Touch(a, b);
				}
				else
					GameObject.Find(e.Split('.')[0])?.SendMessage(e.Split('.')[1]);
			}
		});
	}

	public static void Screen()
	{
		foreach (var g in PlayerLoop.objects)
		{
			var line = g.name + " " + g.transform.position;
			var body = g.GetComponent<Rigidbody2D>();
			if (body != null)
				line += " velocity " + body.velocity + (body.isKinematic ? " kinematic" : "");
			if (!g.transform.rotation.Equals(Quaternion.identity))
				line += " rotation " + g.transform.rotation;
			if (g.GetComponent<SpriteRenderer>()?.sprite != null)
				line += " sprite " + g.GetComponent<SpriteRenderer>().sprite.name;
			if (g.GetComponent<TextMesh>() != null)
				line += " text " + g.GetComponent<TextMesh>().text;
			if (g.GetComponent<Text>() != null)
				line += " text " + g.GetComponent<Text>().text;
			if (!g.activeSelf)
				line += " inactive";
			Console.WriteLine(line);
		}
	}

	static void Lay(Scene scene)
	{
		Console.WriteLine("scene " + scene.name);
		if (scene.buildIndex == 0)
		{
			Place("Play", 0, 1).AddComponent<PlayScript>();
			Place("Exit", 0, -1).AddComponent<ExitScript>();
		}
		else if (scene.name.StartsWith("("))
			Stage(scene.name[1] - '0', scene.name[3] - '0');
		else if (scene.name.StartsWith("Win"))
			Place("AfterWin", 0, 0).AddComponent<AfterWin>();
	}

	static void Stage(int life1, int life2)
	{
		var player1 = Place("Player1", -12, 0).AddComponent<Player1Life>();
		player1.Life = life1;
		var player2 = Place("Player2", 12, 0).AddComponent<Player2Life>();
		player2.Life = life2;

		var bulb1 = Place("Bulb1", -12, 4, typeof(Rigidbody2D)).AddComponent<Bulb1Behaviour>();
		bulb1.Shot = Prefab("Wave1", "Wave1", typeof(Rigidbody2D), typeof(WaveBehaviour));
		var bulb2 = Place("Bulb2", 12, 4, typeof(Rigidbody2D)).AddComponent<Bulb2Behaviour>();
		bulb2.Shot = Prefab("Wave2", "Wave2", typeof(Rigidbody2D), typeof(WaveBehaviour));
		var barra = Place("BarraSupremazia", 0, -8).AddComponent<BarraSupremazia>();
		barra.bulb1 = bulb1.GetComponent<Rigidbody2D>();
		barra.bulb2 = bulb2.GetComponent<Rigidbody2D>();
		barra.bulb1Behaviour = bulb1;
		barra.bulb2Behaviour = bulb2;
		Place("ScoreS", -10, -8, typeof(TextMesh)).AddComponent<PunteggioS>().barraSupremazia = barra;
		Place("ScoreD", 10, -8, typeof(TextMesh)).AddComponent<PunteggioD>().barraSupremazia = barra;

		var pack = Place("CornPack", 0, 0, typeof(ChangeSprite)).AddComponent<PackShoot>();
		pack.Shot1 = Prefab("Corn", "Corn1", typeof(Rigidbody2D), typeof(Corn1Behaviour));
		pack.Shot2 = Prefab("Corn2", "Corn2", typeof(Rigidbody2D), typeof(Corn2Behaviour));
		pack.packExpa = pack.gameObject.AddComponent<AudioSource>();
		pack.popExplo = pack.gameObject.AddComponent<AudioSource>();

		var qte1 = Place("QTE1", -8, 0).AddComponent<QuickTimeEventScript>();
		qte1.Play1life = player1;
		qte1.PauseText = Place("PauseText", 0, 3, typeof(Text)).GetComponent<Text>();
		var qte2 = Place("QTE2", 8, 0).AddComponent<QuickTimeEventPlayer2>();
		qte2.Play2life = player2;
		Place("Bottons", 0, 6, typeof(Rigidbody2D));
		var sprites = Enumerable.Range(1, 4).Select(code => new Sprite { name = "Code" + code }).ToArray();
		var slots = new[] { typeof(Bottone1), typeof(Bottone2), typeof(Bottone3), typeof(Bottone4) };
		for (var i = 0; i < 4; i++)
		{
			var slot = Place(slots[i].Name, -3 + 2 * i, 6, typeof(SpriteRenderer), slots[i]).GetComponent<ScriptBottoni>();
			slot.Sprite1 = sprites[0];
			slot.Sprite2 = sprites[1];
			slot.Sprite3 = sprites[2];
			slot.Sprite4 = sprites[3];
			slot.QTEScriptPlayer1 = qte1;
			slot.QTEScriptPlayer2 = qte2;
		}

		var contromossa = Place("Contromossa", 0, -5).AddComponent<Contromossa>();
		contromossa.Square = Prefab("Square", "Untagged", typeof(ButtonSquare));
		contromossa.Circle = Prefab("Circle", "Untagged", typeof(ButtonCircle));
		contromossa.Triangle = Prefab("Triangle", "Untagged", typeof(ButtonTriangle));
		contromossa.X = Prefab("X", "Untagged", typeof(ButtonX));
		Place("Plate", 0, -1, typeof(Rigidbody2D)).AddComponent<PlateBehaviour>();

		var selector = Place("Selector", 0, 0, typeof(AudioSource)).AddComponent<SceneSelectorManager>();
		selector.player1life = player1;
		selector.player2life = player2;
		selector.Bulbbreak = selector.GetComponent<AudioSource>();
		selector.gamemanager = gameManager;

		var audio = Place("AudioManager", 0, 0).AddComponent<AudioManager>();
		audio.MusicSource = Place("MusicSource", 0, 0, typeof(AudioSource)).GetComponent<AudioSource>();
		audio.SFXMicroWave = Place("SFXMicroWave", 0, 0, typeof(AudioSource)).GetComponent<AudioSource>();
		audio.SFXGeneric = Place("SFXGeneric", 0, 0, typeof(AudioSource)).GetComponent<AudioSource>();
		audio.PopCorn = new AudioClip { name = "PopCorn" };
		audio.SteelCollision = new AudioClip { name = "SteelCollision" };
		audio.LightBreak = new AudioClip { name = "LightBreak" };
	}

	static GameObject Place(string name, float x, float y, params Type[] components)
	{
		var g = new GameObject(name, components);
		g.transform.position = new Vector3(x, y, 0);
		return g;
	}

	// A template that Instantiate copies; it is not part of the scene.
	static GameObject Prefab(string name, string tag, params Type[] components)
	{
		var g = new GameObject(name, components) { tag = tag };
		PlayerLoop.objects.Remove(g);
		return g;
	}

	// Kept through scene loads, as the engine keeps a kept object's children.
	static GameObject Kept(string name, bool active)
	{
		var g = new GameObject(name);
		g.SetActive(active);
		UnityEngine.Object.DontDestroyOnLoad(g);
		return g;
	}
}
