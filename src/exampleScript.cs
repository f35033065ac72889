/*
 * Sample component that routes UI actions to the purchase, ad, analytics, feedback, rating and
 * game-services static helpers. It passes itself to GSSInAppPurchases.PurchaseItem as the
 * IGSSInAppPurchases listener, so the purchase result comes back through PurchaseSuccessful or
 * PurchaseFailed. Start subscribes to the static rewarded-video and sign-in events. OnDestroy
 * removes those handlers, because static events would otherwise keep calling into a destroyed
 * object.
 */
using UnityEngine;

public class exampleScript : MonoBehaviour, IGSSInAppPurchases {
	bool purchaseSuccess;
	// Use this for initialization
	void Start () {
		ConsoliAds.onRewardedVideoAdCompletedEvent += onRewardedVideoAdCompleted;
		GooglePlayCenterWrapper.onSignInSucceededEvent += signinSuccess;
		GooglePlayCenterWrapper.onSignInFailedEvent += signinFail;
	}

	void OnDestroy () {
		// This must mirror Start exactly; any handler left attached keeps this component
		// referenced by the static event.
		ConsoliAds.onRewardedVideoAdCompletedEvent -= onRewardedVideoAdCompleted;
		GooglePlayCenterWrapper.onSignInSucceededEvent -= signinSuccess;
		GooglePlayCenterWrapper.onSignInFailedEvent -= signinFail;
	}

	/**
	 * In App Purchase Methods
	 * */
	/// <summary>
	/// Example to purchase In App.
	/// </summary>
	public void purchaseIAppItem()
	{
		// Passing this as the listener is what routes the outcome to PurchaseSuccessful or
		// PurchaseFailed below.
		GSSInAppPurchases.PurchaseItem ("com.gss.head.shooter.american.city.sniper.coin_pack1",this);
	}

	/**
	 * Banner Controls
	 * */

	public void showBanner()
	{
		Debug.Log ("Showing Banner.");
		ConsoliGSSUtills.showBanner ();
	}

	public void hideBanner()
	{
		Debug.Log ("Hiding Banner.");
		ConsoliGSSUtills.hideBanner ();
	}

	/**
	 * Ad Controls
	 * */

	public void showExitAd()
	{
		ConsoliGSSUtills.showExitAd ();
		ConsoliGSSUtills.logScreen ("showExitAd");
	}

	public void showRewardedVideo()
	{
		ConsoliGSSUtills.showRewardedVideo ();
	}

	public void showPauseAd()
	{
		ConsoliGSSUtills.showAd (3);
	}

	public void showGamePlayAd()
	{
		ConsoliGSSUtills.showAd (2);
	}

	public void showMainMenu()
	{
		ConsoliGSSUtills.showAd (1);
	}


	/**
	 * Event Log Controls
	 * */
	public void logEvent()
	{
		ConsoliGSSUtills.logScreen ("testScene");
	}


	/**
     * FeedBack Controls
     * */
	public void sendFeedbackEmail()
	{
		ConsoliGSSUtills.sendFeedbackEmail ();
	}


	/**
     * Rate US Controls
     * */
	public void rateApp()
	{
		ConsoliGSSUtills.openRateApp ();
	}

	/**
    * Game API Control
    * */
	public void showAcievements(){
		// On Android this may start sign-in instead of showing achievements when the user is not
		// yet signed in.
		GooglePlayCenterWrapper.showAcievements ();
	}
	public void showLeaderboard(){
		GooglePlayCenterWrapper.showLeaderboard ("");
	}
	/**
     * Event Listeners
     * */
	public void PurchaseSuccessful(string sku) {
		// The flag is only set here, after the purchase helper reports success for the SKU.
		purchaseSuccess = true;
		Debug.Log ("Purchase Success with SKU::"+sku);
	}

	public void PurchaseFailed(string sku) {
		Debug.Log ("Purchase Cancelled with SKU::"+sku);
	}

	/// <summary>
	/// Runs through the static rewarded-video event subscribed in Start.
	/// </summary>
	public void onRewardedVideoAdCompleted()
	{
		Debug.Log ("Rewarded Video Ad Shown...User shall be reawarded Here.");
	}

	// Google Game Center Game Service delegates
	
	public void signinSuccess()
	{
		// Runs when GooglePlayCenterWrapper raises onSignInSucceededEvent, which happens on both
		// Android and iOS.
		Debug.Log ("Google Game Center SIgned in Success Client.");
	}
	
	public void signinFail()
	{
		Debug.Log ("Google Game Center SIgned in FAIL Client.");
	}
}
