/*
 * Bridges Unity code to a Java game-services object on Android. Start records this GameObject's
 * name, creates the Java singleton through its static "instance" method and registers that name
 * with it as the callback handler. The public instance listener methods log and raise static C#
 * events that other scripts subscribe to. The static calls forward to the Java object only when
 * running on Android, except isSignedIn and SetCallbackHandler, which call it unconditionally and
 * so need Instance to have run on Android first. High scores take two steps: GetHighScore asks
 * Java to fetch them, and the later score listener reads the result string, parses it into
 * topScoreInfo and raises HighScoreGetwithPlayerNameSuccess.
 */
using UnityEngine;
using System;

public class GooglePlayCenterWrapper : MonoBehaviour
{
	
	/// <summary>
	/// Start overwrites this with the GameObject's name, so the handler name sent to Java is
	/// whatever the object is called in the scene.
	/// </summary>
	public static string callbackName = "GooglePlayCenterWrapper";
	/// <summary>
	/// Holds one name/score pair. It is only created in Start, so the score listener must not run
	/// before Start.
	/// </summary>
	public static TopScore topScoreInfo;
	
	public class TopScore
	{
		public string name;
		public int score;
		public TopScore()
		{
		}
	}
	
	// Android specific
	public static AndroidJavaObject googlePlayObject;
	public static AndroidJavaClass googlePlayClass;
	
	public static event Action onSignInSucceededEvent;
	public static event Action onSignInFailedEvent;
	public static event Action hasSignInErrorEvent;
	public static event Action HighScoreGetwithPlayerNameSuccess;
	
	// iOS specific
	private static bool isIOSSignedIn = false;

	void Start()
	{
		// This must come before Instance, because Instance passes callbackName to Java.
		callbackName = transform.name;
		Instance();
		Debug.Log ("HandlerName init with value " + callbackName);
		topScoreInfo = new TopScore();
	}
	
	/**
     * Instance to execute 
     * */
	public static void Instance()
	{
		if (Application.platform == RuntimePlatform.Android)
		{
			googlePlayClass = new AndroidJavaClass("com.sdk.unity.google.gamecenter.GoogleGameCenter");
			// googlePlayObject is only assigned here, on Android; on other platforms it stays
			// unassigned.
			googlePlayObject = googlePlayClass.CallStatic<AndroidJavaObject>("instance");
			SetCallbackHandler(callbackName);
		}
		Debug.Log("*** Unity : GooglePlayCenter Initializing () ");
	}
	
	public static void SetCallbackHandler(string handlerName){
		Debug.Log ("Caling Java fuction to set HandlerName with " + handlerName);
		googlePlayObject.Call("SetCallbackHandlerName",handlerName);
    }

    public void onGetScoreSucceededEventListener()
	{
        Debug.Log(" *** Unity :  getHighScorewithPlayerNameSuccess Called");
		string scoreMessage = googlePlayObject.Call<string>("getScores");
		Debug.Log(" *** Unity : ScoreString  " +scoreMessage);
		
		// The string is split on '|' into entries, and each entry is split on '*'. The first field
		// becomes the name and every later field is parsed as the score. For example,
		// "Ann*120|Bob*95" ends with name "Bob" and score 95, because every entry writes into the
		// same topScoreInfo. An entry with no '*' changes only the name, and a non-numeric score
		// field makes Convert.ToInt32 throw.
		string[] scoreMessageSplitArry = scoreMessage.Split(new char[]{'|'});
		foreach(string strVal in scoreMessageSplitArry) {
			Debug.Log (strVal);
			string[] scoreValue = strVal.Split(new char[]{'*'});
			for (int i =0;i < scoreValue.Length; i ++) {
				if(i==0)
				{
					topScoreInfo.name = scoreValue[i];
				}else
				{
					topScoreInfo.score = Convert.ToInt32(scoreValue[i]);
				}
			}
		}
		// The null check skips raising the event when there are no subscribers.
		if( HighScoreGetwithPlayerNameSuccess != null ){
			HighScoreGetwithPlayerNameSuccess();
		}
    }
    
