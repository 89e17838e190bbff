/*
 * Checks the iPhone features: notifications on pause, recording, thumbnail and replay, and the
 * ghost of a saved run, plus the weekday quote scheduler called directly. The two runs are tied by
 * the van's position: the position the first run prints is read back and must be where the second
 * run's ghost car plays.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Start;
using UnityEngine.iOS;
using Xunit;

namespace Game.Tests
{
	public class ReplayTests
	{
		[Fact]
		public void NotificationsRecordingThumbnailReplayAndTheGhostOfTheFirstRunOnIphone()
		{
			string script = GameRun.StartScript("replay.txt");
			string data = GameRun.NewDataFolder();
			string first = GameRun.Run(script, "IPhonePlayer", data);
			string second = GameRun.Run(script, "IPhonePlayer", data);

			BootTests.InOrder(first,
				"> pause",
				"NotificationServices: scheduled \"Your vehicles are waiting! Come back and finish the mission!\"",
				"NotificationWithQuotes: quotes on Monday, Wednesday, Friday at 18:30",
				"> resume",
				"NotificationServices: cancelled \"Your vehicles are waiting! Come back and finish the mission!\"",
				"Ghost: no saved run of Level1",
				"Everyplay: recording started",
				"Ghost: recorded",
				"Everyplay: recording stopped",
				"Everyplay: thumbnail 256x192 saved to everyplay_thumbnail.png",
				"LoadVideoReplayThumbnail: thumbnail everyplay_thumbnail.png 256x192 shown",
				"Everyplay: replay of the last recording played",
				"Everyplay: sharing of the last recording shown");
			// Group 1 is the bracketed position after the vehicle label in the first match, such
			// as (1.0, 0.0, 2.0). The NotEqual below makes sure the van had left the start.
			string carThen = Regex.Match(first, @"vehicle: Van at (\([^)]*\))").Groups[1].Value;
			BootTests.InOrder(second,
				"Ghost: replaying",
				"ghost: GhostCar at " + carThen + " (play)");
			Assert.NotEqual("(0.0, 0.0, 0.0)", carThen);
		}

		[Fact]
		public void QuotesAreScheduledOnTheNamedWeekdaysAtTheTimeWithinTheComingWeek()
		{
			Host host = new Host(new StringWriter(), null, GameRun.NewDataFolder());
			host.Run(new[] { "wait 2" });
			// Drops what the boot scheduled, so only the call below is counted.
			NotificationServices.Scheduled.Clear();
			DateTime now = DateTime.Now;

			// From "MON-XYZ-SUN" only Monday and Sunday are expected, with XYZ adding none. Each
			// is at 06:15 within the next seven days, and the two have different texts.
			NotificationWithQuotes.SetLocalNotifWithDifferentText("MON-XYZ-SUN", 6, 15);

			Assert.Equal(new[] { DayOfWeek.Monday, DayOfWeek.Sunday }, NotificationServices.Scheduled.Select(n => n.fireDate.DayOfWeek).ToArray());
			foreach (LocalNotification notification in NotificationServices.Scheduled)
			{
				Assert.Equal(new TimeSpan(6, 15, 0), notification.fireDate.TimeOfDay);
				Assert.True(notification.fireDate > now && notification.fireDate <= now.AddDays(7));
			}
			Assert.NotEqual(NotificationServices.Scheduled[0].alertBody, NotificationServices.Scheduled[1].alertBody);
		}
	}
}
