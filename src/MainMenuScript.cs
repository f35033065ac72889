/*
 * Runs the main menu. Start requests the main-menu ad, slides in the Play, MoreApp and RateApp
 * buttons after 0.5 s, and starts two eye-blink loops. playClick acts as a lock: it is true at
 * start, cleared only when the Play button's entry tween finishes, and set again after a press, so
 * Play reacts once and only after it has arrived. A press hides Play and tweens the logo and side
 * buttons off screen. After 2.5 s, LoadLevelSelection shows the loading object, requests an ad one
 * second later, and loads the LevelSelection scene 2.5 s after that. The music and sound buttons
 * flip 0/1 flags in PlayerPrefs.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class MainMenuScript : MonoBehaviour {

	public GameObject character;
	public GameObject loadingGO;
	/// <summary>
	/// True means Play presses are ignored.
	/// </summary>
	private bool playClick;
	private SoundEffectPlay MSState;
	private Exit exit;
	// Use this for initialization
	void Start () {
		// If no Exit object is in the scene, this is null and LoadLevelSelection will throw.
		exit = GameObject.FindObjectOfType<Exit>();
		playClick = true;
		MSState = GameObject.Find("SoundEffects").GetComponent<SoundEffectPlay>();

		callAds ();

		Invoke("TweenAnim",0.5f);
		// The two loops have different periods, 4 s and 2.5 s, so the two eye images blink out of
		// step. Each blink waits 0.5 s, then shows the closed-eyes image for 0.3 s.
		InvokeRepeating("eyeCloseAnimation1", 1f, 4f);
		InvokeRepeating("eyeCloseAnimation2", 3f, 2.5f);

	}
	public void eyeCloseAnimation1() {
		
		StartCoroutine("EyesAnim1");
		
	}
	public void eyeCloseAnimation2() {
		
		StartCoroutine("EyesAnim2");
		
	}
	
	
	IEnumerator EyesAnim1()
	{
		yield return new WaitForSeconds(0.5f);
		GameObject.Find ("eyesClose1").GetComponent<Image>().enabled = true;
		yield return new WaitForSeconds(0.3f);
		GameObject.Find ("eyesClose1").GetComponent<Image>().enabled = false;
		
		
	}
	IEnumerator EyesAnim2()
	{
		yield return new WaitForSeconds(0.5f);
		GameObject.Find ("eyesClose2").GetComponent<Image>().enabled = true;
		yield return new WaitForSeconds(0.3f);
		GameObject.Find ("eyesClose2").GetComponent<Image>().enabled = false;
		
	}
	void TweenAnim(){
		
		GameObject.Find ("PlayButton").GetComponent<TweenPosition>().enabled = true;
		// Hooks ClickEnable to the end of this tween, which is the only place the Play lock is
		// released.
		GameObject.Find ("PlayButton").GetComponent<TweenPosition>().AddOnFinished(ClickEnable);
		GameObject.Find ("MoreApp").GetComponent<TweenPosition>().method = UITweener.Method.BounceIn;
		GameObject.Find ("MoreApp").GetComponent<TweenPosition>().enabled = true;
		GameObject.Find ("RateApp").GetComponent<TweenPosition>().method = UITweener.Method.BounceIn;
		GameObject.Find ("RateApp").GetComponent<TweenPosition>().enabled = true;
		}

	/// <summary>
	/// Called when the Play button's entry tween finishes; it is what allows Play to act.
	/// </summary>
	void ClickEnable (){
		playClick = false;
	}

	/// <summary>
	/// Swaps which of the two is visible: the character's own Image or the Image on its first
	/// child. The character needs at least one child.
	/// </summary>
	void ToggleEyes(){

		if (character.GetComponent<Image>().enabled) {
			character.GetComponent<Image>().enabled = false;
			character.transform.GetChild(0).GetComponent<Image>().enabled = true;
			}
		else {
			character.GetComponent<Image>().enabled = true;
			character.transform.GetChild(0).GetComponent<Image>().enabled = false;
		}
	}

	public void playButtonClick()
	{
		MSState.audioClipSound(0, 0f);
		if (!playClick) {
			GameObject.Find("PlayButton").GetComponent<Image>().enabled = false;

			// The lock means this runs once per menu load, so only one TweenPosition is added to
			// each of these objects.
			GameObject.Find ("logo").AddComponent<TweenPosition> ();
			GameObject.Find ("logo").GetComponent<TweenPosition> ().from = new Vector2(0f, 166f);
			GameObject.Find ("logo").GetComponent<TweenPosition> ().to = new Vector2(0f, 550f);
			GameObject.Find ("logo").GetComponent<TweenPosition> ().duration = 0.5f;
			GameObject.Find ("logo").GetComponent<TweenPosition> ().enabled = true;

			GameObject.Find("MoreAppsButton").AddComponent<TweenPosition>();
			GameObject.Find("MoreAppsButton").GetComponent<TweenPosition>().from = new Vector2 (-392f, -260f);
			GameObject.Find("MoreAppsButton").GetComponent<TweenPosition>().to = new Vector2 (-750f, -260f);
			GameObject.Find("MoreAppsButton").GetComponent<TweenPosition>().duration = 0.3f;
			GameObject.Find("MoreAppsButton").GetComponent<TweenPosition>().enabled = true;

			GameObject.Find("RateAppButton").AddComponent<TweenPosition>();
			GameObject.Find("RateAppButton").GetComponent<TweenPosition>().from = new Vector2 (392f, -260f);
			GameObject.Find("RateAppButton").GetComponent<TweenPosition>().to = new Vector2 (750f, -260f);
			GameObject.Find("RateAppButton").GetComponent<TweenPosition>().duration = 0.3f;
			GameObject.Find("RateAppButton").GetComponent<TweenPosition>().enabled = true;

			GameObject.Find("Bg").GetComponent<TweenPosition>().method = UITweener.Method.BounceIn;
			GameObject.Find("Bg").GetComponent<TweenPosition>().enabled = true;

			// The 2.5 s delay gives the 0.3 to 0.5 s exit tweens and the background bounce time to
			// play before loading starts.
			Invoke("LoadLevelSelection",2.5f);
			playClick = true;
		}
	}

	public void DestoryTween(GameObject GameObj)
	{
		// Removes the TweenPosition from the given object so that it can be re-added or stop
		// acting.
		Destroy (GameObj.GetComponent<TweenPosition> ());
	}

	public void LoadLevelSelection()
	{
		exit.StopIEnum ();
		MSState.audioClipSound(0, 0f);
		StartCoroutine(LoadLevel());
	}

	/// <summary>
	/// Timeline: loading is shown at 0 s, the ad is requested at 1 s, and the scene loads at 3.5 s.
	/// </summary>
	IEnumerator LoadLevel()
	{
		loadingGO.SetActive (true);
		yield return new WaitForSeconds (1f);

		AdsController._AdsController.LOADING_1();

		yield return new WaitForSeconds (2.5f);
		Application.LoadLevel("LevelSelection");
	}

	public void musicButton()
	{
		MSState.audioClipSound(0, 0f);
		// An absent key reads as 0, meaning music is on, so the first press pauses the music and
		// stores 1.
		if(PlayerPrefs.GetInt("Music") == 0){
			GameObject.Find("BackgroundMusic").GetComponent<AudioSource>().Pause();
			PlayerPrefs.SetInt("Music", 1);
		}
		
		else {
			GameObject.Find("BackgroundMusic").GetComponent<AudioSource>().Play();
			PlayerPrefs.SetInt("Music", 0);
		}
	}
	public void SoundButton()
	{
		
		// Only the stored flag flips between 0 and 1. No click sound is played and no audio source
		// is touched here.
		if(PlayerPrefs.GetInt("Sound") == 0)
			PlayerPrefs.SetInt("Sound", 1);
		
		else {
			PlayerPrefs.SetInt("Sound", 0);
		}
	}



	public void MoreApps()
	{
		MSState.audioClipSound(0, 0f);
		// Opens the URL held in the AdNetworkID_Android constant, with the same click sound as the
		// other buttons.
		Application.OpenURL(AdNetworkID_Android.MORE_APPS_URL);
	}
	public void RateApp()
	{
		MSState.audioClipSound(0, 0f);
		Application.OpenURL(AdNetworkID_Android.RateApp_URL);
	}
	
	void callAds(){
		
		AdsController._AdsController.MAIN_MENU();
	}

	public void PrivacyClicked(){

		Application.OpenURL("http://toddlerplaystudio.example/privacy.html");


	}
}
