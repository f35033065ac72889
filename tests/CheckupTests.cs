/*
 * Drives the checkup scene with a script of host commands (mouse, call, show, wait) and checks the
 * printed object states. Each tool is dragged by calling the GameManagerObject's BeginDrag and
 * Drag with the tool button, then the matching collider's OnTriggerEnter2D with the tool, then
 * EndDrag.
 */
using Xunit;

public class CheckupTests
{
	/// <summary>
	/// One thermometer drag, with the trigger fired between Drag and EndDrag; the stethoscope,
	/// syrup and pacifier drags below repeat the same four-step order.
	/// </summary>
	const string Thermometer = "call GameManagerObject BeginDrag TemperatureBtn\ncall GameManagerObject Drag TemperatureBtn\n"
		+ "call TemperatueColl OnTriggerEnter2D ThermometerCard\ncall GameManagerObject EndDrag TemperatureBtn\n";

	[Fact]
	public void EachToolSnapsToTheBabyLocksAndUnlocksTheNextUntilTheNextSceneOpens()
	{
		// The waits after each drop (3.5, 5, 0.55 and 0.6 s) let that tool's timed stage finish
		// before its tick and the next tool button are shown.
		string output = Host.Run(Host.Checkup(1) + "mouse 300 400\n" + Thermometer + "show ThermometerCard\nshow TemperatureBtn\nwait 3.5\nshow Baby1\nwait 3.5\n"
			+ "show Tick1\nshow SthethoscopeBtn\nwait 1.5\nshow Baby1\n"
			+ "call GameManagerObject BeginDrag SthethoscopeBtn\ncall GameManagerObject Drag SthethoscopeBtn\ncall SthethColl OnTriggerEnter2D SthethCable\n"
			+ "call GameManagerObject EndDrag SthethoscopeBtn\nshow SthethCable\nwait 5\nshow Tick2\nshow SyrupBtn\n"
			+ "call GameManagerObject BeginDrag SyrupBtn\ncall GameManagerObject Drag SyrupBtn\ncall MouthColl OnTriggerEnter2D Spoon\n"
			+ "call GameManagerObject EndDrag SyrupBtn\nshow Spoon\nwait 0.55\nshow Baby1\nwait 0.6\nshow Tick3\nshow pacifierBtn\n"
			+ "call GameManagerObject BeginDrag pacifierBtn\ncall GameManagerObject Drag pacifierBtn\ncall MouthColl OnTriggerEnter2D Pacifier\n"
			+ "call GameManagerObject EndDrag pacifierBtn\nshow Pacifier\nshow Tick4\nshow NextGamePlay1\ncall GameManagerObject NextButtonClick NextGamePlay1\nwait 0.1\nshow HandBtn\n");
		// Shown gives one object's printed blocks in order, so baby[0], [1] and [2] are Baby1
		// during the thermometer, before the stethoscope and after the spoon.
		string[] baby = Host.Shown(output, "Baby1");

		Assert.Contains("position=(87, 447, 10)", Host.Shown(output, "ThermometerCard")[0]);
		Assert.Contains("TemperatureBtn active=True tag=NotMove", output);
		Assert.Contains("sprite=none", baby[0]);
		Assert.Contains("Tick1 active=True tag=Untagged position=(0, 0, 0) scale=(1, 1, 1) rotation=(0, 0, 0)\n  Image enabled=True", output);
		Assert.Contains("SthethoscopeBtn active=True tag=Untagged", output);
		Assert.DoesNotContain("sprite=none", baby[1]);
		Assert.Contains("[sound] heartBeat", output);
		Assert.Contains("position=(225, -48, 10)", Host.Shown(output, "SthethCable")[0]);
		Assert.Contains("Image enabled=True", Host.Shown(output, "Tick2")[0]);
		Assert.Contains("SyrupBtn active=True tag=Untagged", output);
		Assert.Contains("position=(191, 305, 10)", Host.Shown(output, "Spoon")[0]);
		// Image prints a space right after the sprite name when there is no resource path, so this
		// pins the name to exactly 5.
		Assert.Contains("sprite=5 ", baby[2]);
		Assert.Contains("Image enabled=True", Host.Shown(output, "Tick3")[0]);
		Assert.Contains("pacifierBtn active=True tag=Untagged", output);
		Assert.Contains("position=(94, 264, 10)", Host.Shown(output, "Pacifier")[0]);
		Assert.Contains("Image enabled=True", Host.Shown(output, "Tick4")[0]);
		Assert.Contains("Image enabled=True", Host.Shown(output, "NextGamePlay1")[0]);
		Assert.Contains("HandBtn active=True", output);
	}

	[Fact]
	public void ALockedToolNeitherShowsNorMoves()
	{
		// Dragging the stethoscope before the thermometer is done leaves its cable at the origin
		// with a disabled Image, and EmptyBtn stays disabled too.
		string output = Host.Run(Host.Checkup(1) + "mouse 300 400\ncall GameManagerObject BeginDrag SthethoscopeBtn\ncall GameManagerObject Drag SthethoscopeBtn\nshow SthethCable\nshow EmptyBtn\n");

		Assert.Contains("SthethCable active=True tag=Untagged position=(0, 0, 0)", output);
		Assert.Contains("Image enabled=False", Host.Shown(output, "SthethCable")[0]);
		Assert.Contains("Image enabled=False", Host.Shown(output, "EmptyBtn")[0]);
	}
}
