/*
 * Calls the ad, game-services and notification scripts directly and compares their printed lines.
 * The last two tests build LocalNotification and GooglePlayCenterWrapper objects in code and run
 * them with Host.Execute instead of a scene script.
 */
using UnityEngine;
using Xunit;

public class ServiceTests
{
	[Fact]
	public void AdsControllerShowsEachMomentAtItsPlacementAndTheRewardedVideoCompletes()
	{
		string output = Host.Run(Host.MainMenu + "call AdsController MAIN_MENU\ncall AdsController LOADING_1\ncall AdsController LOADING_2\n"
			+ "call AdsController ON_PAUSE\ncall AdsController ON_SUCCESS\ncall AdsController ON_FAIL\ncall AdsController REWARDED_VIDEO\ncall AdsController ON_EXIT\n");
		// The first placement 0 line is printed before these calls, so adding 12 skips that text
		// and its newline, and calls begins with MAIN_MENU's own line.
		string calls = output.Substring(output.IndexOf("placement 0") + 12);

		// The eight calls give placements 0 to 7 in call order; only REWARDED_VIDEO is a rewarded
		// video, followed by its completion line.
		Assert.Equal("[ConsoliAds] interstitial, placement 0\n[ConsoliAds] interstitial, placement 1\n[ConsoliAds] interstitial, placement 2\n"
			+ "[ConsoliAds] interstitial, placement 3\n[ConsoliAds] interstitial, placement 4\n[ConsoliAds] interstitial, placement 5\n"
			+ "[ConsoliAds] rewarded video, placement 6\nRewarded Video Ad Shown...User shall be reawarded Here.\n[ConsoliAds] interstitial, placement 7\n", calls);
	}

	[Fact]
	public void ExampleScriptReachesEachAdAndPageOfTheService()
	{
		string output = Host.Run(Host.MainMenu + "call Example showBanner\ncall Example hideBanner\ncall Example showExitAd\ncall Example showRewardedVideo\n"
			+ "call Example showPauseAd\ncall Example showGamePlayAd\ncall Example showMainMenu\ncall Example logEvent\ncall Example sendFeedbackEmail\ncall Example rateApp\n");
		// Starting at the first Example log keeps the scene's earlier output out of the
		// comparison; every Example call maps to one or two lines, in order.
		string calls = output.Substring(output.IndexOf("Showing Banner."));

		Assert.Equal("Showing Banner.\n[ConsoliGSSUtills] banner shown\nHiding Banner.\n[ConsoliGSSUtills] banner hidden\n[ConsoliGSSUtills] exit ad\n"
			+ "[ConsoliGSSUtills] screen logged: showExitAd\n[ConsoliAds] rewarded video, placement 0\nRewarded Video Ad Shown...User shall be reawarded Here.\n"
			+ "[ConsoliAds] interstitial, placement 3\n[ConsoliAds] interstitial, placement 2\n[ConsoliAds] interstitial, placement 1\n"
			+ "[ConsoliGSSUtills] screen logged: testScene\n[ConsoliGSSUtills] feedback e-mail\n[ConsoliGSSUtills] rate app page\n", calls);
	}

	[Fact]
	public void PurchaseIsAnsweredUnpaid()
	{
		string output = Host.Run(Host.MainMenu + "call Example purchaseIAppItem\n");

		// The purchase ends with the cancel line for the item's SKU and never with a success.
		Assert.EndsWith("Purchase Cancelled with SKU::com.gss.head.shooter.american.city.sniper.coin_pack1\n", output);
		Assert.DoesNotContain("Purchase Success", output);
	}

	[Fact]
	public void AchievementsSignInFirstThenShowAndScoresGiveTheBestOfTheBoard()
	{
		// The first showAcievements signs in, and the second lists the unlocked achievement.
		// Scores 10, 30 and 20 give 30, the best rather than the last.
		string output = Host.Run(Host.MainMenu + "call Example showAcievements\ncall GooglePlayCenterWrapper unlockAchievement first_checkup\n"
			+ "call Example showAcievements\ncall GooglePlayCenterWrapper SubmitScore babies 10\ncall GooglePlayCenterWrapper SubmitScore babies 30\n"
			+ "call GooglePlayCenterWrapper SubmitScore babies 20\ncall GooglePlayCenterWrapper GetHighScore babies\ncall Example showLeaderboard\n");

		Assert.Contains("HandlerName init with value GooglePlayCenterWrapper", output);
		Assert.Contains("[GoogleGameCenter] signed in as LocalPlayer\n *** Unity :  Google Sign-In Successfull\nGoogle Game Center SIgned in Success Client.\n", output);
		Assert.Contains("Show Achievements...\n[GoogleGameCenter] achievements unlocked: first_checkup\n", output);
		Assert.Contains(" *** Unity : ScoreString  LocalPlayer*30\nLocalPlayer*30\n", output);
		Assert.EndsWith("[GoogleGameCenter] leaderboard babies: LocalPlayer 30\n", output);
	}

	[Fact]
	public void MainMenuSchedulesTheDailyNotification()
	{
		string output = Host.Run(Host.MainMenu);

		// 86400000 ms is one day, both for the first delay and for the repeat.
		Assert.Contains("[notification] #1 \"Baby Checkup\": \"Your babies are waiting for their check-up!\" in 86400000 ms, every 86400000 ms, colour 16729156", output);
	}

	[Fact]
	public void NotificationInDebugModeComesAfterTwoMinutesAndNoneWithoutText()
	{
		// Two components are made by hand, and the 0.02 s wait lets them start. Debug mode
		// replaces the text and uses 120000 ms, two minutes; the one with empty text prints
		// nothing, so a single notification line appears.
		LocalNotification debug = new GameObject("LocalNotification").AddComponent<LocalNotification>();
		debug.EnableLocalNotification = true;
		debug.isDebugOn = true;
		debug.NotificationText = "Come back";
		LocalNotification empty = new GameObject("LocalNotification").AddComponent<LocalNotification>();
		empty.EnableLocalNotification = true;
		empty.NotificationText = "";
		string output = Host.Execute("wait 0.02");

		Assert.Single(System.Text.RegularExpressions.Regex.Matches(output, "notification\\]"));
		Assert.Contains("[notification] #1 \"Baby Checkup\": \"TEST NOTIFICATION. DEBUG MODE IS ON.\" in 120000 ms, every 120000 ms, colour 16729156", output);
	}

	[Fact]
	public void SignInCallbackReachesTheWrapperUnderItsOwnName()
	{
		// The wrapper sits on an object named GameServices, and a sign-in call on that object
		// still reaches it.
		new GameObject("GameServices").AddComponent<GooglePlayCenterWrapper>();
		Host.Execute("wait 0.02");

		Assert.Contains("Google Sign-In Successfull", Host.Execute("call GameServices beginSignIn"));
	}
}
