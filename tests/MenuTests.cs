using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MenuTests
{
	MainMenu menu;

	public MenuTests()
	{
		Engine.Clear();
		menu = Program.MenuScene();
		Engine.Run(0.1f);
	}

	[Fact]
	public void MenuOpensWithStoredSoundAndCoins()
	{
		// With empty PlayerPrefs the menu stores a Sound key on start and opens with sound on at
		// volume 1.
		Assert.True(PlayerPrefs.HasKey("Sound"));
		Assert.True(menu.SoundOn.activeSelf && !menu.SoundOff.activeSelf && !menu.Loading.activeSelf);
		Assert.Equal(1, AudioListener.volume);
		Engine.Clear();
		// The values are stored before the scene is built so that Start reads them: Sound 1 means
		// muted, and 70 coins are shown as "70".
		PlayerPrefs.SetInt("Sound", 1);
		PlayerPrefs.SetInt("Coins", 70);
		menu = Program.MenuScene();
		Engine.Run(0.1f);
		Assert.True(menu.SoundOff.activeSelf && !menu.SoundOn.activeSelf);
		Assert.Equal(0, AudioListener.volume);
		Assert.Equal("70", menu.coin.text);
	}

	[Fact]
	public void SoundToggleMutesAndUnmutes()
	{
		// Pressing the sound-on icon mutes (stores 1, volume 0, icons swapped); the off icon
		// undoes each of these.
		menu.SoundONClick();
		Assert.Equal(1, PlayerPrefs.GetInt("Sound"));
		Assert.Equal(0, AudioListener.volume);
		Assert.True(menu.SoundOff.activeSelf && !menu.SoundOn.activeSelf);
		menu.SoundOffClick();
		Assert.Equal(0, PlayerPrefs.GetInt("Sound"));
		Assert.Equal(1, AudioListener.volume);
		Assert.True(menu.SoundOn.activeSelf && !menu.SoundOff.activeSelf);
	}

	[Fact]
	public void PlayAndFreeModeLoadTheirLevels()
	{
		menu.PlayClick();
		Assert.Equal(0, PlayerPrefs.GetInt("FreeMode"));
		Assert.True(menu.Loading.activeSelf);
		Assert.Equal("LevelSelection", Application.loadedLevelName);
		menu.FreeMode();
		Assert.Equal(1, PlayerPrefs.GetInt("FreeMode"));
		Assert.Equal("Vehicle Selection", Application.loadedLevelName);
	}

	[Fact]
	public void RateUsAndMoreGamesOpenTheirPages()
	{
		menu.RateUS();
		Assert.Equal(1, PlayerPrefs.GetInt("RateUs"));
		Assert.StartsWith("market://details?id=", Application.openedURL);
		menu.MoreGames();
		Assert.Contains("/developer?id=", Application.openedURL);
	}

	[Fact]
	public void RemoveAdIsAnsweredUnpaid()
	{
		var output = new StringWriter();
		var standard = Console.Out;
		Console.SetOut(output);
		menu.RemoveAd();
		Console.SetOut(standard);
		Assert.Contains("thisbuy_pro failed", output.ToString());
		Assert.False(PlayerPrefs.HasKey("RemoveAd"));
	}

	[Fact]
	public void RewardedAdPaysCoinsSkipsOrResumesTheLevel()
	{
		// Loading the level selection leaves the Vungle object alive, since it is found
		// afterwards, and the level's GamePlay is built next to it.
		menu.PlayClick();
		var gameplay = Program.LevelScene().gameplay;
		Engine.Run(0.1f);
		Assert.NotNull(GameObject.Find("Vungle"));
		InitializeVungle.rewardedAd = true;
		// A 10 of 30 second view pays nothing, and neither does a full view after that; the flag
		// must be set again before a full view pays 50.
		Vungle.playAd(10, 30);
		Assert.Equal(0, PlayerPrefs.GetInt("Coins"));
		Vungle.playAd(30, 30);
		Assert.Equal(0, PlayerPrefs.GetInt("Coins"));
		InitializeVungle.rewardedAd = true;
		Vungle.playAd(30, 30);
		Assert.Equal(50, PlayerPrefs.GetInt("Coins"));
		// With fail set, a full rewarded view completes the level and clears fail instead of
		// paying coins, as the unchanged 50 at the end shows.
		GamePlay.fail = InitializeVungle.rewardedAd = true;
		Vungle.playAd(30, 30);
		Assert.True(gameplay.LevelCompleteScreen.activeSelf && !GamePlay.fail);
		// With timesof set, a full rewarded view hides the time-over screen, restarts the clock
		// and clears timesof.
		GamePlay.timesof = InitializeVungle.rewardedAd = true;
		gameplay.TimeOverScreen.SetActive(true);
		Vungle.playAd(30, 30);
		Assert.True(gameplay.Timer && !gameplay.TimeOverScreen.activeSelf && !GamePlay.timesof);
		Assert.Equal(50, PlayerPrefs.GetInt("Coins"));
	}

	[Fact]
	public void LevelClockRunsOut()
	{
		var gameplay = Program.LevelScene().gameplay;
		// Start runs in the first frame of this run and Update subtracts 0.02 s from that same
		// frame on, so 5995 frames leave 0.1 s and zero comes about 5 frames into the next run.
		Engine.Run(119.9f);
		Assert.False(gameplay.TimeOverScreen.activeSelf);
		Engine.Run(0.2f);
		Assert.True(gameplay.TimeOverScreen.activeSelf && GamePlay.timesof && !gameplay.Timer);
		// timesof is static, so it is reset here to keep it from leaking into later tests.
		GamePlay.timesof = false;
	}
}
