// The host's part, which the Unity editor does: it builds what the scene file would hold, with its
// inspector values, and plays it at 60 frames a second.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Example
{
	public static void Main(string[] args)
	{
		int seconds = args.Length > 0 ? int.Parse(args[0]) : 10;
		buildScene();
		for (int i = 0; i < seconds * 60; i++)
			Engine.frame();

		Console.WriteLine($"bg x {BackGround.instance.bg.transform.position.x:0.00}, bg1 x {BackGround.instance.bg1.transform.position.x:0.00}");
		foreach (var ship in Engine.objects.Select(o => o.GetComponent<EnemyShip>()).Where(s => s != null))
			Console.WriteLine($"{ship.GetType().Name} at {ship.transform.position}");
		Console.WriteLine($"boss bullets: {Engine.objects.Count(o => o.name == "bullet(Clone)")}, fire sounds: {SoundManager.getInstance().audioSource.played.Count}");
		Console.WriteLine($"message box: {(MessageBox.instance.gameObject.activeSelf ? "shown" : "hidden")}, \"{MessageBox.instance.infoTxt.text}\"");
	}

	public static void buildScene()
	{
		var wave = add<EnemyWave0>("EnemyWave0");
		wave.ship1 = prefab("EnemyShip1").AddComponent<EnemyShip1>();
		wave.ship2 = prefab("EnemyShip").AddComponent<EnemyShip>();
		wave.shipGift = prefab("EnemyShipGift").AddComponent<EnemyShipGift>();
		var scene = add<SceneSetup>("SceneSetup");
		scene.enemyWave = wave;
		scene.gifts = new[] { prefab("gift0"), prefab("gift1"), prefab("gift2") };
		add<GameManager>("GameManager").sceneSetup = scene;

		var background = add<BackGround>("BackGround");
		background.bg = add<SpriteRenderer>("bg").gameObject;
		background.bg1 = add<SpriteRenderer>("bg1").gameObject;
		background.bg1.transform.position = new Vector3(19.2f, 0, 0);

		var boss = add<Boss1>("Boss1");
		boss.target = new Vector3(0, 1, 0);
		boss.bullet = prefab("bullet");
		boss.spaw = point(0);
		boss.spaw1 = point(1);
		boss.spaw2 = point(-1);

		var sound = add<SoundManager>("SoundManager");
		sound.audioSource = sound.gameObject.AddComponent<AudioSource>();
		sound.enemyFire = new[] { new AudioClip { name = "enemyFire0" }, new AudioClip { name = "enemyFire1" } };

		var box = add<MessageBox>("MessageBox");
		box.yesBtn = add<Button>("yesBtn");
		box.noBtn = add<Button>("noBtn");
		box.okBtn = add<Button>("okBtn");
		box.rateBtn = add<Button>("rateBtn");
		box.yesTxt = add<Text>("yesTxt");
		box.noTxt = add<Text>("noTxt");
		box.okTxt = add<Text>("okTxt");
		box.infoTxt = add<Text>("infoTxt");
	}

	static T add<T>(string name) where T : Component, new()
	{
		return new GameObject(name).AddComponent<T>();
	}

	static Transform point(float y)
	{
		return new Transform { position = new Vector3(5, y, 0) };
	}

	// Prefabs are assets: they stay out of the scene and don't play.
	static GameObject prefab(string name)
	{
		var go = new GameObject(name);
		Engine.objects.Remove(go);
		return go;
	}
}
