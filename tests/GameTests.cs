using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine's state is static: one test at a time, each from a fresh start of the example.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
	static void Run(params string[] lines)
	{
		foreach (var line in lines)
			Host.Frame(line);
	}

	static T Get<T>(string name) where T : Component => GameObject.Find(name).GetComponent<T>();

	static string Scene() => SceneManager.GetActiveScene().name;

	// From the menu into "(3-3)", its scripts started.
	static void Stage()
	{
		Host.Start();
		Run("Play.OnMouseUp", "");
	}

	// A whole power-bar round: ten flips of one stick, then the timer runs out.
	static void Round(string flick)
	{
		for (var i = 0; i < 205; i++)
			Run(i < 10 && i % 2 == 0 ? flick : "");
	}

	// The corn that the round's winner sends: the left side's wave makes Corn, the right's Corn2.
	static void Corn(bool left)
	{
		Stage();
		Round(left ? "Vertical=1" : "VerticalDx=1");
		Run(left ? "CornPack+Wave1(Clone)" : "CornPack+Wave2(Clone)");
	}

	static void Equal(float x, float y, Vector2 v)
	{
		Assert.Equal(x, v.x, 3);
		Assert.Equal(y, v.y, 3);
	}

	[Fact]
	public void PlayLoadsTheFirstStage()
	{
		Stage();
		Assert.Equal("(3-3)", Scene());
		Assert.Equal(3, Get<Player1Life>("Player1").Life);
		Assert.Equal(3, Get<Player2Life>("Player2").Life);
	}

	[Fact]
	public void ExitQuits()
	{
		Host.Start();
		Run("Exit.OnMouseUp");
		Assert.True(Host.quit);
	}

	[Fact]
	public void SelectorButtonsLoadTheirScenes()
	{
		Stage();
		Get<Player2Life>("Player2").Life = 2;
		Run("");
		Assert.Equal("(3-2)", Scene());
		var barra = Get<BarraSupremazia>("BarraSupremazia");
		Run("Selector.Restart");
		Assert.Equal("(3-2)", Scene());
		Assert.NotSame(barra, Get<BarraSupremazia>("BarraSupremazia"));
		Run("Selector.ConnectionToPvP");
		Assert.Equal("(3-3)", Scene());
		Run("Selector.ConnectToCredits");
		Assert.Equal("Credits", Scene());
		Stage();
		Run("Selector.ConnectToMainMenu");
		Assert.Equal("MainMenuScene", Scene());
	}

	[Fact]
	public void TheSideThatFlicksMoreWinsTheRound()
	{
		Stage();
		Round("Vertical=1");
		Assert.Equal(-7.5f, GameObject.Find("BarraSupremazia").transform.position.x);
		Assert.Equal("10", Get<TextMesh>("ScoreS").text);
		Assert.Equal("0", Get<TextMesh>("ScoreD").text);
		Assert.False(Get<Rigidbody2D>("Bulb2").isKinematic);
		Assert.True(Get<Rigidbody2D>("Bulb1").isKinematic);
		var waves = PlayerLoop.objects.Where(g => g.name.StartsWith("Wave")).ToList();
		Assert.Equal("Wave1(Clone)", Assert.Single(waves).name);
		Assert.Equal(-7.5f, waves[0].transform.position.x);
		Equal(5, 0, waves[0].GetComponent<Rigidbody2D>().velocity);
	}

	[Fact]
	public void ATieAtTimeOutAddsASecond()
	{
		Stage();
		Round("");
		Assert.True(Get<BarraSupremazia>("BarraSupremazia").timeleft > 0.5f);
		Assert.True(Get<Rigidbody2D>("Bulb1").isKinematic);
		Assert.True(Get<Rigidbody2D>("Bulb2").isKinematic);
		Assert.Null(GameObject.Find("Wave1(Clone)"));

		// Once a shot has fired, a tie reached later adds no time and the bar stays.
		Stage();
		Round("Vertical=1");
		Round("VerticalDx=1");
		Assert.True(Get<BarraSupremazia>("BarraSupremazia").timeleft < 0);
		Assert.Equal(-7.5f, GameObject.Find("BarraSupremazia").transform.position.x);
		Assert.True(Get<Rigidbody2D>("Bulb1").isKinematic);
	}

	[Fact]
	public void TheStickPushesTheDroppedBulb()
	{
		foreach (var (flick, stick, bulb) in new[] { ("VerticalDx=1", "Vertical", "Bulb1"), ("Vertical=1", "VerticalDx", "Bulb2") })
		{
			Stage();
			Round(flick);
			Run(stick + "=1");
			Equal(0, -1, Get<Rigidbody2D>(bulb).velocity);
			Run(stick + "=-1", stick + "=-1");
			Equal(0, 1, Get<Rigidbody2D>(bulb).velocity);
		}
	}

	[Fact]
	public void PowerSteersTheCorn()
	{
		Corn(true);
		var corn = Get<Rigidbody2D>("Corn(Clone)");
		Run("PowerS Vertical=1");
		Equal(0, 4.5f, corn.velocity);
		Run("PowerS Horizontal=-1");
		Equal(-5, 0, corn.velocity);
		Run("Horizontal=-1");
		Equal(5, 0, corn.velocity);

		Corn(false);
		corn = Get<Rigidbody2D>("Corn2(Clone)");
		Run("PowerD VerticalDx=-1");
		Equal(0, -4.5f, corn.velocity);
		Run("PowerD HorizontalDx=1");
		Equal(5, 0, corn.velocity);
		Run("HorizontalDx=1");
		Equal(-5, 0, corn.velocity);
	}

	[Fact]
	public void ACornThatReachesAPlayerTakesALife()
	{
		foreach (var (left, touch, stage) in new[] { (true, "Player2+Corn(Clone)", "(3-2)"), (false, "Player1+Corn2(Clone)", "(2-3)") })
		{
			Corn(left);
			var bulbbreak = Get<SceneSelectorManager>("Selector").Bulbbreak;
			Run(touch);
			Assert.Equal(stage, Scene());
			Assert.True(bulbbreak.isPlaying);
		}
	}

	[Fact]
	public void ASideAtZeroLivesLosesTheMatch()
	{
		Corn(true);
		Get<Player2Life>("Player2").Life = 1;
		Run("Player2+Corn(Clone)");
		Assert.Equal("Win1", Scene());
		Run("Return");
		Assert.Equal("MainMenuScene", Scene());

		Corn(false);
		Get<Player1Life>("Player1").Life = 1;
		Run("Player1+Corn2(Clone)");
		Assert.Equal("Win2", Scene());
	}

	[Fact]
	public void PauseFreezesTheBarTimer()
	{
		foreach (var key in new[] { "Escape", "P" })
		{
			Stage();
			var overlay = GameObject.Find("GameManager").GetComponent<GameManager>().pauseBackGround;
			var barra = Get<BarraSupremazia>("BarraSupremazia");
			Run(key);
			var timeleft = barra.timeleft;
			Run("", "");
			Assert.True(overlay.activeSelf);
			Assert.Equal(timeleft, barra.timeleft);
			Run(key, "");
			Assert.False(overlay.activeSelf);
			Assert.True(barra.timeleft < timeleft);
		}
	}

	[Fact]
	public void PlayerOneSavesALifeWithTheArrows()
	{
		Corn(false);
		var qte = Get<QuickTimeEventScript>("QTE1");
		Run("QTE1+Corn2(Clone)");
		Assert.Null(GameObject.Find("Corn2(Clone)"));
		qte.Randoms = new[] { 1, 2, 3, 4 };
		Run("VerticalArrow=1 HorizontalArrow=1", "");
		Assert.Equal(1, qte.success);
		Run("HorizontalArrow=1", "", "VerticalArrow=-1", "HorizontalArrow=-1", "");
		Assert.Equal(3, qte.success);
		Run("HorizontalArrow=-1");
		Assert.Equal("(3-3)", Scene());
		Assert.NotSame(qte, Get<QuickTimeEventScript>("QTE1"));

		Corn(false);
		Run("QTE1+Corn2(Clone)");
		Get<QuickTimeEventScript>("QTE1").Randoms = new[] { 1, 2, 3, 4 };
		Run("HorizontalArrow=-1");
		Assert.Equal("(2-3)", Scene());
	}

	[Fact]
	public void PlayerTwoSavesALifeWithTheButtons()
	{
		Corn(true);
		var qte = Get<QuickTimeEventPlayer2>("QTE2");
		Run("QTE2+Corn(Clone)");
		qte.Randoms = new[] { 1, 2, 3, 4 };
		Run("YButton", "BButton", "AButton");
		Assert.Equal(3, qte.success);
		Run("XButton");
		Assert.Equal("(3-3)", Scene());
		Assert.NotSame(qte, Get<QuickTimeEventPlayer2>("QTE2"));

		Corn(true);
		Run("QTE2+Corn(Clone)");
		Get<QuickTimeEventPlayer2>("QTE2").Randoms = new[] { 1, 2, 3, 4 };
		Run("BButton");
		Assert.Equal("(3-2)", Scene());
	}

	[Fact]
	public void SlotsShowTheLowestCodeOfEitherPlayer()
	{
		Stage();
		var slots = new[] { "Bottone1", "Bottone2", "Bottone3", "Bottone4" }.Select(Get<SpriteRenderer>).ToArray();
		Assert.All(slots, s => Assert.Null(s.sprite));
		Get<QuickTimeEventPlayer2>("QTE2").Randoms = new[] { 3, 4, 3, 4 };
		Get<QuickTimeEventScript>("QTE1").Randoms = new[] { 1, 2, 4, 2 };
		Run("");
		Assert.Equal(new[] { "Code1", "Code2", "Code3", "Code2" }, slots.Select(s => s.sprite.name));
		Get<QuickTimeEventPlayer2>("QTE2").Randoms = new int[4];
		Get<QuickTimeEventScript>("QTE1").Randoms = new int[4];
		Run("");
		Assert.Equal(new[] { "Code1", "Code2", "Code3", "Code2" }, slots.Select(s => s.sprite.name));
	}

	[Fact]
	public void ACornHittingContromossaSpawnsPrompts()
	{
		Corn(true);
		Run("Contromossa+Corn(Clone)");
		Assert.Null(GameObject.Find("Corn(Clone)"));
		var prompts = PlayerLoop.objects.Where(g => g.name.EndsWith("(Clone)")).ToList();
		Assert.Equal(new[] { 1.5f, 3f, 4.5f, 6f }, prompts.Select(p => p.transform.position.x));
		Assert.All(prompts, p => Assert.Equal(-7f, p.transform.position.y));
		var keys = new[] { ("Square", "A"), ("Circle", "D"), ("Triangle", "W"), ("X", "S") };
		foreach (var (prompt, key) in keys)
		{
			Run(key);
			prompts.RemoveAll(p => p.name == prompt + "(Clone)");
			Assert.Equal(prompts, PlayerLoop.objects.Where(g => g.name.EndsWith("(Clone)")));
		}
	}

	[Fact]
	public void AWaveOnThePackLaunchesCorn()
	{
		foreach (var (flick, wave, corn, x) in new[] { ("Vertical=1", "Wave1(Clone)", "Corn(Clone)", 4.5f), ("VerticalDx=1", "Wave2(Clone)", "Corn2(Clone)", -4.5f) })
		{
			Stage();
			Round(flick);
			Run("CornPack+" + wave);
			Assert.Null(GameObject.Find(wave));
			Assert.Equal(x, GameObject.Find(corn).transform.position.x);
			Equal(x / 4.5f * 5, 0, Get<Rigidbody2D>(corn).velocity);
			var pack = Get<PackShoot>("CornPack");
			Assert.True(pack.packExpa.isPlaying && pack.popExplo.isPlaying);
		}
	}

	[Fact]
	public void ThePlateTurnsEachFrame()
	{
		Stage();
		Run("", "", "", "", "", "", "", "", "");
		Assert.Equal(Math.Sin(10 * 0.7 * Math.PI / 360), GameObject.Find("Plate").transform.rotation.z, 4);
	}

	[Fact]
	public void AudioManagerPublishesTheFirstInstance()
	{
		Stage();
		var first = Get<AudioManager>("AudioManager");
		Assert.Same(first, AudioManager.Instance);
		new GameObject("AudioManager2").AddComponent<AudioManager>();
		Run("");
		Assert.Same(first, AudioManager.Instance);
	}
}
