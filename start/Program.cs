// dotnet run --project start -- [--platform NAME] [--store NAME] [--server DIR] [--device NAME] [--language NAME] [--data DIR] SCRIPT
using System;
using System.IO;

namespace Start
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			// Left null, platform and data keep the engine's defaults, since Host only sets them
			// when they are given.
			string platform = null, data = null, script = null;
			for (int i = 0; i < args.Length; i++)
			{
				// An option takes the next word only if one follows; otherwise, like any unknown
				// word, it becomes the script path, the last such word winning. Enum names match
				// in any case.
				if (args[i] == "--platform" && i + 1 < args.Length) platform = args[++i];
				else if (args[i] == "--data" && i + 1 < args.Length) data = args[++i];
				else if (args[i] == "--device" && i + 1 < args.Length) UnityEngine.iPhone.generation = (UnityEngine.iPhoneGeneration)Enum.Parse(typeof(UnityEngine.iPhoneGeneration), args[++i], true);
				else if (args[i] == "--language" && i + 1 < args.Length) UnityEngine.Application.systemLanguage = (UnityEngine.SystemLanguage)Enum.Parse(typeof(UnityEngine.SystemLanguage), args[++i], true);
				else if (args[i] == "--server" && i + 1 < args.Length) FileServer.Start(args[++i], Scenes.ServerPort);
				else if (args[i] == "--store" && i + 1 < args.Length) Scenes.StoreType = (Config.StoreType)Enum.Parse(typeof(Config.StoreType), args[++i], true);
				else script = args[i];
			}
			if (script == null)
			{
				Console.Error.WriteLine("usage: Start [--platform NAME] [--store NAME] [--server DIR] [--device NAME] [--language NAME] [--data DIR] SCRIPT");
				return 2;
			}
			// The options must be set before this, because Host loads the Init scene at once, and
			// that scene reads Scenes.StoreType.
			Host host = new Host(Console.Out, platform, data);
			host.Run(File.ReadAllLines(script));
			return 0;
		}
	}
}
