/*
 * Checks the main menu scene: the Play flow with its tweens, loading screen and ad, the guard
 * before Play arrives, the outside pages, the music and sound toggles, the back key and the
 * language popup.
 */
using Xunit;

public class MainMenuTests
{
	[Fact]
	public void PlayTweensTheMenuOutShowsLoadingAndItsAdThenLoadsLevelSelection()
	{
		// Two seconds let the intro finish. At 1.1 s after Play the menu items are off screen, and
		// 1.5 s later Loading is up. The scene switches between 3.3 and 3.5 s after that, since
		// the first show finds no Selection and only the second prints a block.
		string output = Host.Run(Host.MainMenu + "wait 2\nshow PlayButton\nshow MoreApp\nshow RateApp\ncall MainMenu playButtonClick\nwait 1.1\n"
			+ "show logo\nshow MoreAppsButton\nshow RateAppButton\nshow Bg\nwait 1.5\nshow Loading\nwait 3.3\nshow Selection\nwait 0.2\nshow Selection\n");

		Assert.Contains("position=(0, -100, 0)", Host.Shown(output, "PlayButton")[0]);
		Assert.Contains("position=(-392, -260, 0)", Host.Shown(output, "MoreApp")[0]);
		Assert.Contains("position=(392, -260, 0)", Host.Shown(output, "RateApp")[0]);
		Assert.Contains("position=(0, 550, 0)", Host.Shown(output, "logo")[0]);
		Assert.Contains("position=(-750, -260, 0)", Host.Shown(output, "MoreAppsButton")[0]);
		Assert.Contains("position=(750, -260, 0)", Host.Shown(output, "RateAppButton")[0]);
		Assert.Contains("position=(0, -1400, 0)", Host.Shown(output, "Bg")[0]);
		Assert.Contains("Loading active=True", output);
		Assert.Contains("[ConsoliAds] interstitial, placement 1", output);
		Assert.Contains("no object Selection", output);
		Assert.Single(Host.Shown(output, "Selection"));
	}

	[Fact]
	public void PlayDoesNothingBeforeThePlayButtonHasArrived()
	{
		// With no wait before the click, Play is ignored: 7 s later Loading is still inactive and
		// no placement 1 ad was printed.
		string output = Host.Run(Host.MainMenu + "call MainMenu playButtonClick\nwait 7\nshow Loading\n");

		Assert.Contains("Loading active=False", output);
		Assert.DoesNotContain("placement 1", output);
	}

	[Fact]
	public void MoreAppsRateAndPrivacyOpenTheStudiosPages()
	{
		string output = Host.Run(Host.MainMenu + "call MainMenu MoreApps\ncall MainMenu RateApp\ncall MainMenu PrivacyClicked\n");

		Assert.Contains("[Application] open " + AdNetworkID_Android.MORE_APPS_URL, output);
		Assert.Contains("[Application] open " + AdNetworkID_Android.RateApp_URL, output);
		Assert.Contains("[Application] open http://toddlerplaystudio.example/privacy.html", output);
	}

	[Fact]
	public void MusicButtonPausesAndPlaysTheMusicAndSoundButtonSilencesClicks()
	{
		string output = Host.Run(Host.MainMenu + "call MainMenu musicButton\nwait 0.1\nshow BackgroundMusic\ncall MainMenu SoundButton\n"
			+ "call MainMenu musicButton\nwait 0.1\nshow BackgroundMusic\n");
		string[] music = Host.Shown(output, "BackgroundMusic");

		Assert.Contains("AudioSource enabled=True playing=False", music[0]);
		Assert.Contains("AudioSource enabled=True playing=True", music[1]);
		// Only the first music toggle clicks; once SoundButton is called, neither it nor the later
		// toggle prints buttonSound.
		Assert.Single(System.Text.RegularExpressions.Regex.Matches(output, "buttonSound"));
	}

	[Fact]
	public void BackKeyShowsTheExitAdAndQuits()
	{
		string output = Host.Run(Host.MainMenu + "key escape\nwait 1\nshow MainMenu\n");

		// Escape prints the exit ad at placement 7 directly followed by quit, and the later show
		// prints no MainMenu state.
		Assert.Contains("[ConsoliAds] interstitial, placement 7\n[Application] quit", output);
		Assert.DoesNotContain("MainMenu active", output);
	}

	[Fact]
	public void BackKeyDoesNothingOnceThePlayClickStoppedTheWatch()
	{
		// Escape 4.6 s into the scene, 2.6 s after Play, prints neither the exit ad nor quit.
		string output = Host.Run(Host.MainMenu + "wait 2\ncall MainMenu playButtonClick\nwait 2.6\nkey escape\nwait 1\n");

		Assert.DoesNotContain("placement 7", output);
		Assert.DoesNotContain("quit", output);
	}

	[Fact]
	public void LanguagePopupListsTheKnownLanguagesAndALaterChoiceSetsTheLanguage()
	{
		string output = Host.Run(Host.MainMenu + "show Language\ncall Language set_value English\n");

		Assert.Contains("UIPopupList enabled=True items=English value=English", output);
		Assert.Single(System.Text.RegularExpressions.Regex.Matches(output, "\\[Localization\\]"));
		// Setting the value through call prints exactly one [Localization] line, and it is the
		// last output.
		Assert.EndsWith("[Localization] language English\n", output);
	}
}
