using UnityEngine;
using Xunit;

public class SceneTests : GameTest {
	[Fact]
	public void MenuStartsWithAdsAndFirstRunValues() {
		string printed = Play(null);
		Assert.Contains("ad: RevMob fullscreen", printed);
		Assert.Contains("ad: ChartBoost interstitial", printed);
		Assert.Equal(1, PlayerPrefs.GetInt("aveLevel"));
	}

	[Fact]
	public void MapStartsWithLevelOneOpen() {
		Play(null, "tap play");
		Assert.Equal("egg2", Get<tk2dSprite>("btn1").spriteName);
		Assert.Equal("egg1", Get<tk2dSprite>("btn2").spriteName);
		Assert.Equal("egg1", Get<tk2dSprite>("btn30").spriteName);
	}

	[Fact]
	public void LevelStartsWithItsNumberAndCountdown() {
		Play(null, "tap play", "tap btn1", "wait 1");
		Assert.Equal("Level 1", Get<tk2dTextMesh>("levelNum").text);
		Assert.InRange(int.Parse(Get<tk2dTextMesh>("scoreObj").text), 3994, 3996);
		Assert.NotNull(GameObject.Find("level1(Clone)"));
	}

	[Fact]
	public void WinOpensTheNextLevelAcrossARestart() {
		Play(null, "tap play", "tap btn1", "touch coins partMain", "wait 10", "tap menu", "tap play");
		Assert.Equal("egg2", Get<tk2dSprite>("btn2").spriteName);
		PlayerPrefs.file = prefs;
		GameObject.live.Clear();
		Play(null, "tap play");
		Assert.Equal("egg2", Get<tk2dSprite>("btn2").spriteName);
	}
}
