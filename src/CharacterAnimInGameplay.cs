/*
 * Shows the selected baby on the gameplay screen and plays its frame-by-frame smile animation
 * every three seconds. The smile is skipped while StaticVariables.ToolAttach is set. Frames are
 * loaded by path from Resources, built from the 1-based StaticVariables.CharacterSelect. The
 * coroutines are started by string name so that BabySmileAnimStop can halt them by name.
 * BabySmileAnimStop and SmileAnimationStart stop and restart the repeating schedule, and a
 * separate one-shot sad sequence uses the same frame timing.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class CharacterAnimInGameplay : MonoBehaviour {

	public GameObject[] character;
	// Use this for initialization
	void Start () {
		// CharacterSelect is 1-based: a value of 1 activates element 0, so it must lie between 1
		// and character.Length.
		character[StaticVariables.CharacterSelect-1].SetActive(true);
		// The first smile comes after 1 s, then one every 3 s. Each sequence lasts 1.2 s (12 waits
		// of 0.1 s), so runs never overlap.
		InvokeRepeating("BabySmileAnimStart", 1f,3f);
	}

	void BabySmileAnimStart()
	{
		// The check is made on each tick, so while ToolAttach is true the ticks do nothing but the
		// 3 s schedule keeps running.
		if (!(StaticVariables.ToolAttach))
			StartCoroutine("BabySmileAnimationRun", character[StaticVariables.CharacterSelect-1]);
	}

	/// <summary>
	/// Each of the 12 frames follows a 0.1 s wait. The last frame stays on screen afterwards. For
	/// example, CharacterSelect 2 loads "4- Gameplay/Baby-2/babySmile/1" through ".../12".
	/// </summary>
	IEnumerator BabySmileAnimationRun(GameObject gobject)
	{
		yield return new WaitForSeconds(0.1f);
		gobject.GetComponent<Image>().sprite = Resources.Load<Sprite>("4- Gameplay/Baby-" + StaticVariables.CharacterSelect + "/babySmile/1");
		yield return new WaitForSeconds(0.1f);
		gobject.GetComponent<Image>().sprite = Resources.Load<Sprite>("4- Gameplay/Baby-" + StaticVariables.CharacterSelect + "/babySmile/2");
		yield return new WaitForSeconds(0.1f);
		gobject.GetComponent<Image>().sprite = Resources.Load<Sprite>("4- Gameplay/Baby-" + StaticVariables.CharacterSelect + "/babySmile/3");
		yield return new WaitForSeconds(0.1f);
		gobject.GetComponent<Image>().sprite = Resources.Load<Sprite>("4- Gameplay/Baby-" + StaticVariables.CharacterSelect + "/babySmile/4");
		yield return new WaitForSeconds(0.1f);
		gobject.GetComponent<Image>().sprite = Resources.Load<Sprite>("4- Gameplay/Baby-" + StaticVariables.CharacterSelect + "/babySmile/5");
		yield return new WaitForSeconds(0.1f);
		gobject.GetComponent<Image>().sprite = Resources.Load<Sprite>("4- Gameplay/Baby-" + StaticVariables.CharacterSelect + "/babySmile/6");
		yield return new WaitForSeconds(0.1f);
		gobject.GetComponent<Image>().sprite = Resources.Load<Sprite>("4- Gameplay/Baby-" + StaticVariables.CharacterSelect + "/babySmile/7");
		yield return new WaitForSeconds(0.1f);
		gobject.GetComponent<Image>().sprite = Resources.Load<Sprite>("4- Gameplay/Baby-" + StaticVariables.CharacterSelect + "/babySmile/8");
		yield return new WaitForSeconds(0.1f);
		gobject.GetComponent<Image>().sprite = Resources.Load<Sprite>("4- Gameplay/Baby-" + StaticVariables.CharacterSelect + "/babySmile/9");
		yield return new WaitForSeconds(0.1f);
		gobject.GetComponent<Image>().sprite = Resources.Load<Sprite>("4- Gameplay/Baby-" + StaticVariables.CharacterSelect + "/babySmile/10");
		yield return new WaitForSeconds(0.1f);
		gobject.GetComponent<Image>().sprite = Resources.Load<Sprite>("4- Gameplay/Baby-" + StaticVariables.CharacterSelect + "/babySmile/11");
		yield return new WaitForSeconds(0.1f);
		gobject.GetComponent<Image>().sprite = Resources.Load<Sprite>("4- Gameplay/Baby-" + StaticVariables.CharacterSelect + "/babySmile/12");

	}

	/// <summary>
	/// Runs the sad sequence once. It ignores ToolAttach, is not repeated, and is not halted by
	/// BabySmileAnimStop.
	/// </summary>
	void BabySadAnimStart(){


		StartCoroutine("BabySadAnimationRun", character[StaticVariables.CharacterSelect-1]);
	}

	/// <summary>
	/// Uses the same 0.1 s per frame timing as the smile, over the babySad folder, and ends showing
	/// frame 12.
	/// </summary>
	IEnumerator BabySadAnimationRun (GameObject gobject)
	{
		yield return new WaitForSeconds(0.1f);
		gobject.GetComponent<Image>().sprite = Resources.Load<Sprite>("4- Gameplay/Baby-" + StaticVariables.CharacterSelect + "/babySad/1");
		yield return new WaitForSeconds(0.1f);
		gobject.GetComponent<Image>().sprite = Resources.Load<Sprite>("4- Gameplay/Baby-" + StaticVariables.CharacterSelect + "/babySad/2");
		yield return new WaitForSeconds(0.1f);
		gobject.GetComponent<Image>().sprite = Resources.Load<Sprite>("4- Gameplay/Baby-" + StaticVariables.CharacterSelect + "/babySad/3");
		yield return new WaitForSeconds(0.1f);
		gobject.GetComponent<Image>().sprite = Resources.Load<Sprite>("4- Gameplay/Baby-" + StaticVariables.CharacterSelect + "/babySad/4");
		yield return new WaitForSeconds(0.1f);
		gobject.GetComponent<Image>().sprite = Resources.Load<Sprite>("4- Gameplay/Baby-" + StaticVariables.CharacterSelect + "/babySad/5");
		yield return new WaitForSeconds(0.1f);
		gobject.GetComponent<Image>().sprite = Resources.Load<Sprite>("4- Gameplay/Baby-" + StaticVariables.CharacterSelect + "/babySad/6");
		yield return new WaitForSeconds(0.1f);
		gobject.GetComponent<Image>().sprite = Resources.Load<Sprite>("4- Gameplay/Baby-" + StaticVariables.CharacterSelect + "/babySad/7");
		yield return new WaitForSeconds(0.1f);
		gobject.GetComponent<Image>().sprite = Resources.Load<Sprite>("4- Gameplay/Baby-" + StaticVariables.CharacterSelect + "/babySad/8");
		yield return new WaitForSeconds(0.1f);
		gobject.GetComponent<Image>().sprite = Resources.Load<Sprite>("4- Gameplay/Baby-" + StaticVariables.CharacterSelect + "/babySad/9");
		yield return new WaitForSeconds(0.1f);
		gobject.GetComponent<Image>().sprite = Resources.Load<Sprite>("4- Gameplay/Baby-" + StaticVariables.CharacterSelect + "/babySad/10");
		yield return new WaitForSeconds(0.1f);
		gobject.GetComponent<Image>().sprite = Resources.Load<Sprite>("4- Gameplay/Baby-" + StaticVariables.CharacterSelect + "/babySad/11");
		yield return new WaitForSeconds(0.1f);
		gobject.GetComponent<Image>().sprite = Resources.Load<Sprite>("4- Gameplay/Baby-" + StaticVariables.CharacterSelect + "/babySad/12");
	}
	/// <summary>
	/// Stopping the coroutine halts a smile that is in progress on whatever frame it has reached.
	/// Cancelling the invoke prevents further restarts. Both steps are needed to freeze the smile.
	/// </summary>
	public void BabySmileAnimStop() {
		
		StopCoroutine("BabySmileAnimationRun");

		CancelInvoke("BabySmileAnimStart");

	}

	/// <summary>
	/// There is no initial delay, so the smile restarts at once. Call this only after
	/// BabySmileAnimStop, or a second 3 s schedule runs alongside the first.
	/// </summary>
	public void SmileAnimationStart(){
		InvokeRepeating("BabySmileAnimStart", 0f, 3f);

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
