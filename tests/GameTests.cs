using System;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test plays one frame of a freshly built scene, built the way the example builds it.
public class GameTests
{
	BackGround background;
	MessageBox box;

	public GameTests()
	{
		Application.LoadLevel("");
		Example.buildScene();
		play(1);
		background = BackGround.instance;
		box = MessageBox.instance;
	}

	static void play(int frames)
	{
		for (int i = 0; i < frames; i++)
			Engine.frame();
	}

	static T[] all<T>() where T : Component
	{
		return Engine.objects.Select(o => o.GetComponent<T>()).Where(c => c != null).ToArray();
	}

	static float x(GameObject o)
	{
		return o.transform.position.x;
	}

	static string sprite(GameObject o)
	{
		return o.GetComponent<SpriteRenderer>().sprite.name;
	}

	// Plays until the wave stands in its grid, checks its corner slots and names its ships by index.
	static string wave(float offset)
	{
		play(420);
		var ships = all<EnemyShip>();
		Assert.Equal(new Vector3(offset, 2.8f, 0), ships[0].transform.position);
		Assert.Equal(new Vector3(offset + 6, -2.8f, 0), ships[19].transform.position);
		return string.Join(" ", ships.Select(s => s is EnemyShipGift ? "g" + s.giftIndex : s is EnemyShip1 ? "1" : "p"));
	}

	// Whether the box and its yes, no, OK and rate buttons show.
	string shown()
	{
		return string.Join(" ", new Component[] { box, box.yesBtn, box.noBtn, box.okBtn, box.rateBtn }.Select(c => c?.gameObject.activeSelf));
	}

	[Fact]
	public void startPlaysTheSceneAndPrintsIt()
	{
		Application.LoadLevel("");
		Config.playing = false;
		var output = new System.IO.StringWriter();
		Console.SetOut(output);
		Example.Main(new[] { "6" });
		Assert.True(Config.isPlayingGame());
		Assert.StartsWith("bg x -18.00, bg1 x 1.20\nEnemyShip1 at (0.00, 2.80, 0.00)\n", output.ToString());
		Assert.EndsWith("(6.00, -2.80, 0.00)\nboss bullets: 30, fire sounds: 10\nmessage box: hidden, \"Init message box...\"\n", output.ToString());
	}

	[Fact]
	public void backgroundScrollsLeftWithItsImagesJoinedWhilePlaying()
	{
		play(599);
		Assert.Equal(-10.8f, Math.Min(x(background.bg), x(background.bg1)), 2);
		Assert.Equal(19.2f, Math.Abs(x(background.bg) - x(background.bg1)), 2);
		Config.playing = false;
		float before = x(background.bg);
		play(10);
		Assert.Equal(before, x(background.bg));
	}

	[Fact]
	public void changeBackgroundAlternatesBetweenBg0AndBg1()
	{
		background.changeBackground();
		Assert.Equal("bg0", sprite(background.bg));
		Assert.Equal("bg0", sprite(background.bg1));
		background.changeBackground();
		Assert.Equal("bg1", sprite(background.bg));
	}

	[Fact]
	public void setBackgroundKeepsLoadsAndWraps()
	{
		background.setBackground(1);
		Assert.Equal("bg/1", sprite(background.bg1));
		background.setBackground(0);
		Assert.Equal("bg/1", sprite(background.bg));
		background.setBackground(2);
		Assert.Equal("bg/0", sprite(background.bg));
	}

	[Fact]
	public void waveSpawnsItsShipsOneAtATimeIntoTheGrid()
	{
		Assert.Single(all<EnemyShip>());
		Assert.Equal("1 p g2 g2 1 g2 g2 g2 p p p 1 1 p 1 1 1 1 1 1", wave(0));
	}

