/*
 * These tests check the menu scene: the first values written to an empty store, ads at first
 * start, which buttons each platform removes, the sound toggle across scenes, the studio and close
 * buttons, and the timed animations of the label, wing, smoke and play button. Timings are read
 * after waits rounded to whole frames.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest {
	[Fact]
	public void FirstStartStoresFirstValuesAndShowsAds() {
		string printed = Play(null);
		Assert.Contains("ad: RevMob fullscreen", printed);
		Assert.Contains("ad: ChartBoost interstitial", printed);
		Assert.Equal(1, PlayerPrefs.GetInt("aveLevel"));
		// On a first start every listed key must exist and hold 0: score, RemoveAds and j1 to j30.
		Assert.All(new[] { "score", "RemoveAds" }.Concat(Enumerable.Range(1, 30).Select(i => "j" + i)), key => {
			Assert.True(PlayerPrefs.HasKey(key));
			Assert.Equal(0, PlayerPrefs.GetInt(key));
		});
	}

	[Fact]
	public void LaterStartKeepsSavedValues() {
		PlayerPrefs.SetInt("aveLevel", 7);
		PlayerPrefs.SetInt("score", 900);
		PlayerPrefs.SetInt("j3", 1);
		Play(null);
		// Values already saved are left as they were.
		Assert.Equal(new[] { 7, 900, 1 }, new[] { "aveLevel", "score", "j3" }.Select(PlayerPrefs.GetInt));
	}

	[Theory]
	[InlineData(null, "")]
	[InlineData("Android", "gc removeAds txt")]
	[InlineData("IPhonePlayer", "close")]
	public void PlatformRemovesItsButtons(string platform, string removed) {
		Play(platform);
		// Each of the four names is missing exactly when it is listed for the platform. With null,
		// that is LinuxEditor, none are missing.
		Assert.All(new[] { "gc", "close", "removeAds", "txt" }, name => Assert.Equal(removed.Contains(name), Find(name) == null));
	}

	[Fact]
	public void RemoveAdsLabelSwapsEverySecond() {
		Play(null, "wait 1.1");
		// The label alternates, showing adsTxt2 at 1.1 s and adsTxt1 at 2.1 s.
		Assert.Equal("adsTxt2", Get<tk2dSprite>("txt").spriteName);
		Do("wait 1");
		Assert.Equal("adsTxt1", Get<tk2dSprite>("txt").spriteName);
	}

	[Fact]
	public void SoundButtonMutesAndTheNextSceneKeepsIt() {
		Play(null, "tap sound");
		Assert.Equal(0, AudioListener.volume);
		Assert.Equal("musicOff", Get<tk2dSprite>("sound").spriteName);
		Do("tap play", "tap btn1");
		// The level's sound button takes its sprite from the mute state set on the menu.
		Assert.Equal("musicOff", Get<tk2dSprite>("sound").spriteName);
		Do("tap sound");
		Assert.Equal(1, AudioListener.volume);
		Assert.Equal("musicOn", Get<tk2dSprite>("sound").spriteName);
	}

	[Fact]
	public void StudioButtonOpensItsPageAndCloseQuits() {
		string printed = Play(null, "tap facebook", "tap close");
		Assert.Contains("open https://www.facebook.com/ExampleStudio?ref=stream", printed);
		// hasQuit is also what stops the read loop in Host.Main.
		Assert.True(Application.hasQuit);
	}

	[Fact]
	public void WingSwingsThreeTimesThenRestsAndTheSmokeSwitches() {
		Play(null, "wait 0.2");
		Assert.NotEqual(0, Find("krilo").transform.eulerAngles.z);
		Assert.True(Get<ParticleEmitter>("Simple Smoke Particle System").emit);
		Do("wait 1");
		float rest = Find("krilo").transform.eulerAngles.z;
		// The wing swings early on and is back near 0 by 1.2 s.
		Assert.Equal(0, rest, 3);
		Do("wait 3");
		Assert.Equal(rest, Find("krilo").transform.eulerAngles.z);
		// At 4.2 s the wing is still at rest and the smoke has turned off. By 5.2 s it moves
		// again.
		Assert.False(Get<ParticleEmitter>("Simple Smoke Particle System").emit);
		Do("wait 1");
		Assert.NotEqual(rest, Find("krilo").transform.eulerAngles.z);
	}

	[Fact]
	public void LegShakesPlayWhenItsLoopEnds() {
		Play(null, "wait 4.9");
		Assert.Null(Get<shakeAI>("play"));
		Do("wait 0.3");
		// The play button gets its shake only between 4.9 s and 5.2 s.
		Assert.NotNull(Get<shakeAI>("play"));
	}
}
