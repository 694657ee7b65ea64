/*
 * These tests check the level map: which buttons show as open, gem-marked or locked from the saved
 * prefs, how page buttons slide the strip, and that only open levels start. Each test seeds the
 * prefs store before Play builds the menu, then taps play to reach the map.
 * ClearedLevelStaysOpenAfterARestart uses Restart to check that progress is read back from the
 * store file.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MapTests : GameTest {
	[Fact]
	public void MapShowsOpenLevelsGemsAndLocks() {
		PlayerPrefs.SetInt("aveLevel", 3);
		PlayerPrefs.SetInt("j2", 1);
		Play(null, "tap play");
		for (int i = 1; i <= 30; i++) {
			Transform button = Find("btn" + i).transform;
			// Open levels show their number and locked ones a single space.
			Assert.Equal(i <= 3 ? i.ToString() : " ", button.GetChild(0).gameObject.GetComponent<tk2dTextMesh>().text);
			Assert.Equal(i <= 3 ? "egg2" : "egg1", button.gameObject.GetComponent<tk2dSprite>().spriteName);
			// Only locked buttons carry a zLock clone.
			Assert.Equal(i > 3, button.Cast<Transform>().Any(child => child.gameObject.name == "zLock(Clone)"));
		}
		GameObject marker = Assert.Single(GameObject.FindObjectsOfType(typeof(GameObject)).Cast<GameObject>(), g => g.name == "jw(Clone)");
		// j2 set to 1 puts one jw marker at btn2, offset by (5, -7).
		Assert.Equal(At("btn2") + new Vector3(5, -7, 0), marker.transform.position);
	}

	[Fact]
	public void PagesSlideTheStripAndHideTheEndButtons() {
		Play(null, "tap play", "wait 0.1");
		// On the first page "back" sits lowered to -65 and "next" at -40.
		Assert.Equal(new[] { -40f, -65f }, new[] { At("next").y, At("back").y });
		Do("tap next", "wait 0.5");
		// One page slides the strip by exactly the page spacing Build uses.
		Assert.Equal(-134.27278f, At("podl").x, 3);
		Assert.Equal(new[] { -40f, -40f }, new[] { At("next").y, At("back").y });
		Do("tap next", "wait 0.5");
		// On the last page it is "next" that is lowered.
		Assert.Equal(new[] { -65f, -40f }, new[] { At("next").y, At("back").y });
		Do("tap back", "wait 0.5");
		Assert.Equal(-134.27278f, At("podl").x, 3);
	}

	[Fact]
	public void OpenButtonStartsItsLevelAndALockedOneDoesNothing() {
		PlayerPrefs.SetInt("aveLevel", 3);
		Play(null, "tap play", "tap btn4");
		// With three levels open, tapping btn4 leaves the map loaded.
		Assert.Equal(1, Application.loadedLevel);
		Do("tap btn3");
		Assert.Equal(2, Application.loadedLevel);
		Assert.Equal("Level 3", Get<tk2dTextMesh>("levelNum").text);
	}

	[Fact]
	public void ClearedLevelStaysOpenAfterARestart() {
		Play(null, WinLevelOne);
		Do("tap play");
		Assert.Equal("egg2", Get<tk2dSprite>("btn2").spriteName);
		// Restart clears the live objects and rereads the prefs file, so btn2 must come out open
		// from the saved store alone.
		Restart();
		Play(null, "tap play");
		Assert.Equal("egg2", Get<tk2dSprite>("btn2").spriteName);
	}
}
