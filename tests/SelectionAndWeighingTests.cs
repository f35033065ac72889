/*
 * Covers level selection (baby animation, a pick with its ad, the music and sound buttons, back to
 * the menu) and weighing, which counts up to the chosen baby's weight.
 */
using System.Text.RegularExpressions;
using Xunit;

public class SelectionAndWeighingTests
{
	[Fact]
	public void SelectionAnimatesTheBabiesAndAPickStoresTheBabyShowsItsAdAndLoadsWeighing()
	{
		// After LevelSelect 2 the weighing scene opens between 3.4 and 3.6 s: GameManager is
		// missing at 3.4 s and Baby2 is active 0.2 s later.
		string output = Host.Run(Host.LevelSelection + "wait 1\nshow Character1\ncall Selection LevelSelect 2\nwait 3.4\nshow GameManager\nwait 0.2\nshow Baby2\n");

		Assert.Matches("sprite=babybody2smilingLayingAnim\\.\\d+ ", Host.Shown(output, "Character1")[0]);
		Assert.Contains("[ConsoliAds] interstitial, placement 2", output);
		Assert.Contains("no object GameManager", output);
		Assert.Contains("Baby2 active=True", output);
	}

	[Fact]
	public void SelectionMusicAndSoundButtonsFlipThePrefsOfTheCarriedMusic()
	{
		string output = Host.Run(Host.LevelSelection + "call Selection musicButton\nwait 0.1\nshow BackgroundMusic\ncall Selection musicButton\nwait 0.1\n"
			+ "show BackgroundMusic\ncall Selection SoundButton\ncall Selection musicButton\nwait 0.1\n");
		string[] music = Host.Shown(output, "BackgroundMusic");

		Assert.Contains("playing=False", music[0]);
		Assert.Contains("playing=True", music[1]);
		// All four button calls print buttonSound, so here the SoundButton call does not silence
		// the musicButton call after it.
		Assert.Equal(4, Regex.Matches(output, "buttonSound").Count);
	}

	[Fact]
	public void BackButtonReturnsToAMainMenuWithOneBackgroundMusic()
	{
		string output = Host.Run(Host.LevelSelection + "call Selection backButton\nwait 0.1\nshow BackgroundMusic\nshow MainMenu\n");

		Assert.Single(Host.Shown(output, "BackgroundMusic"));
		Assert.Single(Host.Shown(output, "MainMenu"));
	}

	[Fact]
	public void WeighingCountsUpToTheChosenBabysWeightThenShowsNext()
	{
		// Weighing(4) hides Baby1 and shows Baby4. After weightButton and 3 s the text reads 17,
		// the machine top is at y 120, the baby at y 40, and the Next button has turned to z 360.
		string output = Host.Run(Host.Weighing(4) + "show Baby1\nwait 1.5\nshow Baby4\ncall GameManager weightButton WeightButton\nwait 3\n"
			+ "show WeightButton\nshow weightMachineTop\nshow Baby4\nshow WeightText\nshow NextWeightScreen\ncall GameManager NextButtonClick NextWeightScreen\nwait 0.1\nshow GameManagerObject\n");
		string[] baby = Host.Shown(output, "Baby4");

		Assert.Contains("Baby1 active=False", output);
		Assert.DoesNotContain("sprite=none", baby[0]);
		Assert.Contains("interactable=False", output);
		Assert.Contains("position=(0, 120, 0)", Host.Shown(output, "weightMachineTop")[0]);
		Assert.Contains("position=(0, 40, 0)", baby[1]);
		Assert.Contains("Text enabled=True text=17\n", output);
		Assert.Contains("position=(300, -400, 0) scale=(1, 1, 1) rotation=(0, 0, 360)\n  Image enabled=True", Host.Shown(output, "NextWeightScreen")[0]);
		Assert.Contains("GameManagerObject active=True", output);
	}
}
