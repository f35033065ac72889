// Plain stand-in for the Java class com.sdk.unity.google.gamecenter.GoogleGameCenter (Google Play
// game services and sign-in): it signs the local player in, keeps unlocked achievements and the
// best score per board, and calls the game back as UnitySendMessage does.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace com.sdk.unity.google.gamecenter
{
	public class GoogleGameCenter
	{
		const string PlayerName = "LocalPlayer";
		static readonly GoogleGameCenter single = new GoogleGameCenter();
		string handler;
		bool signedIn;
		string scores = "";
		readonly List<string> achievements = new List<string>();
		readonly Dictionary<string, int> best = new Dictionary<string, int>();

		public static GoogleGameCenter instance() { return single; }

		public void SetCallbackHandlerName(string name) { handler = name; }

		public bool isSignedIn() { return signedIn; }

		public void beginSignIn()
		{
			signedIn = true;
			Debug.Log("[GoogleGameCenter] signed in as " + PlayerName);
			Callback("onSignInSucceededEventListener");
		}

		public void ShowAchievements()
		{
			Debug.Log("[GoogleGameCenter] achievements unlocked: " + string.Join(", ", achievements));
		}

		public void ShowScore(string leaderboardId)
		{
			foreach (KeyValuePair<string, int> board in best.Where(b => leaderboardId == "" || b.Key == leaderboardId))
				Debug.Log("[GoogleGameCenter] leaderboard " + board.Key + ": " + PlayerName + " " + board.Value);
		}

		public void UnlockAchievement(string achievementId)
		{
			if (!achievements.Contains(achievementId)) achievements.Add(achievementId);
		}

		public void SubmitScore(string leaderboardId, int score)
		{
			int old;
			if (!best.TryGetValue(leaderboardId, out old) || score > old) best[leaderboardId] = score;
		}

		public void getHighScorewithPlayerName(string leaderboardId)
		{
			scores = string.Join("|", best.Where(b => b.Key == leaderboardId).Select(b => PlayerName + "*" + b.Value));
			Callback("onGetScoreSucceededEventListener");
		}

		public string getScores() { return scores; }

		void Callback(string method)
		{
			GameObject.Find(handler).SendMessage(method);
		}
	}
}
