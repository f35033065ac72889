/*
 * Makes a row of letters hop one after another. One second after Start and then every 2.2 seconds,
 * a coroutine takes each letter in turn. It adds a TweenPosition that raises the letter by 12
 * units in 0.05 s, destroys that tween, and then adds another that brings the letter to local y 0.
 */
using UnityEngine;
using System.Collections;

public class LettersAnimation : MonoBehaviour {
	public GameObject[] letters;
	private TweenPosition tween;

	// Use this for initialization
	void Start () {
		InvokeRepeating ("playAnimationStart", 1f, 2.2f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void playAnimationStart(){
		StartCoroutine("playAnimation");
	}

	IEnumerator playAnimation(){

		yield return new WaitForSeconds(0.1f);

			// Each letter takes about 0.11 s plus frame delays, so 10 letters take roughly 1.2 s
			// after the first 0.1 s wait.
			for(int i = 0 ; i < letters.Length; i++){
				tween = letters[i].AddComponent<TweenPosition>();
				tween.from = letters[i].transform.localPosition;
				tween.to = new Vector3(letters[i].transform.localPosition.x, letters[i].transform.localPosition.y+12, letters[i].transform.localPosition.z);
				tween.duration = 0.05f;
				tween.enabled = true;
				
				yield return new WaitForSeconds(0.05f);
	 			GameObject.Destroy(tween);
				yield return new WaitForSeconds(0.01f);
				tween = letters[i].AddComponent<TweenPosition>();
				tween.from = letters[i].transform.localPosition;
				// The return tween targets y 0 rather than the starting y, so letters come to rest
				// at y 0 wherever they started.
				tween.to = new Vector3(letters[i].transform.localPosition.x,0, letters[i].transform.localPosition.z);
				tween.duration = 0.05f;
				tween.enabled = true;
				yield return new WaitForSeconds(0.05f);
				GameObject.Destroy(tween);
		}
	}
}
