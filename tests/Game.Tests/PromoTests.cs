/*
 * Checks the promotional flows: the VIP e-mail club, editor popups, the in-house prompt, bubble
 * ads, the more-games list and the prompt's show rules. Script runs sharing a data folder show
 * what the second boot remembers. Prompt builds a ValvitixPromptXmlValue from generated XML, so
 * CanShow and PromptDisplayed can be called directly once a Host exists.
 */
using System.IO;
using System.Xml;
using Start;
using Xunit;

namespace Game.Tests
{
	public class PromoTests
	{
		[Fact]
		public void VipMailHousePromptBubblesAndPropellerOnTheEditorAndWhatHoldsOnTheNextRun()
		{
			string script = GameRun.StartScript("promo.txt");
			string data = GameRun.NewDataFolder();
			// Same script and data folder twice. The second run must not send the e-mail or show
			// the editor popups again, and the house prompt still reports it is not shown.
			string first = GameRun.Run(script, data: data);
			string second = GameRun.Run(script, data: data);

			BootTests.InOrder(first,
				"VipClub: '' is no e-mail, the keyboard opens again",
				"VipClub: not sent: no correct e-mail entered",
				"VipServer: e-mail received: vip@example.com",
				"EditorPopupWithIcon: Example Trucks [OK, No]",
				"> click OK",
				"PM: Editor shows app com.example.trucks in store",
				"EditorPopupWithIcon: Example Planes [OK, Cancel]",
				"> click Cancel",
				"NewValvitixPrompt: remind later",
				"NewValvitixPrompt: house not shown",
				"BubbleAd: Bubble2 shows cb",
				"BubbleAd: Bubble2 (cb) touched",
				"BubblesManager: bubbles hidden",
				"Propeller: launched with the match result score=3",
				"PropellerSDKProvider: Propeller closed");
			Assert.DoesNotContain("VipServer: e-mail received", second);
			Assert.DoesNotContain("EditorPopupWithIcon: Example", second);
			Assert.Contains("NewValvitixPrompt: house not shown", second);
		}

		[Fact]
		public void TheVipClubClosesAfterThreeWrongEMails()
		{
			// The empty and the two malformed addresses use up the three tries, so the club closes
			// and the valid fourth address finds no keyboard open.
			string output = GameRun.Run("wait 120\ntype\ntype vip\ntype vip@example\ntype vip@example.com\nquit\n");

			BootTests.InOrder(output,
				"VipClub: '' is no e-mail, the keyboard opens again",
				"VipClub: 'vip' is no e-mail, the keyboard opens again",
				"VipClub: 'vip@example' is no e-mail, the third wrong try",
				"IncentLandManager: IncentLander closed",
				"> type vip@example.com",
				"host: no keyboard open");
		}

		/// <summary>
		/// Builds a house element whose carousel has one prompt per comma-separated app id, so
		/// "a,b" gives two prompts. The bool is lower-cased to the XML form before the element is
		/// parsed.
		/// </summary>
		static ValvitixPromptXmlValue Prompt(float interval, int displayCount, bool showAfterChange, string apps)
		{
			XmlDocument doc = new XmlDocument();
			string carousel = "";
			foreach (string app in apps.Split(','))
				carousel += "<prompt><appid>" + app + "</appid><title>T</title><text>X</text><type>TEXT_ONLY_TWO_BUTTONS</type><buttonType>NAP_DIALOG_OKNO</buttonType></prompt>";
			doc.LoadXml("<house><enabled>true</enabled><interval>" + interval + "</interval><showAfterChange>" + showAfterChange.ToString().ToLower()
				+ "</showAfterChange><displayCount>" + displayCount + "</displayCount><carousel>" + carousel + "</carousel></house>");
			ValvitixPromptXmlValue prompt = new ValvitixPromptXmlValue();
			prompt.Parse(doc.DocumentElement);
			return prompt;
		}

		[Fact]
		public void APromptWaitsItsIntervalUnlessNowStopsAfterItsRoundsAndStartsOverWhenItsConfigChanges()
		{
			new Host(new StringWriter(), null, GameRun.NewDataFolder());

			// With interval 1 and displayCount 2, one showing makes it wait its interval unless
			// forced with true. After the second showing, even a forced call is refused.
			ValvitixPromptXmlValue prompt = Prompt(1, 2, true, "a");
			Assert.True(prompt.CanShow(false));
			prompt.PromptDisplayed();
			Assert.False(prompt.CanShow(false));
			Assert.True(prompt.CanShow(true));
			prompt.PromptDisplayed();
			Assert.False(prompt.CanShow(true));

			// A new object with the same config is still refused after the two showings above.
			// Adding app b changes the config, and with showAfterChange true it may show again.
			Assert.False(Prompt(1, 2, true, "a").CanShow(true));
			Assert.True(Prompt(1, 2, true, "a,b").CanShow(true));
		}

		[Fact]
		public void TheInHouseMoreGamesListHidesTheInstalledApp()
		{
			StringWriter output = new StringWriter();
			Host host = new Host(output, null, GameRun.NewDataFolder());
			host.Run(new[] { "wait 60" });
			PluginManager.ShowMoreGames();
			host.Run(new[] { "wait 3" });
			PluginManager.ShowMoreGames();
			// The screen dump lists offered apps in brackets, so the asserts can tell the
			// installed app left out from one still offered.
			host.Run(new[] { "wait 2", "screen", "click Example Parking", "click Close more games", "wait 1", "quit" });

			string text = output.ToString();
			BootTests.InOrder(text,
				"PM: more games inhouse games are shown",
				"MoreGamesUI: Example Helicopter hidden, installed",
				"[Example Parking]",
				"PM: Editor shows app com.example.parking in store",
				"PM: EndOfMoreGames OnAdHide()");
			Assert.DoesNotContain("[Example Helicopter]", text);
			Assert.Contains("[Example Taxi]", text);
		}
	}
}
