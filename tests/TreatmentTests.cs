/*
 * Plays the treatment scene through scripts joined from the fragments below: a hand press, cotton
 * wipes over collider1 and an injection drag. Each test starts with Host.Treatment(1) and then
 * HandPress, and reads the printed state of named objects back with Host.Shown.
 */
using System.Text.RegularExpressions;
using Xunit;

public class TreatmentTests
{
	/// <summary>
	/// One trigger of Cotton on collider1, which counts as one wipe.
	/// </summary>
	const string Wipe = "call collider1 OnTriggerEnter2D Cotton\n";
	/// <summary>
	/// Drags InjectionBtn onto the injection point and releases it, so the needle is placed before
	/// any filling drag.
	/// </summary>
	const string Injection = "call GameManagerObject BeginDrag InjectionBtn\ncall injectionPointColl OnTriggerEnter2D InjectionObj\ncall GameManagerObject EndDrag InjectionBtn\n";

	/// <summary>
	/// The one-second waits on both sides leave time for the press to take effect before the next
	/// fragment runs.
	/// </summary>
	const string HandPress = "wait 1\ncall GameManagerObject BeginDrag HandBtn\ncall collider1 OnTriggerEnter2D Hand\ncall GameManagerObject EndDrag HandBtn\nwait 1\n";
	/// <summary>
	/// Only begins the cotton drag; the first test ends it itself with EndDrag after the wipes.
	/// </summary>
	const string Cotton = "call GameManagerObject BeginDrag CottonBtn\n";

	/// <summary>
	/// Repeats Wipe count times; a count of 0 gives an empty script.
	/// </summary>
	static string Wipes(int count)
	{
		return string.Concat(System.Linq.Enumerable.Repeat(Wipe, count));
	}

	[Fact]
	public void PressWipeAndInjectionInTimeCompleteTheTreatment()
	{
		// Ten wipes in all, 2 then 8: after two, yellowMedicine shows alpha 0.2, and after ten the
		// Cotton object is gone and Tick2 is on.
		string output = Host.Run(Host.Treatment(1) + HandPress + "show RedMarkLeft\nshow Tick1\nshow Character\nshow CottonBtn\n" + Cotton + Wipes(2) + "show yellowMedicine\n"
			+ Wipes(8) + "show Cotton\nshow Tick2\nshow InjectionBtn\ncall GameManagerObject EndDrag CottonBtn\n"
			+ Injection + "mouse 500 500\nwait 2\ndrag GameManagerObject injectionFillingDrag handle 500 400 2\nshow handle\nwait 0.1\nshow WellDontText\n"
			+ "show RetryInjectionButton\nwait 2.5\nshow NextGamePlay2\nshow HandBtn\ncall GameManagerObject NextButtonClick NextGamePlay2\nwait 0.1\nshow BowlSpoon\n");

		Assert.Contains("Image enabled=True sprite=none alpha=0.5", Host.Shown(output, "RedMarkLeft")[0]);
		Assert.Contains("Image enabled=True", Host.Shown(output, "Tick1")[0]);
		Assert.Contains("sprite=12 (5- Gameplay 2/character_1/left/12)", Host.Shown(output, "Character")[0]);
		Assert.Contains("CottonBtn active=True tag=Untagged", output);
		Assert.Equal(0.2f, Host.Alpha(Host.Shown(output, "yellowMedicine")[0]), 3);
		Assert.Contains("no object Cotton", output);
		Assert.Contains("Image enabled=True", Host.Shown(output, "Tick2")[0]);
		Assert.Contains("InjectionBtn active=True tag=Untagged", output);
		Assert.Contains("[sound] injection", output);
		// Dragging the mouse from y 500 to 400 over 2 s leaves the handle at y -114 and gives a
		// completed job.
		Assert.Contains("position=(-3, -114, 0)", Host.Shown(output, "handle")[0]);
		Assert.Matches("job Completed [3-6]\\.", output);
		Assert.Contains("Image enabled=True", Host.Shown(output, "WellDontText")[0]);
		Assert.Contains("Image enabled=False", Host.Shown(output, "RetryInjectionButton")[0]);
		Assert.Contains("Image enabled=True", Host.Shown(output, "NextGamePlay2")[0]);
		Assert.Contains("position=(-200, -700, 0)", Host.Shown(output, "HandBtn")[0]);
		Assert.Contains("BowlSpoon active=True", output);
	}

	[Fact]
	public void InjectionBarShrinksOverSevenSecondsAndTooSlowOrTooFastAsksForARetry()
	{
		// The injection is followed by a 1 s wait and then 2.5 s, so at 3.5 s the greenBar y scale
		// is 0.5; at 7.1 s it is 0.
		string output = Host.Run(Host.Treatment(1) + HandPress + Cotton + Wipes(10) + Injection + "wait 1\nshow InjectionObj\nwait 2.5\nshow greenBar\nwait 3.6\nshow greenBar\nshow RetryInjectionButton\n"
			+ "call GameManagerObject RetryButtonInjection RetryInjectionButton\nshow RetryInjectionButton\nshow handle\n"
			+ "mouse 500 500\ndrag GameManagerObject injectionFillingDrag handle 500 300 1.6\nshow RetryInjectionButton\n");
		string[] retry = Host.Shown(output, "RetryInjectionButton");

		Assert.Contains("rotation=(0, 0, 110)", Host.Shown(output, "InjectionObj")[0]);
		Assert.Contains("scale=(1, 0.5, 0)", Host.Shown(output, "greenBar")[0]);
		Assert.Contains("scale=(1, 0, 0)", Host.Shown(output, "greenBar")[1]);
		// When the bar empties without a fill, the job fails as too slow and the retry button is
		// enabled.
		Assert.Contains("job Failed Too SLow", output);
		Assert.Contains("Image enabled=True", retry[0]);
		Assert.Contains("Image enabled=False", retry[1]);
		Assert.Contains("position=(-3, -184, 0)", Host.Shown(output, "handle")[0]);
		// After the retry, a 200-unit drag in 1.6 s fails as too fast and enables the retry button
		// again.
		Assert.Matches("job Failed Too Fast [12]\\.", output);
		Assert.Contains("Image enabled=True", retry[2]);
		Assert.DoesNotContain("job Completed", output);
	}

	[Fact]
	public void RestartClearsTheTreatmentStateAndReloadsTheScene()
	{
		// Restarts after three wipes; after the reload a single wipe gives alpha 0.1 rather than
		// 0.4, and Tick1 is off, so both were reset.
		string output = Host.Run(Host.Treatment(1) + HandPress + Cotton + Wipes(3) + "call GameManagerObject RestartButtonClick\nwait 0.1\nshow Tick1\ncall collider1 OnTriggerEnter2D Cotton\nshow yellowMedicine\n");

		Assert.Contains("Image enabled=False", Host.Shown(output, "Tick1")[0]);
		Assert.Equal(0.1f, Host.Alpha(Host.Shown(output, "yellowMedicine")[0]), 3);
	}
}
