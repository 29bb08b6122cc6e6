/*
 * Covers the main menu (scene 0) and level selection (scene 1) by touching their objects. The
 * facts check the loaded level, active objects, the saved LevelOpen, and the ad and URL lines
 * EngineHost logs. Ad calls only log "ad: would ..." lines, so the facts check which ads are made,
 * loaded and shown, and on which step. Setup that happens on the first update, not at load, is
 * checked after a Frame.
 */
using SelteMex;
using UnityEngine;
using Xunit;
using static Game;

public class MenuTests
{
	[Fact]
	public void PlayLoadsLevelSelectionWithTheButtonSound()
	{
		Load(0);
		Touch("play");
		// Touching play must load scene 1 at once and log the button sound.
		Assert.Equal(1, Application.loadedLevel);
		Assert.True(Said("sound: bsound"));
	}

	[Fact]
	public void StoreLinksOpenTheirPages()
	{
		Load(0);
		Touch("moreapps");
		Assert.True(Said("open URL: https://play.google.com/store/apps/developer?id=ExampleStudio"));
		Touch("feedback");
		Assert.True(Said("open URL: market://details?id=com.example.floating.flying.car"));
		// miniicon_url is static, so it is set for both small ad icons and put back afterwards;
		// each touch must open that page once, two lines in all.
		MiniADdIcon_script.miniicon_url = "https://promotion.example/app";
		Touch("Add1");
		Touch("Add2");
		MiniADdIcon_script.miniicon_url = "";
		Assert.Equal(2, Count("open URL: https://promotion.example/app"));
	}

	[Fact]
	public void ExitPromptOpensClosesAndQuits()
	{
		Load(0);
		// The frame runs the menu's first update, after which the exit dialog also shows the
		// interstitial.
		Frame();
		Touch("exit");
		Assert.True(Active("dialogexit"));
		// While the exit dialog is up, the menu buttons and ad icon are hidden, and no must bring
		// them all back.
		Assert.False(Active("play") || Active("exit") || Active("moreapps") || Active("fb") || Active("Add2"));
		Assert.True(Said("ad: would show the interstitial interstitialOnGpEnd"));
		Touch("no");
		Assert.False(Active("dialogexit"));
		Assert.True(Active("play") && Active("exit") && Active("moreapps") && Active("fb") && Active("Add2"));
		// Back on the menu opens the same dialog, but with the exit interstitial instead of the
		// one the exit button shows.
		Back();
		Assert.True(Active("dialogexit") && !Active("play"));
		Assert.True(Said("ad: would show the interstitial interstitialOnExit"));
		Touch("yes");
		// yes sets the host's quit flag.
		Assert.True(EngineHost.quit);
	}

	[Fact]
	public void MenuMakesTheAdsAndConfiguresTheSdk()
	{
		Load(0);
		// At load, before any frame, the menu makes the top-left banner and loads its three
		// interstitials.
		Assert.True(Said("ad: would make the banner banner at TopLeft"));
		Assert.True(Said("ad: would load the interstitial interstitialOnGpEnd"));
		Assert.True(Said("ad: would load the interstitial interstitialOnExit"));
		Assert.True(Said("ad: would load the interstitial interstitialOnSelection"));
		// After the first frame, the screen never sleeps, the SDK flag is set and the SDK starts
		// with no settings. The banner and the selection interstitial are then shown.
		Frame();
		Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
		Assert.True(TenlogixAds.tenlogixAdsSdk_initialized);
		Assert.True(Said("ad: would start the ad SDK with no settings"));
		Assert.True(Said("ad: would show the banner"));
		Assert.True(Said("ad: would show the interstitial interstitialOnSelection"));
		// Each component's NetworkCallSuccess starts the SDK with the string passed in, and
		// NetworkCallFailure starts it with no settings.
		Get<MainMenu>().NetworkCallSuccess("menu");
		Assert.True(Said("ad: would start the ad SDK with settings menu"));
		Load(2);
		Get<GameDialogs>().NetworkCallSuccess("dialogs");
		Get<startmission>().NetworkCallSuccess("mission");
		Get<startmission>().NetworkCallFailure("none");
		Assert.True(Said("ad: would start the ad SDK with settings dialogs"));
		Assert.True(Said("ad: would start the ad SDK with settings mission"));
		Assert.True(Said("ad: would start the ad SDK with no settings"));
		Load(1);
		Get<LevelSelection>().NetworkCallSuccess("levels");
		Assert.True(Said("ad: would start the ad SDK with settings levels"));
	}

