using System.Numerics;
using UnityEngine;
using Xunit;

public class LevelTests
{
	finalGamecpomplete end;
	GameObject hero;
	Animator animator;

	public LevelTests()
	{
		Engine.Clear();
		// Engine.Clear leaves this static flag alone, so it is reset here to keep one test's bus
		// from starting the next.
		AnimatorEnabler.Enabele = false;
		end = Program.LevelScene();
		hero = end.gameplay.SelectedCar;
		animator = hero.GetComponent<Animator>();
		// 0.1 s is 5 frames, enough for every behaviour's Start to run before the test body.
		Engine.Run(0.1f);
	}

	[Fact]
	public void EndTriggerShowsTheButtonToThePlayerOnly()
	{
		// A collider on another object stands for any body that is not the player; entering or
		// leaving with it must not change the button.
		var other = new GameObject("Ball").AddComponent<Collider>();
		end.gameObject.SendMessage("OnTriggerEnter", other);
		Assert.False(end.Button.activeSelf);
		end.gameObject.SendMessage("OnTriggerEnter", hero.GetComponent<Collider>());
		Assert.True(end.Button.activeSelf);
		end.gameObject.SendMessage("OnTriggerExit", other);
		Assert.True(end.Button.activeSelf);
		end.gameObject.SendMessage("OnTriggerExit", hero.GetComponent<Collider>());
		Assert.False(end.Button.activeSelf);
	}

	[Fact]
	public void ButtonClickPlaysTheCutsceneThenCompletes()
	{
		var sound = GameObject.FindWithTag("Sound").GetComponent<AudioSource>();
		end.ButtonClick();
		// The click acts before any frame runs: PullLever is set and the level clock is stopped.
		Assert.True(animator.GetBool("PullLever") && !end.gameplay.Timer);
		// After 25 frames the end trigger's Asset can no longer be found, since Find skips
		// destroyed and inactive objects, and the hero's carried asset is shown instead.
		Engine.Run(0.5f);
		Assert.Null(GameObject.Find("Asset"));
		Assert.True(hero.GetComponent<assetEnable>().Asset.activeSelf && !animator.GetBool("PullLever"));
		Assert.False(end.EndEnim.activeSelf);
		// At 2 s the cutscene is on: sound playing, EndEnim shown, fight controls and camera off,
		// and the hero moved to the cutscene mark.
		Engine.Run(1.5f);
		Assert.True(sound.isPlaying && end.EndEnim.activeSelf && !end.gameplay.FightControl.activeSelf && !end.gameplay.Camera.activeSelf);
		Assert.Equal(end.position.position, hero.transform.position);
		Assert.False(end.gameplay.LevelCompleteScreen.activeSelf);
		// By 5 s everything is put back and the complete screen is shown.
		Engine.Run(3);
		Assert.True(!sound.isPlaying && !end.EndEnim.activeSelf && end.gameplay.FightControl.activeSelf && end.gameplay.Camera.activeSelf);
		Assert.True(end.gameplay.LevelCompleteScreen.activeSelf);
	}

	[Fact]
	public void DogEndingHidesTheHeroOrShowsTheButtonScreen()
	{
		end.Button6Click();
		Engine.Run(1.5f);
		Assert.True(!hero.activeSelf && end.EndEnim.activeSelf);
		Engine.Run(13.6f);
		Assert.True(end.gameplay.LevelCompleteScreen.activeSelf && !hero.activeSelf);
		// A second level is built without clearing the first, so the Button8 path is checked on
		// its own pieces while the old scene keeps running.
		end = Program.LevelScene();
		Engine.Run(0.1f);
		end.Button8Click();
		Engine.Run(20);
		Assert.True(end.gameplay.ButtonScreen.activeSelf && end.EndEnim.activeSelf && !end.gameplay.LevelCompleteScreen.activeSelf);
	}

	[Fact]
	public void HandOverEnablesTheNextTriggerAndStillRunsTheDelayedStep()
	{
		end.Level4StartMethod();
		// The hand-over acts at once, and the end trigger's own object is switched off by it.
		Assert.True(end.NextEnable.activeSelf && !end.gameObject.activeSelf);
		Assert.Equal(1, animator.GetLayerWeight(4));
		Engine.Run(5);
		Assert.Equal(0, animator.GetLayerWeight(4));
	}

	[Fact]
	public void BusDrivesOffAndTheAssetGoesAfterFiveAndAHalfSeconds()
	{
		var bus = GameObject.Find("Bus").GetComponent<Animator>();
		end.HandleObject();
		Engine.Run(0.6f);
		Assert.True(bus.enabled);
		// At 5.4 s the Asset is still there and at 5.6 s it is gone, which brackets the 5.5 s
		// step.
		Engine.Run(4.8f);
		Assert.NotNull(GameObject.Find("Asset"));
		Engine.Run(0.2f);
		Assert.Null(GameObject.Find("Asset"));
	}

	[Fact]
	public void DogWaitsWalksFetchesTheBallAndStops()
	{
		var dog = GameObject.Find("Dog");
		var animation = dog.GetComponent<Animation>();
		var mover = dog.GetComponent<SWS.splineMove>();
		// Timings here count from the 0.1 s already run: the dog walks by 2 s, the ball appears
		// between 2 and 3 s, and everything is back at rest by 10 s.
		Assert.True(animation.IsPlaying("cat") && !mover.enabled);
		Engine.Run(2);
		Assert.True(animation.IsPlaying("dog") && mover.enabled);
		Assert.False(dog.GetComponent<DogAnimation>().ball.activeSelf);
		Engine.Run(1);
		Assert.True(dog.GetComponent<DogAnimation>().ball.activeSelf);
		Engine.Run(7);
		Assert.True(animation.IsPlaying("cat") && !mover.enabled);
	}

	[Fact]
	public void LookAtFollowsTheDestination()
	{
		var watcher = GameObject.Find("Watcher").transform;
		Assert.True(Vector3.Distance(Vector3.UnitZ, Vector3.Transform(Vector3.UnitZ, watcher.rotation)) < 0.001f);
		// Worked case: the direction (1,0,0) gives yaw Atan2(1,0) = π/2 and pitch 0, which turns
		// +Z onto +X after the next frames.
		GameObject.FindWithTag("des").transform.position = new Vector3(10, 0, 0);
		Engine.Run(0.1f);
		Assert.True(Vector3.Distance(Vector3.UnitX, Vector3.Transform(Vector3.UnitZ, watcher.rotation)) < 0.001f);
	}
}
