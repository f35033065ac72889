/*
 * Cross-fades two UI images every 0.025 s. Each tick raises the side light's alpha and lowers the
 * mid light's alpha by 0.1; once alpha reaches 1, both alphas reset to their starting values.
 */
using UnityEngine;
using UnityEngine.UI;

public class LightsScript : MonoBehaviour {
	private bool isLight;

	private float alpha = 0;
	private float alpha2 = 1;
	public GameObject sideLight;
	public GameObject midLight;
	// Use this for initialization
	void Start () {
		InvokeRepeating("SideLightStart",0.025f,0.025f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void SideLightStart()
	{
		if (alpha < 1) 
		{
			sideLight.GetComponent<Image>().color = new Color(1f,1f,1f,alpha);
			midLight.GetComponent<Image>().color = new Color(1f,1f,1f,alpha2);
			alpha +=0.1F;
			alpha2 -=0.1F;
		}else
		{
			alpha = 0;
			alpha2 = 1;
		}
	}
}
