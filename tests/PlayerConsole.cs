using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

// Runs the player console as a user would: the commands go in on standard input, one a line,
// and what it prints comes back. Each run starts in its own working directory unless one is
// given, so PlayerPrefs.txt lasts only as long as the test wants it to.
static class PlayerConsole
{
	public static string NewDirectory()
	{
		string dir = Path.Combine(Path.GetTempPath(), "player-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(dir);
		return dir;
	}

	public static string Run(string commands, string directory = null, IDictionary<string, string> environment = null)
	{
		ProcessStartInfo start = new ProcessStartInfo("dotnet", "\"" + Path.Combine(AppContext.BaseDirectory, "Player.dll") + "\"")
		{
			RedirectStandardInput = true,
			RedirectStandardOutput = true,
			WorkingDirectory = directory ?? NewDirectory(),
		};
		start.Environment.Remove("WWW_HOST");
		if (environment != null)
			foreach (KeyValuePair<string, string> pair in environment)
				start.Environment[pair.Key] = pair.Value;
		using (Process player = Process.Start(start))
		{
			player.StandardInput.Write(commands.Replace("\r", ""));
			player.StandardInput.Close();
			string output = player.StandardOutput.ReadToEnd();
			player.WaitForExit();
			return output;
		}
	}
}
