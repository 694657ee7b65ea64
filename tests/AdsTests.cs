/*
 * These tests check which ad each call of the game's ad entry points shows, that the ad button
 * handlers reach both ad services and the leaderboard, and that score and hammer counts rise only
 * while time is left. Each call's ad is read from the markers printed during that call alone.
 * Shown does this by comparing the output before and after the call.
 */
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class AdsTests : GameTest {
	// The ad each call shows: R for RevMob, C for ChartBoost's interstitial, - for none.
	string Shown(int calls, System.Action call) {
		// Each call is measured from the output length just before it, so earlier prints don't
		// count. For example, three calls printing RevMob, nothing, then ChartBoost give "R-C".
		return string.Concat(Enumerable.Range(1, calls).Select(n => {
			int before = output.ToString().Length;
			call();
			string printed = output.ToString().Substring(before);
			return printed.Contains("ad: RevMob") ? "R" : printed.Contains("ad: ChartBoost") ? "C" : "-";
		}));
	}

	[Fact]
	public void OnShowShowsAdsOnCallsOneFourAndSeven() {
		Play(null);
		// The expected pattern puts ads on calls 1, 4 and 7 only.
		Assert.Equal("R--C--R", Shown(7, Main.onShow));
	}

	[Fact]
	public void OnShowAdsAlternatesChartBoostFirst() {
		Play(null);
		Assert.Equal("CRC", Shown(3, Main.onShowAds));
	}

	[Fact]
	public void AdsButtonHandlersReachTheServices() {
		Play(null);
		GameObject button = Find("facebook");
		Assert.Equal("RC", Shown(1, () => button.SendMessage("onRevMob")) + Shown(1, () => button.SendMessage("onShowAndroidChartBoost")));
		Get<adsBtn>("facebook").postScoreToLeaderBoard(5, 123456);
		button.SendMessage("onLeaderBoard");
		Assert.Contains("board 5 best 123456", output.ToString());
	}

	[Fact]
	public void ScoreAndHammerRiseOnlyWhileTimeIsLeft() {
		tk2dTextMesh score = new GameObject("scoreTXT").AddComponent<tk2dTextMesh>();
		tk2dTextMesh hammer = new GameObject("HammerTxt").AddComponent<tk2dTextMesh>();
		// These fields are static and would carry over from earlier tests, so they are reset
		// first.
		Main.Score = 0;
		Main.hammer = 0;
		Main.ScoreAdd(5);
		Main.HammerAdd();
		Assert.Equal(new[] { "5", "1" }, new[] { score.text, hammer.text });
		// With Timer at 0 the second pair of adds must change nothing. Timer is set back to 60
		// before the check.
		Main.Timer = 0;
		Main.ScoreAdd(5);
		Main.HammerAdd();
		Main.Timer = 60;
		Assert.Equal(new[] { 5, 1 }, new[] { Main.Score, Main.hammer });
	}
}
