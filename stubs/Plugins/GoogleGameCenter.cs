// Stand-in for the Java side of the Google Play Games sign-in plug-in, which the game reaches
// through AndroidJavaClass. The sign-in service can't be had here: sign-in always succeeds and each
// call is kept for the caller to see.
using System.Collections.Generic;
using UnityEngine;

namespace com.sdk.unity.google.gamecenter
{
	public class GoogleGameCenter
	{
		static GoogleGameCenter single;
		/// <summary>The calls received, in order, with their arguments.</summary>
		public readonly List<string> calls = new List<string>();
		string handlerName;
		bool signedIn;

		public static GoogleGameCenter instance() => single ??= new GoogleGameCenter();

		public void SetCallbackHandlerName(string name)
		{
			handlerName = name;
			calls.Add("SetCallbackHandlerName " + name);
		}

		public bool isSignedIn() => signedIn;

		/// <summary>Signs in and tells the handler object, as the Java side's UnitySendMessage does.</summary>
		public void beginSignIn()
		{
			calls.Add("beginSignIn");
			signedIn = true;
			var handler = GameObject.Find(handlerName);
			if (handler)
				handler.SendMessage("onSignInSucceededEventListener");
		}

		public void ShowAchievements() => calls.Add("ShowAchievements");
		public void ShowScore(string leaderboardId) => calls.Add("ShowScore " + leaderboardId);
		public void UnlockAchievement(string achievementId) => calls.Add("UnlockAchievement " + achievementId);
		public void SubmitScore(string leaderboardId, int score) => calls.Add("SubmitScore " + leaderboardId + " " + score);
	}
}
