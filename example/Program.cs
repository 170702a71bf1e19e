// The start: does the Unity editor's and engine's part on the stand-in engine. It builds each scene's
// objects and wires their fields as the editor would, runs the frames and presses the buttons.
using System;
using System.Numerics;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	static GameObject Hidden(string name)
	{
		var o = new GameObject(name);
		o.SetActive(false);
		return o;
	}

	/// <summary>
	/// Gives the object an Animator right away, for scripts and tests that read or set its
	/// parameters through GetComponent.
	/// </summary>
	static GameObject Animated(string name)
	{
		var o = new GameObject(name);
		o.AddComponent<Animator>();
		return o;
	}

	public static MainMenu MenuScene()
	{
		new GameObject("OpenIAB").AddComponent<InAppBtn>();
		new GameObject("Vungle").AddComponent<InitializeVungle>();
		// The menu's fields are set after AddComponent has already run Awake and OnEnable, so only
		// its Start, in the first frame of Engine.Run, can rely on them.
		var menu = new GameObject("MainMenu").AddComponent<MainMenu>();
		menu.Loading = new GameObject("Loading");
		menu.SoundOn = new GameObject("SoundOn");
		menu.SoundOff = new GameObject("SoundOff");
		menu.coin = new GameObject("Coins").AddComponent<Text>();
		return menu;
	}

	// One level with every piece the end trigger's buttons reach, the bus, the dog and a LookAt.
	public static finalGamecpomplete LevelScene()
	{
		var gameplay = new GameObject("GamePlay").AddComponent<GamePlay>();
		var hero = Animated("Hero");
		// The tests expect the end trigger to react to this collider and to no other.
		hero.tag = "Player";
		hero.AddComponent<Collider>();
		hero.AddComponent<HeroCtrl>();
		var carried = hero.AddComponent<assetEnable>();
		carried.Asset = Hidden("Carried asset");
		carried.WaterParticles = Hidden("Water particles");
		gameplay.SelectedCar = hero;
		gameplay.FightControl = new GameObject("FightControl");
		gameplay.Camera = new GameObject("Camera");
		gameplay.LevelCompleteScreen = Hidden("Level complete screen");
		gameplay.TimeOverScreen = Hidden("Time over screen");
		gameplay.ButtonScreen = Hidden("Button screen");
		new GameObject("Sound") { tag = "Sound" }.AddComponent<AudioSource>();

		var end = new GameObject("End trigger").AddComponent<finalGamecpomplete>();
		end.gameplay = gameplay;
		end.Button = Hidden("Button");
		end.Asset = new GameObject("Asset");
		end.EndEnim = Hidden("EndEnim");
		end.NextEnable = Hidden("Next trigger");
		end.position = new GameObject("Cutscene mark").transform;
		// The tests expect the hero to stand exactly here once the cutscene has started.
		end.position.position = new Vector3(5, 0, 20);
		end.girl = Animated("Girl");
		end.boy = Animated("Boy");
		end.Mother = Animated("Mother");
		end.DoorLevel4 = Animated("Door");

		// The bus Animator starts off; AnimatorEnabler switches it on in the first frame after its
		// static flag is set.
		Animated("Bus").AddComponent<AnimatorEnabler>().GetComponent<Animator>().enabled = false;
		var dog = new GameObject("Dog");
		dog.AddComponent<Animation>();
		dog.AddComponent<SWS.splineMove>();
		dog.AddComponent<DogAnimation>().ball = Hidden("Ball");
		// The tests move this tagged mark and expect the Watcher to face it; at (0,0,10) that is
		// +Z.
		new GameObject("Destination") { tag = "des" }.transform.position = new Vector3(0, 0, 10);
		new GameObject("Watcher").AddComponent<LookAt>();
		return end;
	}

	public static void Main()
	{
		var menu = MenuScene();
		// One second is 50 frames of 0.02 s; the first frame runs each new behaviour's Start
		// before the coin text is read below.
		Engine.Run(1);
		Console.WriteLine("Menu: coins " + menu.coin.text + ", sound on " + menu.SoundOn.activeSelf);
		// Loads the level selection, which destroys every object not kept with DontDestroyOnLoad,
		// so the level is built into an emptied scene.
		menu.PlayClick();
		var end = LevelScene();
		Engine.Run(1);
		var hero = end.gameplay.SelectedCar;
		// Acts in place of physics: OnTriggerEnter is called on every component of the trigger
		// object, with the hero's collider.
		end.gameObject.SendMessage("OnTriggerEnter", hero.GetComponent<Collider>());
		Console.WriteLine("Hero at the end trigger, button shown: " + end.Button.activeSelf);
		end.ButtonClick();
		Engine.Run(2);
		Console.WriteLine("Cutscene: EndEnim " + end.EndEnim.activeSelf + ", hero at " + hero.transform.position + ", sound playing " + GameObject.FindWithTag("Sound").GetComponent<AudioSource>().isPlaying);
		Engine.Run(3);
		Console.WriteLine("Level complete: " + end.gameplay.LevelCompleteScreen.activeSelf + ", clock running " + end.gameplay.Timer);
	}
}