	[Fact]
	public void AdSdkIsConfiguredOncePerRunAndOnlyOnAndroid()
	{
		Load(0);
		Frame();
		// Loading scene 0 again without Load keeps the game's statics, so the configure line must
		// still appear only once.
		EngineHost.LoadScene(0);
		Frame();
		Assert.Equal(1, Count("ad: would configure the ad SDK for com.example.floating.flying.car 1"));
		// On iPhone the SDK flag stays false and no banner or interstitial is shown, yet the exit
		// dialog still opens.
		Load(0, RuntimePlatform.IPhonePlayer);
		Frame();
		Touch("exit");
		Assert.False(TenlogixAds.tenlogixAdsSdk_initialized);
		Assert.False(Said("ad: would show the banner"));
		Assert.False(Said("ad: would show the interstitial interstitialOnGpEnd"));
		Assert.True(Active("dialogexit"));
	}

	[Fact]
	public void LevelButtonsUnlockUpToTheSavedLevel()
	{
		Load(1);
		PlayerPrefs.SetInt("LevelOpen", 3);
		// LevelOpen is saved after scene 1 has already loaded, so the scene is loaded again and a
		// frame run for the buttons to follow the new value.
		EngineHost.LoadScene(1);
		Frame();
		for (int i = 0; i < 5; i++) {
			GameObject button = Obj(Scenes.levels[i]);
			// With LevelOpen 3, buttons 0 to 2 take touches through an enabled BoxCollider, while
			// buttons 3 and 4 have the collider off and their SpriteRenderer on.
			Assert.Equal(i < 3, button.GetComponent<BoxCollider>().enabled);
			Assert.Equal(i >= 3, button.GetComponent<SpriteRenderer>().enabled);
		}
	}

	[Fact]
	public void SavedLevelIsClampedToOneToFive()
	{
		Load(1);
		// A fresh run reads LevelOpen as 1, and 6 must be cut to 5 both in the saved value and in
		// LevelSelection.levelOpen.
		Assert.Equal(1, PlayerPrefs.GetInt("LevelOpen"));
		PlayerPrefs.SetInt("LevelOpen", 6);
		EngineHost.LoadScene(1);
		Assert.Equal(5, PlayerPrefs.GetInt("LevelOpen"));
		Assert.Equal(5, Get<LevelSelection>().levelOpen);
	}

	[Fact]
	public void ChoosingALevelLoadsItsSceneAndLockedOnesDoNothing()
	{
		Load(1);
		Frame();
		Assert.True(Said("ad: would show the interstitial interstitialOnSelection"));
		// level2 is still locked with LevelOpen 1, so touching it leaves scene 1 loaded.
		Touch("level2");
		Assert.Equal(1, Application.loadedLevel);
		for (int i = 1; i <= 4; i++)
			Touch("Add" + i);
		Assert.True(Said("open URL: https://play.google.com/store/apps/details?id=com.example.flying.bus.simulator"));
		Assert.True(Said("open URL: https://play.google.com/store/apps/details?id=com.example.flying.car.police.chase"));
		Assert.True(Said("open URL: https://play.google.com/store/apps/details?id=com.example.flying.transporter.truck"));
		Assert.Equal(1, Application.loadedLevel);
		GameObject loading = Obj("loading");
		Touch("level1");
		// Choosing level1 turns on the loading object before scene 2 loads.
		Assert.True(loading.activeSelf);
		Assert.Equal(2, Application.loadedLevel);
		Assert.True(Said("scene loaded: 2 level1"));
		EngineHost.LoadScene(1);
		// Both the back button and the Back key return to the menu.
		Touch("backBtn");
		Assert.Equal(0, Application.loadedLevel);
		EngineHost.LoadScene(1);
		Back();
		Assert.Equal(0, Application.loadedLevel);
	}
}
