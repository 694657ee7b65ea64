using System.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class AdsTests : GameTest {
	int[] Shown(int calls, System.Action call) {
		return Enumerable.Range(1, calls).Where(n => {
			int before = output.ToString().Length;
			call();
			return output.ToString().Substring(before).Contains("ad: ");
		}).ToArray();
	}

	[Fact]
	public void OnShowShowsAdsOnCallsOneFourAndSeven() {
		Play(null);
		Assert.Equal(new[] { 1, 4, 7 }, Shown(7, Main.onShow));
	}
}
