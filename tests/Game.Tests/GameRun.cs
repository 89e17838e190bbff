using System;
using System.Diagnostics;
using System.IO;

namespace Game.Tests
{
	/// <summary>
	/// Runs the host program on a script in a process of its own, as the README's start command
	/// does, with a fresh save folder unless one is given, and returns what it printed.
	/// </summary>
	public static class GameRun
	{
		public static string NewDataFolder()
		{
			string folder = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			return folder;
		}

		/// <summary>A script of start/, as the README runs it.</summary>
		public static string StartScript(string name)
		{
			return File.ReadAllText(StartPath(name));
		}

		/// <summary>A file or folder of start/.</summary>
		public static string StartPath(string name)
		{
			return Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "..", "..", "..", "..", "..", "start", name));
		}

		public static string Run(string script, string platform = null, string data = null, string store = null, string server = null, string device = null, string language = null)
		{
			data = data ?? NewDataFolder();
			string scriptFile = Path.Combine(data, "script.txt");
			File.WriteAllText(scriptFile, script);
			ProcessStartInfo start = new ProcessStartInfo("dotnet")
			{
				RedirectStandardOutput = true,
				RedirectStandardError = true,
				UseShellExecute = false,
			};
			start.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "Start.dll"));
			if (platform != null)
			{
				start.ArgumentList.Add("--platform");
				start.ArgumentList.Add(platform);
			}
			foreach (string[] option in new[] { new[] { "--store", store }, new[] { "--server", server }, new[] { "--device", device }, new[] { "--language", language } })
			{
				if (option[1] == null)
					continue;
				start.ArgumentList.Add(option[0]);
				start.ArgumentList.Add(option[1]);
			}
			start.ArgumentList.Add("--data");
			start.ArgumentList.Add(data);
			start.ArgumentList.Add(scriptFile);
			using (Process process = Process.Start(start))
			{
				string output = process.StandardOutput.ReadToEnd();
				string errors = process.StandardError.ReadToEnd();
				process.WaitForExit();
				return output + errors;
			}
		}
	}
}
