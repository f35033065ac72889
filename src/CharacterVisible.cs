/*
 * Drives the weight-machine screen. It shows the selected baby, loops its idle frame animation
 * every 2.2 s, and, when the weight button is pressed, starts tweens and counts the displayed
 * weight up one unit every 0.1 s. When the count reaches the selected baby's BabyWeight entry, the
 * counter stops and the NextWeightScreen element is shown and tweened in. The sound player is
 * looked up by the "SoundEffects" object name in Start, so weightButton depends on Start having
 * run.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class CharacterVisible : MonoBehaviour {

	public GameObject[] character;
	private SoundEffectPlay MSState;
	private float weight;
	/// <summary>
	/// Indexed by CharacterSelect - 1, so valid selections are 1 to 4. For example, selection 3
	/// targets 15, which is reached on the 15th tick, 0.2 + 14 × 0.1 = 1.6 s after the press.
	/// </summary>
	public float[] BabyWeight = new float[] {20f,19f,15f,17f};
	// Use this for initialization
	void Start () {
		character[StaticVariables.CharacterSelect-1].SetActive(true);
		// One sequence takes 0.1 + 0.2 + 9 × 0.1 = 1.2 s, which is under the 2.2 s period, so
		// sequences do not overlap.
		InvokeRepeating("BabyAnimRun1", 1f, 2.2f);
		MSState = GameObject.Find("SoundEffects").GetComponent<SoundEffectPlay>();


	}

	void BabyAnimRun1()
	{
		StartCoroutine("BabyAnimation1", character[StaticVariables.CharacterSelect-1]);
	}

	IEnumerator BabyAnimation1(GameObject gobject)
	{
		yield return new WaitForSeconds(0.1f);
		gobject.GetComponent<Image>().sprite = Resources.Load<Sprite>("3- Weight Machine Screen/" + StaticVariables.CharacterSelect + "/1");
		yield return new WaitForSeconds(0.2f);
		gobject.GetComponent<Image>().sprite = Resources.Load<Sprite>("3- Weight Machine Screen/" + StaticVariables.CharacterSelect + "/2");
		yield return new WaitForSeconds(0.1f);
		gobject.GetComponent<Image>().sprite = Resources.Load<Sprite>("3- Weight Machine Screen/" + StaticVariables.CharacterSelect + "/3");
		yield return new WaitForSeconds(0.1f);
		gobject.GetComponent<Image>().sprite = Resources.Load<Sprite>("3- Weight Machine Screen/" + StaticVariables.CharacterSelect + "/4");
		yield return new WaitForSeconds(0.1f);
		gobject.GetComponent<Image>().sprite = Resources.Load<Sprite>("3- Weight Machine Screen/" + StaticVariables.CharacterSelect + "/5");
		yield return new WaitForSeconds(0.1f);
		gobject.GetComponent<Image>().sprite = Resources.Load<Sprite>("3- Weight Machine Screen/" + StaticVariables.CharacterSelect + "/6");
		yield return new WaitForSeconds(0.1f);
		gobject.GetComponent<Image>().sprite = Resources.Load<Sprite>("3- Weight Machine Screen/" + StaticVariables.CharacterSelect + "/7");
		yield return new WaitForSeconds(0.1f);
		gobject.GetComponent<Image>().sprite = Resources.Load<Sprite>("3- Weight Machine Screen/" + StaticVariables.CharacterSelect + "/8");
		yield return new WaitForSeconds(0.1f);
		gobject.GetComponent<Image>().sprite = Resources.Load<Sprite>("3- Weight Machine Screen/" + StaticVariables.CharacterSelect + "/9");
		yield return new WaitForSeconds(0.1f);
		gobject.GetComponent<Image>().sprite = Resources.Load<Sprite>("3- Weight Machine Screen/" + StaticVariables.CharacterSelect + "/10");
		yield return new WaitForSeconds(0.1f);
		gobject.GetComponent<Image>().sprite = Resources.Load<Sprite>("3- Weight Machine Screen/" + StaticVariables.CharacterSelect + "/11");
	}

	/// <summary>
	/// Disabling the pressed button stops a second press from starting another WeightShow schedule
	/// that would double the count speed.
	/// </summary>
	public void weightButton(RectTransform image)
	{
		MSState.audioClipSound(0, 0f);
		image.GetComponent<Button>().interactable = false;
		GameObject.Find("weightMachineTop").GetComponent<TweenPosition>().enabled = true;
		character[StaticVariables.CharacterSelect-1].GetComponent<TweenPosition>().enabled = true;
		GameObject.Find("WeightText").GetComponent<Text>().enabled = true;
		InvokeRepeating("WeightShow", 0.2f, 0.1f);
	}

	public void WeightShow()
	{
		// weight starts at 0, so the first tick displays 1.
		weight++;
		GameObject.Find("WeightText").GetComponent<Text>().text = weight.ToString();
		// Exact float equality works because weight moves in whole steps from 0. A target that is
		// not a whole number would never match, and counting would not stop.
		if (weight == BabyWeight[StaticVariables.CharacterSelect-1]) {
			CancelInvoke("WeightShow");
			
			GameObject.Find ("NextWeightScreen").GetComponent<Image> ().enabled = true;
			GameObject.Find ("NextWeightScreen").GetComponent<TweenPosition> ().enabled = true;
			GameObject.Find ("NextWeightScreen").GetComponent<TweenRotation>().enabled = true;
		}
	}

	// Update is called once per frame
	void Update () {
	
	}
}
