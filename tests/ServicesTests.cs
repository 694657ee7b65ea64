/*
 * These tests check what reaches the outside services: the leaderboard after a first clear but not
 * after a replay, and the store purchase that removes ads. Prints are counted or searched in the
 * collected output, sometimes only in the part after a given point.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class ServicesTests : GameTest {
	static int Count(string printed, string line) {
		// Regex.Escape makes the line match literally. Matches counts occurrences that don't
		// overlap.
		return Regex.Matches(printed, Regex.Escape(line)).Count;
	}

	[Fact]
	public void FirstClearIsReportedAndShownOnTheLeaderboardAndAReplayIsNot() {
		PlayerPrefs.SetInt("aveLevel", 1);
		PlayerPrefs.SetInt("score", 100000);
		Play(null, WinLevelOne);
		int banked = PlayerPrefs.GetInt("score");
		// The level's score, between 3990 and 4000, is added to the saved 100000.
		Assert.InRange(banked, 103990, 104000);
		Do(WinLevelOne);
		Assert.Equal(banked, PlayerPrefs.GetInt("score"));
		// The last line printed by "tap gc" must show board 0 with the saved score.
		Assert.EndsWith("leaderboard: board 0 best " + banked, Do("tap gc").Trim());
	}

	[Fact]
	public void UnpaidPurchaseKeepsTheAds() {
		string printed = Play(null, "tap removeAds", "tap play", "tap menu");
		Assert.Contains("store: RemoveAds_Dragon unpaid", printed);
		Assert.Equal(0, PlayerPrefs.GetInt("RemoveAds"));
		// Two RevMob ads over the whole run show the unpaid purchase changed nothing.
		Assert.Equal(2, Count(printed, "ad: RevMob"));
	}

	[Fact]
	public void PaidPurchaseRemovesTheAdsAndTheButton() {
		AppStore.sells = true;
		Play(null, "tap removeAds");
		Assert.Equal(1, PlayerPrefs.GetInt("RemoveAds"));
		int start = output.ToString().Length;
		// Cutting at the length taken before the level keeps only what was printed after the
		// purchase.
		string after = Do(WinLevelOne).Substring(start);
		Assert.DoesNotContain("RevMob", after);
		Assert.DoesNotContain("onChartBoost", after);
		Assert.Contains("sendToGameCenter", after);
		Assert.Null(GameObject.Find("removeAds"));
	}
}
