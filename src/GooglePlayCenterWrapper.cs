using System;
using System.Collections;
using UnityEngine;
/// <summary>
/// Static bridge to an Android Java plugin; every call is forwarded only when running on Android,
/// and sign-in results come back as messages to this object's listener methods.
/// </summary>
public class GooglePlayCenterWrapper : MonoBehaviour
{
	public static string app_id = "YOUR_PLAY_GAMES_APP_ID";
	public static string leaderboard_kill_board = "YOUR_LEADERBOARD_ID";
	public static ArrayList achievementList;
	public static event Action onSignInSucceededEvent;
	public static event Action onSignInFailedEvent;
	public static event Action hasSignInErrorEvent;
	
	public static AndroidJavaObject googlePlayObject;
	public static AndroidJavaClass googlePlayClass;
	public static string callbackName = string.Empty;
	
	void Start()
	{
		// The Java side sends callbacks to the GameObject with this name, so it must be set before
		// Instance() registers it.
		callbackName = transform.name;
		achievementList = new ArrayList();
		Debug.Log("GooglePlayeCenter Wrapper  ");
		Instance();
	}
	
	// FIRST INITIALIZE GOOGLE GAME CENTER - CALL THIS
	public static void Instance()
	{
		
		if(Application.platform == RuntimePlatform.Android)
		{
			// On any other platform the Java objects stay null; SetCallbackHandler would throw if
			// called directly off Android.
			googlePlayClass = new AndroidJavaClass("com.sdk.unity.google.gamecenter.GoogleGameCenter");
			googlePlayObject = googlePlayClass.CallStatic<AndroidJavaObject>("instance");
			SetCallbackHandler (callbackName);
		}
		Debug.Log ("*** Unity : GooglePlayCenter Initializing () ");
	}
	
	public static void SetCallbackHandler(string handlerName)
	{
		googlePlayObject.Call("SetCallbackHandlerName", new object[]{handlerName});
	}
	
	//TRIGGERED WHEN SIGN-IN SUCCEEDS
	public void onSignInSucceededEventListener(){		
		Debug.Log (" *** Unity :  Google Sign-In Successfull");		
		
		// Null checks avoid a NullReferenceException when no handler has subscribed.
		if (onSignInSucceededEvent != null) {
			onSignInSucceededEvent ();
		}
	}
	//TRIGGERED WHEN SIGN-IN FAILS
	public void onSignInFailedEventListener(){		
		Debug.Log (" *** Unity :  Google Sign-In Failed");		
		
		if (onSignInFailedEvent != null) {
			onSignInFailedEvent ();
		}
	}
	
	//EXECUTED WHEN HASSIGNINERROR  OCCURS
	public void hasSignInErrorEventListener(){		
		Debug.Log (" *** Unity :  Has Sign In Failed Event Listener");
		if (hasSignInErrorEvent != null) {
			hasSignInErrorEvent ();
		}
	}
	//CHECKS IF USER IS SIGNED IN
	public static bool isSignedIn()
	{
		// Returns false instead of throwing when Instance() has not run or the platform is not
		// Android.
		if (googlePlayObject == null) {
			return false;
		}
		return googlePlayObject.Call<bool>("isSignedIn");
	}
	
	//BEGINS USER SIGN-IN PROCESS
	public static void beginSignIn()
	{	
		//if not signed in , sign in
		if(!isSignedIn()){        			
			if(Application.platform == RuntimePlatform.Android)
			{
				googlePlayObject.Call("beginSignIn");  
			}
		}        
	}
	
	//SHOW ACHIEVEMENTS UI OF GOOGLE
	public static void showAcievements()
	{		
		if(Application.platform == RuntimePlatform.Android)
		{
			// These calls assume Instance() already ran on Android; before that googlePlayObject
			// is null and they throw.
			googlePlayObject.Call("ShowAchievements");  
		}
	}
	
	//SHOW LEADERBOARD UI OF GOOGLE USING PARAMETER LEADERBOARD ID
	public static void showLeaderboard(string leaderboardId)
	{
		if(Application.platform == RuntimePlatform.Android)
		{
			googlePlayObject.Call("ShowScore", new object[]{leaderboardId});  
		}
	}
	
	//UNLOCK SAN ACHIEVEMENT USING ACHIEVEMENT ID
	public static void unlockAchievement(string achievementId) {
		if(Application.platform == RuntimePlatform.Android)
		{
			googlePlayObject.Call("UnlockAchievement", new object[]{achievementId});  
		}
	}

	
	//SUBMITS SCORE TO DE FINED STRINGBOARD
	public static void SubmitScore(string leaderBoardId , int score)
	{
		if(Application.platform == RuntimePlatform.Android)
		{
			// The score is boxed as an int, so the Java method must take an int parameter for the
			// call to resolve.
			googlePlayObject.Call("SubmitScore", new object[]{leaderBoardId , score});
		}
	}


}