    public void onSignInSucceededEventListener()
	{	
        Debug.Log(" *** Unity :  Google Sign-In Successfull");
	    if( onSignInSucceededEvent != null ){
			onSignInSucceededEvent();
		}
    }
    
    public void onSignInFailedEventListener()
	{	
        Debug.Log(" *** Unity :  Google Sign-In Failed");
		if( onSignInFailedEvent != null ){
			onSignInFailedEvent();
		}
    }

    public void hasSignInErrorEventListener()
	{	
        Debug.Log(" *** Unity :  Has Sign In Failed Event Listener");
		if( hasSignInErrorEvent != null ){
			hasSignInErrorEvent();
		}
    }

	public static bool isSignedIn()
    {
      	return googlePlayObject.Call<bool>("isSignedIn");
    }

	public static void beginSignIn()
	{
		// Sign-in starts only on Android, only over a local-area connection (not mobile data), and
		// only when not already signed in. isSignedIn is checked last, so the Java call is never
		// made on other platforms.
		if( Application.platform == RuntimePlatform.Android && Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork && !isSignedIn())
		{
			googlePlayObject.Call("beginSignIn");
			Debug.Log( "####### Begin Sign-In" );
		}
	}
	
	public static void showAcievements(){
		Debug.Log ("Show Achievements...");
		// When the user is not signed in, this starts sign-in instead of opening achievements, so
		// it has to be called again once sign-in finishes.
		if (Application.platform == RuntimePlatform.Android && !isSignedIn ()) {
			googlePlayObject.Call ("beginSignIn");		
			Debug.Log ("####### Begin Sign-In");
		}else if (Application.platform == RuntimePlatform.Android) {
			googlePlayObject.Call ("ShowAchievements");
		}
	}
	
	public static void showLeaderboard(string leaderboardId)
	{
		if( Application.platform == RuntimePlatform.Android)
		{
			googlePlayObject.Call("ShowScore",leaderboardId);
		}
	}

	public static void unlockAchievement(string achievementId)
	{
		if( Application.platform == RuntimePlatform.Android)
		{
			googlePlayObject.Call("UnlockAchievement", achievementId);
		}
	}
	
	public static void SubmitScore(string leaderBoardId, int score)
	{
        if ( Application.platform == RuntimePlatform.Android)
		{	
	        googlePlayObject.Call("SubmitScore",leaderBoardId,score);
		}
    }
    
	public static void GetHighScore(string leaderBoardId)
	{
		Debug.Log("HandlerName " + callbackName);
		if ( Application.platform == RuntimePlatform.Android)
		{	
			// This only requests the scores; the data arrives later through
			// onGetScoreSucceededEventListener.
			googlePlayObject.Call("getHighScorewithPlayerName", leaderBoardId);
		}
	}
	
	// iOS functions

	public static void onSignInSucceededEventListeneriOS(bool isSignedIn)
	{	
        // The iOS side reports the sign-in outcome as a flag. It is stored, and then either the
        // success or the failure event is raised, so subscribers use the same events on both
        // platforms.
        Debug.Log(" *** Unity :  onSignInSucceededEventListeneriOS...."+"isSignedIn..."+isSignedIn);
		isIOSSignedIn = isSignedIn;
	    if(isSignedIn)
		{
			if( onSignInSucceededEvent != null ){
				onSignInSucceededEvent();
			}
		}
		else
		{
			if( onSignInFailedEvent != null ){
				onSignInFailedEvent();
			}
		}
    }

	private static void onAchievementUnlocked(bool result)
	{
		if (result)
			Debug.Log("Successfully reported achievement progress");
		else
			Debug.Log("Failed to report achievement");
	}

	private static void onScoreSubmit(bool result)
	{
		if (result)
			Debug.Log("score submission successful");
		else
			Debug.Log("score submission failed");
	}
}
