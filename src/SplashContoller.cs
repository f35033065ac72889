/*
 * Shows the splash scene for 3.5 seconds, then loads the scene at build index 1.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class SplashContoller : MonoBehaviour
{
	void Start()
	{
		StartCoroutine(SceneChange());
	}


	IEnumerator SceneChange()
	{
		yield return new WaitForSeconds(3.5f);
		SceneManager.LoadScene (1);
	}
}
