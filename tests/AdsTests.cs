using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class AdsTests {
	[Fact]
	public void OnShowShowsAdsOnCallsOneFourAndSeven() {
		new GameObject("RevMob").AddComponent("RevMobAI");
		new GameObject("ChartBoost").AddComponent("ChartBoostAI");
		new GameObject("ChartBoostAndroid").AddComponent("ChartBoostAndroidAI");
		Main.ShowTime = 0;
		StringWriter output = new StringWriter();
		System.Console.SetOut(output);
		int[] shown = Enumerable.Range(1, 7).Where(call => {
			int before = output.ToString().Length;
			Main.onShow();
			return output.ToString().Substring(before).Contains("ad: ");
		}).ToArray();
		Assert.Equal(new[] { 1, 4, 7 }, shown);
	}
}