	[Fact]
	public void shipsShotDownDropGiftsAndTheLastStartsTheNextWaveType()
	{
		string first = wave(0);
		var ships = all<EnemyShip>();
		ships[5].destroyMe();
		Assert.True(ships[5] == null);
		Assert.Equal(new Vector3(2, 2.8f, 0), Engine.objects.Single(o => o.name == "gift2(Clone)").transform.position);
		foreach (var ship in ships.Skip(1).Where(s => s != null))
			ship.destroyMe();
		play(60);
		Assert.Single(all<EnemyShip>());
		ships[0].destroyMe();
		Assert.Equal("1 p 1 p 1 p 1 p 1 p 1 1 g0 g0 g0 1 1 1 1 1", wave(0));
		Func<float, string> next = offset => { Array.ForEach(all<EnemyShip>(), s => s.destroyMe()); return wave(offset); };
		Assert.Equal("1 p g1 g2 1 g2 g1 g2 p p p 1 1 p 1 1 1 1 1 1", next(2));
		Assert.Equal("1 p 1 p 1 p 1 p 1 p 1 1 g2 g1 g2 1 1 1 1 1", next(2));
		Assert.Equal(first, next(0));
	}

	[Fact]
	public void boss1FiresBurstsOfThreeBulletsThatFlipTheirAim()
	{
		var boss = all<Boss1>()[0];
		play(230);
		Assert.Equal(15, Engine.objects.Count(o => o.name == "bullet(Clone)"));
		Assert.Equal(5, Engine.objects.Count(o => o.transform.position.Equals(boss.spaw2.position)));
		Assert.Equal(Enumerable.Repeat("enemyFire1", 5), SoundManager.getInstance().audioSource.played.Select(c => c.name));
		Assert.Equal(-1, boss.target.y);
		play(120);
		Assert.Equal(1, boss.target.y);
		Config.playing = false;
		play(120);
		Assert.Equal(30, Engine.objects.Count(o => o.name == "bullet(Clone)"));
	}

	[Fact]
	public void boss18FiresOneBulletFromSpawWithSound0()
	{
		var boss = new GameObject().AddComponent<Boss18>();
		boss.bullet = all<Boss1>()[0].bullet;
		boss.spaw = new Transform { position = new Vector3(3, 2, 0) };
		boss.autoFire();
		Assert.Equal(new Vector3(3, 2, 0), Engine.objects.Single(o => o.name == "bullet(Clone)").transform.position);
		Assert.Equal("enemyFire0", SoundManager.getInstance().audioSource.played.Single().name);
	}

	[Fact]
	public void infoBoxShowsOnlyOkAndClickOKHidesIt()
	{
		Assert.Equal("False False False True False", shown());
		Assert.Equal("Init message box...", box.infoTxt.text);
		box.showInfoBox("Saved", "Fine");
		Assert.Equal("True False False True False", shown());
		Assert.Equal("Saved Fine", box.infoTxt.text + " " + box.okTxt.text);
		box.ClickOK();
		Assert.False(box.gameObject.activeSelf);
	}

	[Fact]
	public void rateUsBoxShowsOnlyRateAndNoAndTheOthersNeedNoRateButton()
	{
		box.showRateUsBox("Rate us");
		Assert.Equal("True False True False True", shown());
		box.rateBtn = null;
		box.showInfoBox("Saved");
		Assert.Equal("True False False True ", shown());
	}

	[Fact]
	public void notEnoughCoinBoxShowsYesAndNoAndBuyCoinLoadsItsLevel()
	{
		box.showBoxNotEnoughCoin("Need coins");
		Assert.Equal("True True True False False", shown());
		box.ClickBuyCoin();
		Assert.Equal("BuyCoin", Application.loadedLevelName);
	}

	[Fact]
	public void aSecondBackGroundMessageBoxOrGameManagerDestroysItself()
	{
		var manager = GameManager.getInstance();
		var second = new GameObject().AddComponent<BackGround>();
		second.bg = background.bg;
		second.bg1 = background.bg1;
		var boxes = new GameObject().AddComponent<MessageBox>();
		var managers = new GameObject().AddComponent<GameManager>();
		play(1);
		Assert.True(second == null && boxes == null && managers == null);
		Assert.Same(background, BackGround.instance);
		Assert.Same(box, MessageBox.instance);
		Assert.Same(manager, GameManager.getInstance());
	}
}
