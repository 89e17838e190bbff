/*
 * Checks remote content: the server config, downloaded resources and levels, their cache, failure
 * reporting, broken configs and device-dependent removal of objects. GameRun.Run's server option
 * points a run at a file server on a folder, and Served writes a data.xml into a fresh folder for
 * it. Runs sharing one data folder show what the cache keeps once no server is given.
 */
using System.Collections.Generic;
using System.IO;
using Start;
using Xunit;

namespace Game.Tests
{
	public class RemoteTests
	{
		[Fact]
		public void TheServersConfigResourcesAndLevelAreUsedAndTheNextBootWithoutItKeepsThemFromTheCache()
		{
			string script = GameRun.StartScript("remote.txt");
			string data = GameRun.NewDataFolder();
			// Only the first run gets a server. The second must boot from the cache, find the
			// config read under an hour ago and request nothing.
			string first = GameRun.Run(script, data: data, server: GameRun.StartPath("served"));
			string second = GameRun.Run(script, data: data);

			BootTests.InOrder(first,
				"FileServer: GET /data.xml",
				"PM: Remote config over editor: delayBetweenAds=5",
				"pref delayBetweenAds = 5",
				"GameManager: Finished in 4.17 s",
				"FileServer: GET /levels/Level1",
				"LevelDataManager: level Level1 loaded with 3 elements",
				"GameManager: Finished in 2.65 s");
			Assert.Contains("PMNewResourceManager: adImage downloaded and cached", first);
			BootTests.InOrder(second,
				"PM: Remote config read 0.00 h ago, not read again before 1 h",
				"PM: Remote config over editor: delayBetweenAds=5",
				"pref delayBetweenAds = 5");
			Assert.Contains("PMNewResourceManager: adImage read from the cache", second);
			Assert.DoesNotContain("FileServer", second);
		}

		/// <summary>
		/// Resources asked for while no server answers: the second is asked for during the first
		/// one's last try, the third while the cache downloads it, and each is answered with its
		/// failure.
		/// </summary>
		[Fact]
		public void EachResourceAskedForIsAnsweredWhenItsDownloadFails()
		{
			StringWriter output = new StringWriter();
			Host host = new Host(output, null, GameRun.NewDataFolder());
			host.Run(new[] { "wait 60" });
			List<string> failed = new List<string>();
			// Failures are collected by tag. The handler is removed at the end because the event
			// is static and would otherwise outlive the test.
			PMNAction<string> onFail = tag => failed.Add(tag);
			PMNewResourceManager.FailToLoadResourceEvent += onFail;
			PMNewResourceManager.AddResourceFromInternet(PMNResourceType.Texture, "first", "http://127.0.0.1:8765/first.png", false);
			PMNewResourceManager.LoadResource("first");
			host.Run(new[] { "wait 1" });
			PMNewResourceManager.AddResourceFromInternet(PMNResourceType.Texture, "second", "http://127.0.0.1:8765/second.png", false);
			PMNewResourceManager.LoadResource("second");
			host.Run(new[] { "wait 10" });
			PMNewResourceManager.AddResourceFromInternet(PMNResourceType.Texture, "third", "http://127.0.0.1:8765/third.png", false);
			// Advances one frame at a time, for at most 200 frames, until the log shows the third
			// URL being downloaded. The LoadResource call below then arrives during that download.
			for (int frame = 0; frame < 200 && !output.ToString().Contains("DOWN URL = http://127.0.0.1:8765/third.png"); frame++)
				host.Run(new[] { "wait 1" });
			PMNewResourceManager.LoadResource("third");
			host.Run(new[] { "wait 10" });
			PMNewResourceManager.FailToLoadResourceEvent -= onFail;

			// Each request must get one failure, in the order asked, including the ones made
			// during a retry or an active download.
			Assert.Equal(new[] { "first", "second", "third" }, failed);
		}

		static string Served(string dataXml)
		{
			string folder = GameRun.NewDataFolder();
			File.WriteAllText(Path.Combine(folder, "data.xml"), dataXml);
			return folder;
		}

		[Fact]
		public void ABrokenRemoteConfigLeavesTheLastGoodOneInForce()
		{
			string boot = "wait 60\nprefs\nquit\n";
			string data = GameRun.NewDataFolder();
			// The first run saves a good config with delay 7 and an update interval of 0 hours, so
			// the second run fetches again instead of using the cache. It then gets truncated XML,
			// which must leave delay 7 in force.
			GameRun.Run(boot, data: data, server: Served("<rootnode><editor><delayBetweenAds type=\"float\">7</delayBetweenAds><xmlUpdateIntervalHours type=\"float\">0</xmlUpdateIntervalHours></editor></rootnode>"));
			string output = GameRun.Run(boot, data: data, server: Served("<rootnode><editor><delayBetweenAds"));

			BootTests.InOrder(output,
				"FileServer: GET /data.xml",
				"PM: Remote config is broken, the last good one stays",
				"pref delayBetweenAds = 7");
		}

		[Fact]
		public void ALowDeviceLosesTheObjectsMarkedForBetterOnes()
		{
			// The same level script runs on two devices. Only the slow one may log removals, and
			// the fast one must log none.
			string script = "wait 60\npress PlayButton\nwait 40\npress ClassicMode\npress VanButton\npress NormalButton\npress Level1Button\nwait 60\naxis Throttle 1\nwait 240\npress NextButton\nwait 60\nquit\n";
			string low = GameRun.Run(script, device: "iPhone3G");
			string high = GameRun.Run(script, device: "iPhone5S");

			BootTests.InOrder(low,
				"DevicePerformance: iPhone3G is Slow",
				"ChangeQualitySettings: quality Fastest on a Slow device",
				"DestroyOnSpecifiedDevices: Clouds removed on a Slow device",
				"NestedLevelElement: Trees removed, it needs a Medium device");
			Assert.Contains("ChangeQualitySettings: quality Beautiful on a Fast device", high);
			Assert.DoesNotContain("removed", high);
		}
	}
}
