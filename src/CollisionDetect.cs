/*
 * Drives a sequence of care mini-games by reacting when a dragged tool enters a trigger.
 * OnTriggerEnter2D picks a branch only when both the entering collider's name and this object's
 * own name match, so the same spoon means one thing at the mouth and another at the character.
 * Each branch locks its tool button with the NotMove tag, snaps the tool into place and starts
 * tweens, coroutines or delayed Invoke calls. The step that finishes a tool shows a tick, plays
 * the star particles and sets the next tool's button tag back to Untagged: thermometer releases
 * stethoscope, stethoscope releases syrup, syrup releases pacifier, hand releases cotton, and
 * cotton releases injection. State shared across steps sits in StaticVariables (ToolAttach,
 * CharacterSelect, YellowMedicineAlpha), plus two toggle fields used by the repeating sprite
 * swaps.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class collisionDetect : MonoBehaviour {

	private bool BpToolMoveBack;

	/// <summary>
	/// Filled in Start from the object named SoundEffects; branches call audioClipSound on it with
	/// a clip index and a second argument.
	/// </summary>
	private SoundEffectPlay MSState;
	/// <summary>
	/// Although public, Start overwrites this with the AudioSource on SoundEffects. The cotton
	/// branch reads isPlaying so repeated rubbing does not restart the clip, and stops it once
	/// rubbing is complete.
	/// </summary>
	public AudioSource MSource;
	/// <summary>
	/// Assigned in the inspector; it is activated only when the feeding bar fills.
	/// </summary>
	public GameObject paticleSprinkle;

	void Start () {
		// Start runs before any trigger callback, so both lookups are ready when the branches use
		// them; both need the SoundEffects object to exist and be active at start.
		MSState = GameObject.Find ("SoundEffects").GetComponent<SoundEffectPlay> ();
		MSource = GameObject.Find ("SoundEffects").GetComponent<AudioSource> ();
	}

	void Update () {
	}

	/// <summary>
	/// Unity calls this once for each entry into the trigger. Any name pair not listed below falls
	/// through and does nothing.
	/// </summary>
	void OnTriggerEnter2D(Collider2D collisionObject)
	{
		if (collisionObject.name == "ThermometerCard" && gameObject.name == "TemperatueColl") {
			GameObject.Find ("TemperatureBtn").tag = "NotMove";
            // CharacterSelect picks the snap position: 1, 2 and 4 give (87,447) and 3 gives
            // (87,442). Any other value leaves the card where it was dropped.
            if(StaticVariables.CharacterSelect == 1)
            {
                collisionObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(87,447);
            }
            else if (StaticVariables.CharacterSelect == 2)
            {
                collisionObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(87, 447);
            }
            else if (StaticVariables.CharacterSelect == 3)
            {
                collisionObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(87, 442);
            }
            else if (StaticVariables.CharacterSelect == 4)
            {
                collisionObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(87, 447);
            }
			// The coroutine started below waits 4 seconds and then reuses this same bar TweenScale
			// with new endpoints.
			GameObject.Find("thermometerBack").GetComponent<TweenPosition>().enabled = true;
			GameObject.Find("thermometerBar").GetComponent<TweenScale>().enabled = true;
			StartCoroutine ("scaleTemperatureBar");
			// ToolAttach stays true while a tool is in use. thermometerGo, SthethAnimation and
			// SyrupAnimComplete set it back to false; the pacifier, hand and injection branches do
			// not.
			StaticVariables.ToolAttach = true;
            GameObject.Find("GameManagerObject").SendMessage("BabySmileAnimStop");
            // The hint image is hidden, and its tween is disabled, given new endpoints and
            // re-enabled, so the tween restarts between the new points while the image stays
            // hidden.
            GameObject.Find("hint").GetComponent<Image>().enabled = false;
            GameObject.Find("hint").GetComponent<TweenPosition>().enabled = false;
            GameObject.Find("hint").GetComponent<TweenPosition>().from = new Vector3(55,40,0);
            GameObject.Find("hint").GetComponent<TweenPosition>().to = new Vector3(75,40,0);
            GameObject.Find("hint").GetComponent<TweenPosition>().enabled = true;
		}
		else if (collisionObject.name == "SthethCable" && gameObject.name == "SthethColl") {
            MSState.audioClipSound(1, 0);
			GameObject.Find ("SthethoscopeBtn").tag = "NotMove";
			collisionObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(225,-48);
			GameObject.Find ("SthethoscopeMachine").GetComponent<TweenPosition>().enabled = true;
			StaticVariables.ToolAttach = true;
            GameObject.Find("GameManagerObject").SendMessage("BabySmileAnimStop");
			// Everything after attachment runs in this coroutine, which ends about four seconds
			// later with the machine sliding away.
			StartCoroutine("SthethAnimation",GameObject.Find("SthethoscopeMachine"));
            GameObject.Find("hint").GetComponent<Image>().enabled = false;
            GameObject.Find("hint").GetComponent<TweenPosition>().enabled = false;
            GameObject.Find("hint").GetComponent<TweenPosition>().from = new Vector3(10, 250, 0);
            GameObject.Find("hint").GetComponent<TweenPosition>().to = new Vector3(30, 250, 0);
            GameObject.Find("hint").GetComponent<TweenPosition>().enabled = true;
		}
		else if (collisionObject.name == "Spoon" && gameObject.name == "MouthColl") {
            // The spoon at the mouth gives syrup; the same spoon name at ColliderChar is handled
            // as feeding further down.
            MSState.audioClipSound(6, 0);
		    GameObject.Find ("SyrupBtn").tag = "NotMove";
            if (StaticVariables.CharacterSelect == 1)
            {
                collisionObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(191, 305);
            }
            else if (StaticVariables.CharacterSelect == 2)
            {
			    collisionObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(187, 291);
            }
            else if (StaticVariables.CharacterSelect == 3)
            {
                collisionObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(191, 275);
            }
            else if (StaticVariables.CharacterSelect == 4)
            {
                collisionObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(185, 268);
            }
            // The scale tween on the spoon's first child drives the dose. The callback registered
            // at the end of this branch moves the game on to SyrupAnimComplete.
            collisionObject.transform.GetChild(0).GetComponent<TweenScale>().enabled = true;
            StaticVariables.ToolAttach = true;
            GameObject.Find("GameManagerObject").SendMessage("BabySmileAnimStop");
            // The baby's face switches from smiling to sad until SyrupAnimComplete sends
            // SmileAnimationStart.
            GameObject.Find("GameManagerObject").SendMessage("BabySadAnimStart");
            GameObject.Find("hint").GetComponent<Image>().enabled = false;
            GameObject.Find("hint").GetComponent<TweenPosition>().enabled = false;
            GameObject.Find("hint").GetComponent<TweenPosition>().from = new Vector3(-30, 250, 0);
            GameObject.Find("hint").GetComponent<TweenPosition>().to = new Vector3(-10, 250, 0);
            GameObject.Find("hint").GetComponent<TweenPosition>().enabled = true;
            collisionObject.transform.GetChild(0).GetComponent<TweenScale>().AddOnFinished(SyrupAnimComplete);
		}
		else if (collisionObject.name == "Pacifier" && gameObject.name == "MouthColl") {
			// The pacifier is the last tool, so it finishes at once: no timer, tick 4 and the
			// next-gameplay image appear immediately, and ToolAttach is left true.
			GameObject.Find ("pacifierBtn").tag = "NotMove";
			StaticVariables.ToolAttach = true;
            if (StaticVariables.CharacterSelect == 1)
            {
                collisionObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(94, 264);
            }
            else if (StaticVariables.CharacterSelect == 2)
            {
			    collisionObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(91, 243);
            }
            else if (StaticVariables.CharacterSelect == 3)
            {
                collisionObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(91, 223);
            }
            else if (StaticVariables.CharacterSelect == 4)
            {
                collisionObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(93, 220);
            }
			GameObject.Find ("EmptyBtn").GetComponent<Image>().enabled = false;
			GameObject.Find ("Tick4").GetComponent<Image>().enabled = true;
			GameObject.Find ("NextGamePlay1").GetComponent<Image>().enabled = true;
			// The particle system is moved before Play so the burst appears at the pacifier.
			GameObject.Find("StarParticles").GetComponent<RectTransform>().anchoredPosition = new Vector2(107,217);
			GameObject.Find ("StarParticles").GetComponent<ParticleSystem>().Play ();
            GameObject.Find("hint").GetComponent<Image>().enabled = false;
            GameObject.Find("hint").GetComponent<TweenPosition>().enabled = false;
		}
		else if (collisionObject.name == "Hand" && gameObject.name == "collider1") {
            GameObject.Find("HandBtn").tag = "NotMove";
            MSState.audioClipSound(5, 0);
			GameObject.Find("hint").GetComponent<Image>().enabled = false;
			GameObject.Find ("Tick1").GetComponent<Image>().enabled = true;
			GameObject.Find("EmptyBtn").GetComponent<Image>().enabled = false;
		    // Alpha is forced to 0 instantly before the image is enabled, so it does not flash at
		    // full opacity. The next call then fades it to 0.5 over one second.
		    GameObject.Find("RedMarkLeft").GetComponent<Image>().CrossFadeAlpha(0, 0, true);
		    GameObject.Find("RedMarkLeft").GetComponent<Image>().enabled = true;
		    GameObject.Find("RedMarkLeft").GetComponent<Image>().CrossFadeAlpha(0.5f, 1f, true);
			collisionObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(-167,308);
			collisionObject.GetComponent<TweenScale>().enabled = true;
			// The hand object is destroyed 0.2 seconds after contact, while its scale tween is
			// still running. The coroutine then swaps the character's sprites and unlocks the
			// cotton at the end.
			Invoke("stopHandAnimation",0.2f);
            StartCoroutine("HandPressCharacterAnim", GameObject.Find("Character"));
		}
		else if (collisionObject.name == "Cotton" && gameObject.name == "collider1") {
            GameObject.Find("hint").GetComponent<Image>().enabled = false;
		    // Each entry of the cotton counts as one rub. The sound starts only if nothing is
		    // already playing.
		    if (!MSource.isPlaying) { MSState.audioClipSound(2, 0); }
            // On the first rub the overlay is enabled at alpha 0, so the first visible level is
            // the one set just below.
            if (!GameObject.Find("yellowMedicine").GetComponent<Image>().enabled)
            {
                GameObject.Find("yellowMedicine").GetComponent<Image>().CrossFadeAlpha(0, 0, true);
                GameObject.Find("yellowMedicine").GetComponent<Image>().enabled = true;
			}
			// Each rub adds 0.1 and the fade has zero duration, so opacity steps up at once.
			// Starting from 0, the value passes 1 on about the tenth or eleventh rub, depending on
			// float rounding.
			StaticVariables.YellowMedicineAlpha = StaticVariables.YellowMedicineAlpha + 0.1f;
		    GameObject.Find("yellowMedicine").GetComponent<Image>().CrossFadeAlpha(StaticVariables.YellowMedicineAlpha, 0, true);
            if (StaticVariables.YellowMedicineAlpha > 1f)
            {
                // Completion stops the rubbing sound, destroys the cotton so no further rubs
                // arrive, locks the cotton button and unlocks the injection button.
                MSource.Stop();
                Destroy(GameObject.Find("Cotton"));
                GameObject.Find("CottonBtn").tag = "NotMove";
                GameObject.Find("InjectionBtn").tag = "Untagged";
				GameObject.Find("StarParticles").GetComponent<ParticleSystem>().Play ();
				GameObject.Find("hint").GetComponent<Image>().enabled = false;
				GameObject.Find ("Tick2").GetComponent<Image>().enabled = true;
				GameObject.Find ("EmptyBtn").GetComponent<Image>().enabled = false;
            }
		}
		else if (collisionObject.name == "InjectionObj" && gameObject.name == "injectionPointColl") {
            GameObject.Find("hint").GetComponent<Image>().enabled = false;
			GameObject.Find ("InjectionBtn").tag = "NotMove";
			// Disabling this trigger's own collider makes the injection step fire only once.
			GetComponent<BoxCollider2D>().enabled = false;
			StaticVariables.InjectionTimeStart = true;
			GameObject.Find("timeBar").GetComponent<TweenPosition>().enabled = true;
			GameObject.Find("greenBar").transform.localScale = new Vector2(1,1);
			// A fresh TweenScale is added to greenBar each time this runs. It shrinks the bar's y
			// scale from 1 to 0 over 7 seconds while x stays at 1.
			GameObject.Find("greenBar").AddComponent<TweenScale>();
			GameObject.Find("greenBar").GetComponent<TweenScale>().from = new Vector2(1,1);
			GameObject.Find("greenBar").GetComponent<TweenScale>().to = new Vector2(1,0);
			GameObject.Find("greenBar").GetComponent<TweenScale>().duration = 7;
			collisionObject.GetComponent<RectTransform>().anchoredPosition = new Vector2(-51,384);
			// iTween rotates the syringe to 110 degrees on z.
			iTween.RotateTo(collisionObject.gameObject, iTween.Hash("z",110));
			StaticVariables.InjectionFillingReady = true;
		}
		else if (collisionObject.name == "Spoon" && gameObject.name == "ColliderChar") {
            MSState.audioClipSound(6, 0);
            // Each bite moves BowlSpoon to a spot that depends on the character. Values other than
            // 1 to 4 leave it where it is.
            if (StaticVariables.CharacterSelect == 1)
            {
                GameObject.Find("BowlSpoon").GetComponent<RectTransform>().anchoredPosition = new Vector2(47, 145);
            }
            else if (StaticVariables.CharacterSelect == 2)
            {
			    GameObject.Find("BowlSpoon").GetComponent<RectTransform>().anchoredPosition = new Vector2(53, 138);
            }
            else if (StaticVariables.CharacterSelect == 3)
            {
                GameObject.Find("BowlSpoon").GetComponent<RectTransform>().anchoredPosition = new Vector2(46, 120);
            }
            else if (StaticVariables.CharacterSelect == 4)
            {
                GameObject.Find("BowlSpoon").GetComponent<RectTransform>().anchoredPosition = new Vector2(43, 118);
            }
			// The food on the spoon shrinks from 0.49 to 0 over one second. removeTween then
			// destroys this added component, so each bite starts with exactly one TweenScale.
			GameObject.Find ("BowlSpoonCerelac").AddComponent<TweenScale>();
			GameObject.Find ("BowlSpoonCerelac").GetComponent<TweenScale>().from = new Vector2(0.49f,0.49f);
			GameObject.Find ("BowlSpoonCerelac").GetComponent<TweenScale>().to = new Vector2(0,0);
			GameObject.Find ("BowlSpoonCerelac").GetComponent<TweenScale>().duration = 1;
			GameObject.Find ("BowlSpoonCerelac").GetComponent<TweenScale>().AddOnFinished(removeTween);
			GameObject.Find ("BowlSpoonCerelac").GetComponent<TweenScale>().enabled = true;
			// The spoon is locked during the bite; removeTween sets it back to Untagged so another
			// scoop can be dragged.
			GameObject.Find("BowlSpoon").tag = "NotMove";

			// Each bite adds 0.1 to the fill while it is below 1 and the time bar is active. Image
			// clamps fillAmount to the range 0 to 1, so the check below succeeds on the bite that
			// reaches 1; after that the outer check blocks further bites from counting.
			if(GameObject.Find("greenbar").GetComponent<Image>().fillAmount<1 && GameObject.Find("timeBar").activeSelf)
            {
                GameObject.Find("greenbar").GetComponent<Image>().fillAmount = GameObject.Find("greenbar").GetComponent<Image>().fillAmount + 0.1f;
                if (GameObject.Find("greenbar").GetComponent<Image>().fillAmount >= 1)
                {
                    paticleSprinkle.SetActive(true);
                    GameObject.Find("timeBar").GetComponent<TweenPosition>().enabled = true;
                    // The popup is chosen by character number; for example, CharacterSelect 2
                    // finds popup2.
                    GameObject.Find("popup" + StaticVariables.CharacterSelect).GetComponent<Image>().enabled = true;
                    GameObject.Find("popup" + StaticVariables.CharacterSelect).GetComponent<TweenScale>().method = UITweener.Method.BounceIn;
                    GameObject.Find("popup" + StaticVariables.CharacterSelect).GetComponent<TweenScale>().enabled = true;
					GameObject.Find("Tick").GetComponent<Image>().enabled = true;
                    GameObject.Find("HomeButton2").GetComponent<Image>().enabled = true;
                    // addCall only writes a log message one second after the win.
                    Invoke("addCall", 1f);
                }
            }
		}
	}
    void addCall()
    {
        print("AD Pause");
    }
	/// <summary>
	/// Runs when the bite tween finishes. It destroys that tween, sends the spoon back to its rest
	/// position, unlocks it, hides both child images and restores the second child's scale to 0.49,
	/// the value the next bite tween starts from.
	/// </summary>
	void removeTween()
	{
		Destroy (GameObject.Find ("BowlSpoonCerelac").GetComponent<TweenScale> ());
		GameObject.Find("BowlSpoon").GetComponent<RectTransform>().anchoredPosition = new Vector2(67,-401);
		GameObject.Find("BowlSpoon").tag = "Untagged";
		GameObject.Find("BowlSpoon").GetComponent<Image>().enabled = true;
		GameObject.Find("BowlSpoon").transform.GetChild(0).GetComponent<Image>().enabled = false;
		GameObject.Find("BowlSpoon").transform.GetChild(1).GetComponent<Image>().enabled = false;
		GameObject.Find("BowlSpoon").transform.GetChild(1).localScale = new Vector2(0.49f,0.49f);
	}

	void stopHandAnimation()
	{
		Destroy(GameObject.Find("Hand"));
	}

	/// <summary>
	/// Twelve frames, 0.05 s apart (about 0.6 s in total), from the selected character's sprites;
	/// the cotton is unlocked only after the last frame.
	/// </summary>
	IEnumerator HandPressCharacterAnim(GameObject gobject)
	{
		yield return new WaitForSeconds(0.05f);
		// The frame path is built from the character number; for example, CharacterSelect 3 and
		// frame 1 load "5- Gameplay 2/character_3/left/1".
		gobject.GetComponent<Image>().sprite = Resources.Load<Sprite>("5- Gameplay 2/character_" + StaticVariables.CharacterSelect + "/left/1");
		yield return new WaitForSeconds(0.05f);
		gobject.GetComponent<Image>().sprite = Resources.Load<Sprite>("5- Gameplay 2/character_" + StaticVariables.CharacterSelect + "/left/2");
		yield return new WaitForSeconds(0.05f);
		gobject.GetComponent<Image>().sprite = Resources.Load<Sprite>("5- Gameplay 2/character_" + StaticVariables.CharacterSelect + "/left/3");
		yield return new WaitForSeconds(0.05f);
		gobject.GetComponent<Image>().sprite = Resources.Load<Sprite>("5- Gameplay 2/character_" + StaticVariables.CharacterSelect + "/left/4");
		yield return new WaitForSeconds(0.05f);
		gobject.GetComponent<Image>().sprite = Resources.Load<Sprite>("5- Gameplay 2/character_" + StaticVariables.CharacterSelect + "/left/5");
		yield return new WaitForSeconds(0.05f);
		gobject.GetComponent<Image>().sprite = Resources.Load<Sprite>("5- Gameplay 2/character_" + StaticVariables.CharacterSelect + "/left/6");
		yield return new WaitForSeconds(0.05f);
		gobject.GetComponent<Image>().sprite = Resources.Load<Sprite>("5- Gameplay 2/character_" + StaticVariables.CharacterSelect + "/left/7");
		yield return new WaitForSeconds(0.05f);
		gobject.GetComponent<Image>().sprite = Resources.Load<Sprite>("5- Gameplay 2/character_" + StaticVariables.CharacterSelect + "/left/8");
		yield return new WaitForSeconds(0.05f);
		gobject.GetComponent<Image>().sprite = Resources.Load<Sprite>("5- Gameplay 2/character_" + StaticVariables.CharacterSelect + "/left/9");
		yield return new WaitForSeconds(0.05f);
		gobject.GetComponent<Image>().sprite = Resources.Load<Sprite>("5- Gameplay 2/character_" + StaticVariables.CharacterSelect + "/left/10");
		yield return new WaitForSeconds(0.05f);
		gobject.GetComponent<Image>().sprite = Resources.Load<Sprite>("5- Gameplay 2/character_" + StaticVariables.CharacterSelect + "/left/11");
		yield return new WaitForSeconds(0.05f);
		gobject.GetComponent<Image>().sprite = Resources.Load<Sprite>("5- Gameplay 2/character_" + StaticVariables.CharacterSelect + "/left/12");
		// The cotton branch later sets this tag back to NotMove when rubbing completes.
		GameObject.Find("CottonBtn").tag = "Untagged";
	}
	/// <summary>
	/// Timeline after contact: 4 seconds of reading, a dip of the bar from 0.7 to 0.68 in 0.2
	/// seconds, a rise from 0.66 back to 0.7, then a smile. thermometerGo runs 2 seconds later,
	/// about 6.6 seconds after contact. The same TweenScale is reused by changing from and to and
	/// re-enabling it.
	/// </summary>
	IEnumerator scaleTemperatureBar()
	{
		yield return new WaitForSeconds(4f);
		GameObject.Find("thermometerBar").GetComponent<TweenScale>().from = new Vector2(1, 0.7f);
		GameObject.Find("thermometerBar").GetComponent<TweenScale>().to = new Vector2(1, 0.68f);
		GameObject.Find("thermometerBar").GetComponent<TweenScale>().duration = 0.2f;
		GameObject.Find("thermometerBar").GetComponent<TweenScale>().enabled = true;
		yield return new WaitForSeconds(0.3f);
		GameObject.Find("thermometerBar").GetComponent<TweenScale>().from = new Vector2(1, 0.66f);
		GameObject.Find("thermometerBar").GetComponent<TweenScale>().to = new Vector2(1, 0.7f);
		GameObject.Find("thermometerBar").GetComponent<TweenScale>().duration = 0.2f;
		GameObject.Find("thermometerBar").GetComponent<TweenScale>().enabled = true;
		yield return new WaitForSeconds(0.3f);
        GameObject.Find("GameManagerObject").SendMessage("SmileAnimationStart");
		Invoke ("thermometerGo", 2);
	}
	/// <summary>
	/// Slides the thermometer panel from x 256 to 600 in half a second, sends the card back with
	/// its own tween, marks tick 1, frees ToolAttach and releases the stethoscope button.
	/// </summary>
	void thermometerGo()
	{
		GameObject.Find ("thermometerBack").GetComponent<TweenPosition> ().from = new Vector2 (256, -100);
		GameObject.Find ("thermometerBack").GetComponent<TweenPosition> ().to = new Vector2 (600, -100);
		GameObject.Find ("thermometerBack").GetComponent<TweenPosition> ().duration = 0.5f;
		GameObject.Find ("thermometerBack").GetComponent<TweenPosition> ().enabled = true;
		GameObject.Find ("ThermometerCard").GetComponent<TweenPosition> ().enabled = true;
		GameObject.Find ("EmptyBtn").GetComponent<Image>().enabled = false;
		GameObject.Find ("Tick1").GetComponent<Image>().enabled = true;
		GameObject.Find ("StarParticles").GetComponent<RectTransform>().anchoredPosition = new Vector2(100,400);
		GameObject.Find ("StarParticles").GetComponent<ParticleSystem>().Play ();
		StaticVariables.ToolAttach = false;
		GameObject.Find ("SthethoscopeBtn").tag = "Untagged";
	}

    /// <summary>
    /// These toggle fields are not reset between runs, so a later run of the animation continues
    /// from whichever sprite was last shown.
    /// </summary>
    bool sthethAnim1 = false;
    bool sthethAnim2 = false;
    /// <summary>
    /// Timeline: the repeats begin 1 second after contact, the body sprite changing every 0.1
    /// seconds and the heart every 0.5 seconds. Both are cancelled 3.5 seconds after contact, so
    /// each one flickers for about 2.5 seconds. Half a second later the machine slides out.
    /// </summary>
    IEnumerator SthethAnimation(GameObject gobject)
	{
		yield return new WaitForSeconds(0.5f);
        InvokeRepeating("SthehAnimRepeat", 0.5f, 0.1f);
        InvokeRepeating("HeartAnim", 0.5f, 0.5f);
        // The entry tween is destroyed here so that, when a new TweenPosition is added later,
        // GetComponent returns the new one with the exit endpoints and not the old one.
        Destroy(GameObject.Find("SthethoscopeMachine").GetComponent<TweenPosition>());
		yield return new WaitForSeconds(3);
        CancelInvoke("SthehAnimRepeat");
        CancelInvoke("HeartAnim");
        StaticVariables.ToolAttach = false;
        GameObject.Find("GameManagerObject").SendMessage("SmileAnimationStart");
        yield return new WaitForSeconds(0.5f);
		GameObject.Find ("SthethoscopeMachine").AddComponent<TweenPosition>();
		GameObject.Find ("SthethoscopeMachine").GetComponent<TweenPosition> ().from = new Vector2 (0, -279);
		GameObject.Find ("SthethoscopeMachine").GetComponent<TweenPosition> ().to = new Vector2 (600, -279);
		GameObject.Find ("SthethoscopeMachine").GetComponent<TweenPosition> ().duration = 0.5f;
		GameObject.Find ("SthethoscopeMachine").GetComponent<TweenPosition> ().enabled = true;
		GameObject.Find ("SthethCable").GetComponent<TweenPosition> ().enabled = true;
		GameObject.Find ("StarParticles").GetComponent<RectTransform>().anchoredPosition = new Vector2(152,59);
		GameObject.Find ("StarParticles").GetComponent<ParticleSystem>().Play ();
		GameObject.Find ("EmptyBtn").GetComponent<Image>().enabled = false;
		GameObject.Find ("Tick2").GetComponent<Image>().enabled = true;
		GameObject.Find ("SyrupBtn").tag = "Untagged";
	}

    /// <summary>
    /// Each call flips the first child between two sprites loaded from Resources; with the
    /// 0.1-second repeat this gives ten swaps per second.
    /// </summary>
    void SthehAnimRepeat()
    {
        if (sthethAnim1 == false)
        {
            GameObject.Find("SthethoscopeMachine").transform.GetChild(0).GetComponent<Image>().sprite = Resources.Load<Sprite>("4- Gameplay/statho machine/health_2");
            sthethAnim1 = true;
        }
        else
        {
            GameObject.Find("SthethoscopeMachine").transform.GetChild(0).GetComponent<Image>().sprite = Resources.Load<Sprite>("4- Gameplay/statho machine/health_1");
            sthethAnim1 = false;
        }
    }
    /// <summary>
    /// The same alternation on the second child, paced at every 0.5 seconds by its InvokeRepeating.
    /// </summary>
    void HeartAnim()
    {
        if (sthethAnim2 == false)
        {
            GameObject.Find("SthethoscopeMachine").transform.GetChild(1).GetComponent<Image>().sprite = Resources.Load<Sprite>("4- Gameplay/statho machine/heart_2");
            sthethAnim2 = true;
        }
        else
        {
            GameObject.Find("SthethoscopeMachine").transform.GetChild(1).GetComponent<Image>().sprite = Resources.Load<Sprite>("4- Gameplay/statho machine/heart_1");
            sthethAnim2 = false;
        }
    }

	/// <summary>
	/// Called by the spoon child's scale tween when it finishes. It adds a new TweenPosition that
	/// slides the spoon from x 194 to 600 in half a second, then marks tick 3, frees ToolAttach,
	/// restores the smile and releases the pacifier button.
	/// </summary>
	void SyrupAnimComplete()
	{
		GameObject.Find ("Spoon").AddComponent<TweenPosition>();
		GameObject.Find ("Spoon").GetComponent<TweenPosition> ().from = new Vector2 (194, 197);
		GameObject.Find ("Spoon").GetComponent<TweenPosition> ().to = new Vector2 (600, 197);
		GameObject.Find ("Spoon").GetComponent<TweenPosition> ().duration = 0.5f;
		GameObject.Find ("Spoon").GetComponent<TweenPosition> ().enabled = true;
		GameObject.Find ("StarParticles").GetComponent<RectTransform>().anchoredPosition = new Vector2(107,217);
		GameObject.Find ("StarParticles").GetComponent<ParticleSystem> ().Play ();
		StaticVariables.ToolAttach = false;
		GameObject.Find ("GameManagerObject").SendMessage ("SmileAnimationStart");
		GameObject.Find ("EmptyBtn").GetComponent<Image>().enabled = false;
		GameObject.Find ("Tick3").GetComponent<Image>().enabled = true;
		GameObject.Find ("pacifierBtn").tag = "Untagged";
	}
}
