/*
 * Drives the start-up scene with Host.Run scripts of wait and show commands, then checks the
 * printed state of named objects at fixed moments of the splash.
 */
using Xunit;

public class StartTests
{
	[Fact]
	public void SplashHandsOverToMainMenuAfterItsWaitAndShowsTheMenuAd()
	{
		// MainMenu is not yet there at 3.4 s and is there at 4.0 s, so the first show prints the
		// missing-object line at the very start of the output.
		string output = Host.Run("wait 3.4\nshow MainMenu\nwait 0.6\nshow MainMenu\n");

		Assert.StartsWith("no object MainMenu", output);
		Assert.Contains("[ConsoliAds] interstitial, placement 0", output);
		Assert.Contains("  MainMenuScript enabled=True", Host.Shown(output, "MainMenu")[0]);
	}

	[Fact]
	public void SplashSideLightFadesInWhileMiddleLightFadesOut()
	{
		string output = Host.Run("wait 0.1\nshow sideLight\nshow midLight\nwait 0.1\nshow sideLight\nshow midLight\n");
		string[] side = Host.Shown(output, "sideLight");
		string[] mid = Host.Shown(output, "midLight");

		Assert.True(Host.Alpha(side[1]) > Host.Alpha(side[0]));
		Assert.True(Host.Alpha(mid[1]) < Host.Alpha(mid[0]));
		// At the second sample, the two alphas add up to 1 to three decimals, so one light gains
		// exactly what the other loses.
		Assert.Equal(1f, Host.Alpha(side[1]) + Host.Alpha(mid[1]), 3);
	}

	[Fact]
	public void SplashLettersHopInTurn()
	{
		string output = Host.Run("wait 1.2\nshow Letter1\nshow Letter2\nwait 0.12\nshow Letter1\nshow Letter2\n");
		string[] first = Host.Shown(output, "Letter1");
		string[] second = Host.Shown(output, "Letter2");

		// At 1.2 s Letter1 sits 12 units up while Letter2 rests; 0.12 s later they have swapped.
		Assert.Contains("position=(-90, 12, 0)", first[0]);
		Assert.Contains("position=(-30, 0, 0)", second[0]);
		Assert.Contains("position=(-90, 0, 0)", first[1]);
		Assert.Contains("position=(-30, 12, 0)", second[1]);
	}
}
