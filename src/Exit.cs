using UnityEngine;
using System.Collections;

/// <summary>
/// Watches for the device's back key: it shows the exit ad and quits. Scripts call StopIEnum before
/// every scene change, so it cannot act while the scene is torn down.
/// </summary>
public class Exit : MonoBehaviour {

	void Start () {
		StartCoroutine("BackKeyWatch");
	}

	IEnumerator BackKeyWatch()
	{
		while (true) {
			if (Input.GetKeyDown(KeyCode.Escape)) {
				AdsController._AdsController.ON_EXIT();
				Application.Quit();
			}
			yield return null;
		}
	}

	public void StopIEnum()
	{
		StopCoroutine("BackKeyWatch");
	}
}
