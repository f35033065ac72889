/*
 * Starts the host as its own dotnet process, writes a whole command script to its standard input
 * and returns everything it printed. The step builders chain, each extending the previous script,
 * so a test reaches a later screen by replaying every earlier step. Tests are not run in parallel:
 * Execute swaps the global Console.Out.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the host afresh, feeds it the player's commands and gives back what it printed.</summary>
static class Host
{
	public const string MainMenu = "wait 4\n";
	public const string LevelSelection = MainMenu + "wait 2\ncall MainMenu playButtonClick\nwait 6.1\n";

	public static string Weighing(int baby)
	{
		return LevelSelection + "call Selection LevelSelect " + baby + "\nwait 3.6\n";
	}

	/// <summary>
	/// Each builder adds one step to the script before it, so Checkup(2) also runs Weighing(2) and
	/// LevelSelection.
	/// </summary>
	public static string Checkup(int baby)
	{
		return Weighing(baby) + "call GameManager NextButtonClick NextWeightScreen\nwait 0.1\n";
	}

	public static string Treatment(int baby)
	{
		return Checkup(baby) + "call GameManagerObject NextButtonClick NextGamePlay1\nwait 0.1\n";
	}

	public static string Feeding(int baby)
	{
		return Treatment(baby) + "call GameManagerObject NextButtonClick NextGamePlay2\nwait 0.1\n";
	}

	public static string Run(string commands)
	{
		ProcessStartInfo start = new ProcessStartInfo("dotnet", "\"" + Path.Combine(AppContext.BaseDirectory, "Example.dll") + "\"");
		start.RedirectStandardInput = true;
		start.RedirectStandardOutput = true;
		using (Process host = Process.Start(start))
		{
			host.StandardInput.Write(commands);
			// The host reads until end of input, so without this close it never exits and
			// ReadToEnd blocks.
			host.StandardInput.Close();
			string output = host.StandardOutput.ReadToEnd();
			host.WaitForExit();
			return output;
		}
	}

	/// <summary>Runs one host command in this process, on the objects a test made, and gives back what it printed.</summary>
	public static string Execute(string line)
	{
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try
		{
			Program.Execute(line);
		}
		finally
		{
			// Restores the console in finally, even if the command throws.
			Console.SetOut(console);
		}
		return output.ToString();
	}

	/// <summary>The blocks that `show NAME` printed, in order.</summary>
	public static string[] Shown(string output, string name)
	{
		// Matches a block's header line plus each following line indented by two spaces, which is
		// how Show prints components.
		return Regex.Matches(output, "^" + Regex.Escape(name) + " active=.*(\n  .*)*", RegexOptions.Multiline).Select(m => m.Value).ToArray();
	}

	public static float Alpha(string block)
	{
		// Reads the first alpha in the block.
		return float.Parse(Regex.Match(block, "alpha=([-0-9.]+)").Groups[1].Value, System.Globalization.CultureInfo.InvariantCulture);
	}
}
