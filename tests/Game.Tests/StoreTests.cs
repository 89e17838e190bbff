/*
 * Checks in-app purchases. The editor store sells and restores nothing, so the levels stay locked.
 * Success answers invoked on PluginManager unlock every level and block ads, and both still hold
 * after a reboot on the same data folder.
 */
using System;
using System.IO;
using System.Reflection;
using Start;
using Xunit;

namespace Game.Tests
{
	public class StoreTests
	{
		/// <summary>
		/// Starts at the main menu without a boot wait, so callers run or prepend wait 60 before
		/// it.
		/// </summary>
		const string ToLevelMenu = "press PlayButton\nwait 40\npress ClassicMode\npress VanButton\npress NormalButton\n";

		[Fact]
		public void ShopPricesCancelRefusalAndRestoreLeaveTheLevelsLocked()
		{
			string script = GameRun.StartScript("shop.txt");
			string output = GameRun.Run(script);

			BootTests.InOrder(output,
				"PM: Editor store has the in-apps iap_level_all, iap_no_ads",
				"StoreManager: iap_level_all has no price from the store",
				"gui: Buying iap_level_all Item: iap_level_all [Yes] [No] [Unlock All]",
				"> click No",
				"gui: [Unlock All]",
				"> click Yes",
				"PM: Editor store takes no money: iap_level_all is not bought",
				"gui: Buying iap_level_all Purchuase Failed [OK]",
				"PM: Editor store restores nothing",
				"LevelList: Classic Normal Van: Level1 Unlocked, Level2 Locked, Level3 Locked",
				"LoadLevelCommand: Level2 is locked");
			// The refused purchase must be reported once, and ads must never be blocked.
			Assert.Single(System.Text.RegularExpressions.Regex.Matches(output, "is not bought"));
			Assert.DoesNotContain("blocks all ads", output);
		}

		/// <summary>
		/// The test's own store pays: the plugin manager hears the store's success answer for each
		/// item, as a paying store would give it.
		/// </summary>
		[Fact]
		public void PaidItemsUnlockTheLevelsAndBlockTheAdsAlsoOnTheNextRun()
		{
			string data = GameRun.NewDataFolder();
			StringWriter output = new StringWriter();
			Host host = new Host(output, null, data);
			host.Run(new[] { "wait 60" });
			// OnPurchaseSucesfull is private and static, so it is found by reflection with
			// NonPublic | Static and invoked with a null target, once per item id.
			MethodInfo storeAnswers = typeof(PluginManager).GetMethod("OnPurchaseSucesfull", BindingFlags.NonPublic | BindingFlags.Static);
			storeAnswers.Invoke(null, new object[] { "iap_level_all" });
			storeAnswers.Invoke(null, new object[] { "iap_no_ads" });
			host.Run((ToLevelMenu + "press Level2Button\nwait 60\nquit\n").Split('\n'));

			BootTests.InOrder(output.ToString(),
				"Successfuly purchased all levels! Yay!",
				"RemoteValuesHandler: full version",
				"PM: Editor blocks all ads",
				"LevelList: Classic Normal Van: Level1 Completed, Level2 Completed, Level3 Completed",
				"LevelDataManager: level Level2 loaded");

			// A fresh boot on the same data folder must still block ads and open Level3 without
			// another purchase.
			string next = GameRun.Run("wait 60\n" + ToLevelMenu + "press Level3Button\nwait 60\nquit\n", data: data);
			BootTests.InOrder(next,
				"PM: Plugin manager is ready",
				"PM: Editor blocks all ads",
				"LevelDataManager: level Level3 loaded");
		}
	}
}
