/*
 * These tests play the level scene through the host and check what its scripts do: the countdown
 * score, tapping boxes and TNT, the gem, winning, failing, the pause menu, scene changes and
 * moving parts. Most start with PlayLevel, which taps play and then btn1. They then advance time
 * with waits and read positions, texts, tags and prefs in between. Waits are rounded to whole 1/30
 * s frames, so timed checks use ranges or rounded compares.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests : GameTest {
	static int Score() {
		// The score is read back from the text on the win panel.
		return int.Parse(Get<tk2dTextMesh>("scoreObj").text);
	}

	[Fact]
	public void LevelStartsItsPrefabAndACountdownThatStallsWhilePaused() {
		PlayLevel("wait 2");
		Assert.NotNull(Find("level1(Clone)"));
		Assert.Single(Find("platform").components.OfType<iTween>());
		Assert.Equal("Level 1", Get<tk2dTextMesh>("levelNum").text);
		Assert.Equal(new Vector3(0, -40, 0), Physics.gravity);
		Assert.All(GameObject.FindGameObjectsWithTag("salut"), g => Assert.False(g.renderer.enabled));
		// After about two seconds, plus the frames the taps cost, the score has counted down from
		// 4000 into 3989..3991.
		Assert.InRange(Score(), 3989, 3991);
		Do("tap pause");
		int paused = Score();
		Do("wait 2");
		Assert.Equal(paused, Score());
	}

	[Fact]
	public void BoxesGoWhenTappedButNotWhilePaused() {
		// Taps made while paused must leave both objects in place.
		PlayLevel("tap pause", "tap destroy", "tap box");
		Assert.NotNull(Find("destroy"));
		Assert.NotNull(Find("box"));
		string printed = Do("wait 1", "tap destroy", "tap box");
		Assert.Null(Find("destroy"));
		Assert.Null(Find("box"));
		// The boom prefab appears where the "destroy" object stood in the level layout, at (30,
		// 20).
		Assert.Equal(new Vector3(30, 20, 0), At("boom(Clone)"));
		Assert.Contains("sound stone", printed);
		Do("wait 0.7");
		Assert.Null(Find("boom(Clone)"));
	}

	[Fact]
	public void TntBlowsUpWhenTappedButNotWhilePaused() {
		PlayLevel("tap pause", "tap tnt");
		// While paused, a tap on tnt only puts a bomb clone under it.
		Assert.Same(Find("tnt").transform, Find("bomb(Clone)").transform.parent);
		string printed = Do("wait 1", "tap tnt");
		Assert.Null(Find("tnt"));
		Assert.Contains("sound bomb", printed);
		Assert.Contains("explosion pushes destroy", printed);
		Assert.NotNull(Find("stonesRain(Clone)"));
		Assert.NotNull(Find("tntAnim(Clone)"));
		Assert.NotNull(Get<shakeAI>("Main Camera"));
		Do("wait 1.5");
		Assert.Null(Get<shakeAI>("Main Camera"));
		// The shake is removed after 1.5 s and the camera is back at its origin from Build.
		Assert.Equal(new Vector3(0, 0, 0), At("Main Camera"));
		Assert.Null(Find("tntAnim(Clone)"));
		Do("wait 3");
		Assert.Null(Find("stonesRain(Clone)"));
	}

	[Fact]
	public void GemShinesAndGoesToTheCoin() {
		PlayLevel("wait 1");
		float[] spins = Find("jevel").transform.Cast<Transform>().Select(t => t.eulerAngles.z).ToArray();
		Assert.Equal(2, spins.Length);
		// The gem's two shine children spin in opposite directions.
		Assert.True(spins[0] < 0 && spins[1] > 0);
		string printed = Do("touch coins jevel");
		Assert.Null(Find("jevel"));
		Assert.Contains("sound jevel", printed);
		Do("wait 1.2");
		Assert.NotNull(Find("bonus(Clone)"));
		Do("wait 0.2");
		Assert.Null(Find("bonus(Clone)"));
	}

	/// <summary>
	/// Each row gives the saved open level, the level button tapped, the expected open level after
	/// the win, the object expected to be removed, and whether the score is saved. Winning level
	/// 5's predecessor while 5 is open keeps 5 and saves no score, and winning level 30 removes
	/// "next".
	/// </summary>
	[Theory]
	[InlineData(1, 1, 2, "win1", true)]
	[InlineData(30, 30, 31, "next", true)]
	[InlineData(5, 1, 5, "win1", false)]
	public void WinRaisesTheOpenLevelOnlyFromTheHighest(int open, int level, int opened, string removed, bool banked) {
		PlayerPrefs.SetInt("aveLevel", open);
		string printed = Play(null, "tap play", "tap btn" + level, "wait 1", "touch coins partMain");
		Assert.Contains("sound good", printed);
		Assert.Equal(opened, PlayerPrefs.GetInt("aveLevel"));
		Assert.Null(Get<Rigidbody>("coins"));
		Do("wait 0.9");
		Assert.Same(Find("hero").transform, Find("egg(Clone)").transform.parent);
		Assert.Same(Find("hero").transform, Find("child(Clone)").transform.parent);
		Do("wait 5.9");
		// Assert.Equal with 3 means the two values are compared rounded to three decimals.
		Assert.Equal(-95, At("hero").x, 3);
		Assert.Contains("sound complete", output.ToString());
		Assert.Null(Find(removed));
		// win1 survives only in the row where "next" is the removed object.
		Assert.Equal(removed == "next", Find("win1") != null);
		Assert.Null(Find("jevejC"));
		Do("wait 2.2");
		// The win panel has slid from y 70 to 0.
		Assert.Equal(0, At("podl").y, 3);
		Assert.Contains("onChartBoost", output.ToString());
		Assert.Equal(banked ? Score() : 0, PlayerPrefs.GetInt("score"));
	}

	[Fact]
	public void WinWithTheGemAddsItsBonusAndFireworksFollowEachOther() {
		PlayLevel("wait 1", "touch coins jevel", "touch coins partMain", "wait 9");
		int banked = PlayerPrefs.GetInt("score");
		Assert.Equal(1, PlayerPrefs.GetInt("j1"));
		Assert.NotNull(Find("jevejC"));
		// At 9 s only the first firework is shown; two seconds later all three play.
		Assert.Equal(new[] { true, false, false }, GameObject.FindGameObjectsWithTag("salut").Select(g => g.renderer.enabled));
		Do("wait 2");
		// The collected gem sets j1 to 1 and later adds 1000 on top of the saved score.
		Assert.Equal(banked + 1000, Score());
		Assert.All(GameObject.FindGameObjectsWithTag("salut"), g => Assert.True(g.GetComponent<tk2dSpriteAnimator>().playing));
	}

	[Fact]
	public void CoinFallingOutFailsTheLevel() {
		// The coin is moved below the level, and 2.1 s later the level must have failed.
		string printed = PlayLevel("wait 1", "move coins 30 -70", "wait 2.1");
		Assert.Equal(new[] { "hero" }, Find("level1(Clone)").transform.Cast<Transform>().Select(t => t.gameObject.name));
		Assert.Equal(0, At("fail").y, 3);
		// A red of 0.5 shows the background was dimmed.
		Assert.Equal(0.5f, Get<tk2dSprite>("fon").color.r);
		Assert.Null(Find("pause"));
		Assert.Contains("sound fail", printed);
		int score = Score();
		Do("wait 1");
		Assert.Equal(score, Score());
	}

	[Fact]
	public void PauseSlidesTheMenuUpAndAnyTapUnpauses() {
		PlayLevel("tap pause", "wait 0.6");
		Assert.Equal(0, Time.timeScale);
		Assert.Equal("nullClick", Get<tk2dButton>("pause").messageName);
		// Each item rises by whole steps of 16.176: levelNum by one (60 to 76.18), restart by two
		// (-76.176 to -43.82), menu by four (-92.352 to -27.65) and sound by six (-108.528 to
		// -11.47).
		Assert.Equal(new[] { 76.18, -43.82, -27.65, -11.47 }, new[] { "levelNum", "restart", "menu", "sound" }.Select(n => System.Math.Round(At(n).y, 2)));
		Do("tap pause");
		Assert.Equal(0, Time.timeScale);
		Do("wait 0.3");
		Assert.Equal(1, Time.timeScale);
		// Time runs again after 0.3 s, but the pause button stays inert until the menu has slid
		// back down.
		Assert.Equal("nullClick", Get<tk2dButton>("pause").messageName);
		Do("wait 0.6");
		Assert.Equal("onPause", Get<tk2dButton>("pause").messageName);
		Assert.Equal(new[] { 60, -76.18, -92.35, -108.53 }, new[] { "levelNum", "restart", "menu", "sound" }.Select(n => System.Math.Round(At(n).y, 2)));
	}

	[Fact]
	public void RestartMenuAndNextLoadTheirScenes() {
		PlayLevel("wait 1", "tap restart", "wait 0.1");
		Assert.Equal(2, Application.loadedLevel);
		Assert.Equal(4000, Score());
		Do("tap next");
		Assert.Equal("Level 2", Get<tk2dTextMesh>("levelNum").text);
		// currentLevel is static, so setting it here makes "next" act as if level 30 were being
		// played.
		levelAI.currentLevel = 30;
		Do("tap next");
		Assert.Equal("Level 30", Get<tk2dTextMesh>("levelNum").text);
		Do("tap pause", "tap menu");
		Assert.Equal(0, Application.loadedLevel);
		Assert.Equal(1, Time.timeScale);
		// Leaving for the menu must clear the pause, or the static state would freeze the next
		// scene.
		Assert.False(simpleButton.bPause);
	}

	[Fact]
	public void PlatformMillAndShineMove() {
		PlayLevel("wait 0.6");
		// After 0.6 s the mill has turned about half a turn the negative way.
		Assert.InRange(Find("mill").transform.eulerAngles.z, -190, -160);
		Assert.True(Get<Rigidbody>("mill").isKinematic);
		Assert.Equal(0, At("platform").y);
		float[] pulse = Enumerable.Range(0, 30).Select(i => {
			Do("wait 0.1");
			return Find("jevel").transform.GetChild(0).localScale.x;
		}).ToArray();
		// Thirty samples 0.1 s apart cover a full pulse of the first shine, between 0.5 and 0.9 in
		// scale.
		Assert.Equal(0.5, pulse.Min(), 1);
		Assert.Equal(0.9, pulse.Max(), 1);
		Do("wait 0.6");
		// 4.2 s into the level the platform is down at -35, and 4 s later it is back at 0.
		Assert.Equal(-35, At("platform").y, 3);
		Do("wait 4");
		Assert.Equal(0, At("platform").y, 3);
	}
}
