/*
 * Kept alive across scene loads, this object gives each ad trigger point its own public method.
 * Each method passes a fixed slot index to the ConsoliAds singleton: REWARDED_VIDEO asks for a
 * rewarded video, and the rest ask for interstitials.
 */
using UnityEngine;

public class AdsController : MonoBehaviour
{
	public static AdsController _AdsController;
	
	void Awake(){
		DontDestroyOnLoad (gameObject);
	}
	
	void Start(){
		// The static handle is assigned only here in Start, so it stays null for any caller that
		// reaches it before this Start has run.
		_AdsController = this;
	}

	public void MAIN_MENU(){
		
		ConsoliAds.Instance.ShowInterstitial (0);
	}
	
	public void LOADING_1(){
		
		ConsoliAds.Instance.ShowInterstitial (1);
	}
	public void LOADING_2(){
		
		ConsoliAds.Instance.ShowInterstitial (2);
	}
	
	public void ON_PAUSE(){
		
		ConsoliAds.Instance.ShowInterstitial (3);
	}
	
	public void ON_SUCCESS(){
		
		ConsoliAds.Instance.ShowInterstitial (4);
	}

	public void ON_FAIL(){
		
		ConsoliAds.Instance.ShowInterstitial (5);
	}
	
	public void REWARDED_VIDEO(){
		
		ConsoliAds.Instance.ShowRewardedVideo (6);
	}
	
	public void ON_EXIT(){
		
		ConsoliAds.Instance.ShowInterstitial (7);
	}
	

}
