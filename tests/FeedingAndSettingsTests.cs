/*
 * Runs the feeding scene through host scripts (toy presses filling the green bar, a spoon feed,
 * the settings menu, the music toggle, the timer and the home button) and checks what is printed
 * after timed waits.
 */
using System.Linq;
using Xunit;

public class FeedingAndSettingsTests
{
	/// <summary>
	/// One Toy2 press and half a second of play; nine of these after the single Toy1 press make ten
	/// presses, and the bar goes from fill=0.1 after one press to fill=1 after ten.
	/// </summary>
	const string Press = "call GameManagerObject ToysPointerDown Toy2\nwait 0.5\n";

	[Fact]
	public void ToyPressesWiggleAndFillTheBarUntilTheRewardAndItsAd()
	{
		string output = Host.Run(Host.Feeding(3) + "call GameManagerObject ToysPointerDown Toy1\nwait 0.1\nshow Toy1\nwait 0.32\nshow greenbar\n"
			+ string.Concat(Enumerable.Repeat(Press, 9)) + "show greenbar\nshow Tick\nshow HomeButton2\nshow Sprinkle\nwait 1.3\nshow popup3\nwait 0.2\n");

		// Shown 0.1 s into the first press, Toy1 still carries a TweenRotation component.
		Assert.Contains("rotation=(0, 0, 0)\n  Image enabled=True sprite=none alpha=1 fill=1\n  TweenRotation enabled=True", Host.Shown(output, "Toy1")[0]);
		Assert.Contains("fill=0.1", Host.Shown(output, "greenbar")[0]);
		Assert.Contains("fill=1", Host.Shown(output, "greenbar")[1]);
		Assert.Contains("scale=(1, 1, 1) rotation=(0, 0, 0)\n  Image enabled=True", Host.Shown(output, "popup3")[0]);
		Assert.Contains("Image enabled=True", Host.Shown(output, "Tick")[0]);
		Assert.Contains("Image enabled=True", Host.Shown(output, "HomeButton2")[0]);
		Assert.Contains("Sprinkle active=True", output);
		// The text before popup3's first block must hold no placement 4 ad; the EndsWith line puts
		// that ad last, right after AD Pause.
		Assert.DoesNotContain("placement 4", output.Substring(0, output.IndexOf("popup3 active")));
		Assert.EndsWith("AD Pause\n[ConsoliAds] interstitial, placement 4\n", output);
	}

	[Fact]
	public void SpoonFeedSnapsToTheBabyShrinksTheCerealAndResetsTheSpoon()
	{
		string output = Host.Run(Host.Feeding(3) + "call GameManagerObject BeginDrag BowlSpoon\ncall ColliderChar OnTriggerEnter2D Spoon\ncall GameManagerObject EndDrag BowlSpoon\n"
			+ "show BowlSpoon\nwait 0.5\nshow BowlSpoonCerelac\nwait 0.6\nshow BowlSpoon\nshow BowlSpoonCerelac\nshow greenbar\n");
		string[] bowl = Host.Shown(output, "BowlSpoon");
		string[] cereal = Host.Shown(output, "BowlSpoonCerelac");

		// Right after the drop the spoon sits at the baby tagged NotMove; 1.1 s on it is back at
		// (67, -401, 0) untagged. Meanwhile the cereal goes from 0.49 to 0.245 at 0.5 s and back
		// to 0.49 with no TweenScale left.
		Assert.Contains("BowlSpoon active=True tag=NotMove position=(46, 120, 0)", bowl[0]);
		Assert.Contains("scale=(0.245, 0.245, 0)", cereal[0]);
		Assert.Contains("BowlSpoon active=True tag=Untagged position=(67, -401, 0)", bowl[1]);
		Assert.Contains("Image enabled=True", bowl[1]);
		Assert.Contains("scale=(0.49, 0.49, 0)", cereal[1]);
		Assert.DoesNotContain("TweenScale", cereal[1]);
		Assert.Contains("fill=0.1", Host.Shown(output, "greenbar")[0]);
	}

	[Fact]
	public void SettingsButtonOpensTheMenuInTurnAndClosesIt()
	{
		// The button is still disabled at 0.78 s and enabled at 0.8 s. The open menu stacks the
		// three buttons 115 apart (-115, -230, -345), and a second click returns them all to 0.
		string output = Host.Run(Host.Feeding(1) + "call GameManagerObject settingBtnClick\nwait 0.78\nshow SettingButton\nwait 0.02\nshow SettingButton\n"
			+ "show HomeButton\nshow SoundButton\nshow Restart\ncall GameManagerObject settingBtnClick\nwait 0.8\nshow SettingButton\nshow HomeButton\nshow SoundButton\nshow Restart\n");
		string[] setting = Host.Shown(output, "SettingButton");

		Assert.Contains("interactable=False", setting[0]);
		Assert.Contains("interactable=True", setting[1]);
		Assert.Contains("position=(0, -115, 0)", Host.Shown(output, "HomeButton")[0]);
		Assert.Contains("position=(0, -230, 0)", Host.Shown(output, "SoundButton")[0]);
		Assert.Contains("position=(0, -345, 0)", Host.Shown(output, "Restart")[0]);
		Assert.Contains("interactable=True", setting[2]);
		Assert.Contains("position=(0, 0, 0)", Host.Shown(output, "HomeButton")[1]);
		Assert.Contains("position=(0, 0, 0)", Host.Shown(output, "SoundButton")[1]);
		Assert.Contains("position=(0, 0, 0)", Host.Shown(output, "Restart")[1]);
	}

	[Fact]
	public void MusicButtonSwapsItsSpriteAndPausesOrPlaysTheGameplayMusic()
	{
		// Each musicButton call flips both things: playing True, False, True for the gameplay
		// music, and sprite sound_off then sound_on for the button.
		string output = Host.Run(Host.Feeding(1) + "show GamePlayBackground\ncall GameManagerObject musicButton SoundButton\nshow SoundButton\nshow GamePlayBackground\n"
			+ "call GameManagerObject musicButton SoundButton\nshow SoundButton\nshow GamePlayBackground\n");
		string[] music = Host.Shown(output, "GamePlayBackground");

		Assert.Contains("playing=True", music[0]);
		Assert.Contains("sprite=sound_off", Host.Shown(output, "SoundButton")[0]);
		Assert.Contains("playing=False", music[1]);
		Assert.Contains("sprite=sound_on", Host.Shown(output, "SoundButton")[1]);
		Assert.Contains("playing=True", music[2]);
	}

	[Fact]
	public void TimerCountsDownAndHomeGoesBackToSelection()
	{
		// One LevelTimer call leaves the Text at 00:59, and HomeButtonClick brings up Selection
		// within 0.1 s.
		string output = Host.Run(Host.Feeding(1) + "call GameManagerObject LevelTimer\nshow Timer\ncall GameManagerObject HomeButtonClick\nwait 0.1\nshow Selection\n");

		Assert.Contains("Text enabled=True text=00:59", Host.Shown(output, "Timer")[0]);
		Assert.Contains("Selection active=True", output);
	}
}
