/*
 * Runs a character selection screen: four character images replay eleven-frame sprite animations
 * on staggered timers, and buttons toggle the music and sound prefs, go back to the main menu, or
 * pick a character and load the next scene. Start caches the sound player and the Exit component,
 * and every button handler uses them, so Start must have run before any button is pressed. Picking
 * a character stores its number in a static field, shows a loading object, and loads
 * WeightMeasureScreen 3.5 seconds later.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;
using UnityEngine.UI;

public class SelectionScipt : MonoBehaviour
{
    /// <summary>
    /// Assigned in the Inspector and switched on by LevelLoad while the next scene waits, so it
    /// must be set before LevelSelect is used.
    /// </summary>
    public GameObject loadingGO;

    SoundEffectPlay MSState;

    Exit exit;
    void Start ()
    {
        // Both lookups happen once, here: GameObject.Find needs an active object named
        // SoundEffects, and FindObjectOfType takes the first active Exit it finds.
        exit = FindObjectOfType<Exit>();
        MSState = GameObject.Find("SoundEffects").GetComponent<SoundEffectPlay>();

        // Each character restarts its animation every 2.2 s, with start offsets of 0.5, 1.0, 1.2
        // and 1.6 s so the four don't move in step. One run lasts 0.1 + 0.2 + 9 × 0.1 = 1.2 s, so
        // it ends before that character's next run begins.
        InvokeRepeating("BabyAnimRun1", 0.5f, 2.2f);
        InvokeRepeating("BabyAnimRun2", 1f, 2.2f);
        InvokeRepeating("BabyAnimRun3", 1.2f, 2.2f);
        InvokeRepeating("BabyAnimRun4", 1.6f, 2.2f);
    }

    void Update ()
    {
    }
    /// <summary>
    /// The character is looked up by name on every repeat. Find returns null if Character1 is
    /// missing or inactive, and the coroutine would then throw at its first sprite assignment. The
    /// string form of StartCoroutine passes the object in as the coroutine's argument.
    /// </summary>
    void BabyAnimRun1()
    {
        StartCoroutine("BabyAnimation1", GameObject.Find("Character1"));
    }

    void BabyAnimRun2()

    {
        StartCoroutine("BabyAnimation2", GameObject.Find("Character2"));	
    }

    void BabyAnimRun3()
    {
        StartCoroutine("BabyAnimation3", GameObject.Find("Character3"));
    }
    void BabyAnimRun4()
    {
        StartCoroutine("BabyAnimation4", GameObject.Find("Character4"));
    }
    /// <summary>
    /// Shows frames 1 to 11 from a Resources path in order. Frame 1 holds 0.2 s and the middle
    /// frames 0.1 s each. The last frame stays on screen until the next run sets frame 1, about 1.1
    /// s later (2.2 − 1.2 + 0.1).
    /// </summary>
    IEnumerator BabyAnimation1(GameObject gobject)
    {

        yield return new WaitForSeconds(0.1f);
        gobject.GetComponent<Image>().sprite = Resources.Load<Sprite>("2- Selection Screen/baby-1/babybody2smilingLayingAnim.1");
        yield return new WaitForSeconds(0.2f);
        gobject.GetComponent<Image>().sprite = Resources.Load<Sprite>("2- Selection Screen/baby-1/babybody2smilingLayingAnim.2");
        yield return new WaitForSeconds(0.1f);
        gobject.GetComponent<Image>().sprite = Resources.Load<Sprite>("2- Selection Screen/baby-1/babybody2smilingLayingAnim.3");
        yield return new WaitForSeconds(0.1f);
        gobject.GetComponent<Image>().sprite = Resources.Load<Sprite>("2- Selection Screen/baby-1/babybody2smilingLayingAnim.4");
        yield return new WaitForSeconds(0.1f);
        gobject.GetComponent<Image>().sprite = Resources.Load<Sprite>("2- Selection Screen/baby-1/babybody2smilingLayingAnim.5");
        yield return new WaitForSeconds(0.1f);
        gobject.GetComponent<Image>().sprite = Resources.Load<Sprite>("2- Selection Screen/baby-1/babybody2smilingLayingAnim.6");
        yield return new WaitForSeconds(0.1f);
        gobject.GetComponent<Image>().sprite = Resources.Load<Sprite>("2- Selection Screen/baby-1/babybody2smilingLayingAnim.7");
        yield return new WaitForSeconds(0.1f);
        gobject.GetComponent<Image>().sprite = Resources.Load<Sprite>("2- Selection Screen/baby-1/babybody2smilingLayingAnim.8");
        yield return new WaitForSeconds(0.1f);
        gobject.GetComponent<Image>().sprite = Resources.Load<Sprite>("2- Selection Screen/baby-1/babybody2smilingLayingAnim.9");
        yield return new WaitForSeconds(0.1f);
        gobject.GetComponent<Image>().sprite = Resources.Load<Sprite>("2- Selection Screen/baby-1/babybody2smilingLayingAnim.10");
        yield return new WaitForSeconds(0.1f);
        gobject.GetComponent<Image>().sprite = Resources.Load<Sprite>("2- Selection Screen/baby-1/babybody2smilingLayingAnim.11");
    }
    /// <summary>
    /// Same timing as BabyAnimation1, using the second character's frame set.
    /// </summary>
    IEnumerator BabyAnimation2(GameObject gobject)
    {
        yield return new WaitForSeconds(0.1f);
        gobject.GetComponent<Image>().sprite = Resources.Load<Sprite>("2- Selection Screen/baby-2/babybodysmilingLayingAnim.1");
        yield return new WaitForSeconds(0.2f);
        gobject.GetComponent<Image>().sprite = Resources.Load<Sprite>("2- Selection Screen/baby-2/babybodysmilingLayingAnim.2");
        yield return new WaitForSeconds(0.1f);
        gobject.GetComponent<Image>().sprite = Resources.Load<Sprite>("2- Selection Screen/baby-2/babybodysmilingLayingAnim.3");
        yield return new WaitForSeconds(0.1f);
        gobject.GetComponent<Image>().sprite = Resources.Load<Sprite>("2- Selection Screen/baby-2/babybodysmilingLayingAnim.4");
        yield return new WaitForSeconds(0.1f);
        gobject.GetComponent<Image>().sprite = Resources.Load<Sprite>("2- Selection Screen/baby-2/babybodysmilingLayingAnim.5");
        yield return new WaitForSeconds(0.1f);
        gobject.GetComponent<Image>().sprite = Resources.Load<Sprite>("2- Selection Screen/baby-2/babybodysmilingLayingAnim.6");
        yield return new WaitForSeconds(0.1f);
        gobject.GetComponent<Image>().sprite = Resources.Load<Sprite>("2- Selection Screen/baby-2/babybodysmilingLayingAnim.7");
        yield return new WaitForSeconds(0.1f);
        gobject.GetComponent<Image>().sprite = Resources.Load<Sprite>("2- Selection Screen/baby-2/babybodysmilingLayingAnim.8");
        yield return new WaitForSeconds(0.1f);
        gobject.GetComponent<Image>().sprite = Resources.Load<Sprite>("2- Selection Screen/baby-2/babybodysmilingLayingAnim.9");
        yield return new WaitForSeconds(0.1f);
        gobject.GetComponent<Image>().sprite = Resources.Load<Sprite>("2- Selection Screen/baby-2/babybodysmilingLayingAnim.10");
        yield return new WaitForSeconds(0.1f);
        gobject.GetComponent<Image>().sprite = Resources.Load<Sprite>("2- Selection Screen/baby-2/babybodysmilingLayingAnim.11");
    }
    /// <summary>
    /// Same timing again; this set's sprites are named by bare frame numbers.
    /// </summary>
    IEnumerator BabyAnimation3(GameObject gobject)
    {
        yield return new WaitForSeconds(0.1f);
        gobject.GetComponent<Image>().sprite = Resources.Load<Sprite>("2- Selection Screen/baby-3/1");
        yield return new WaitForSeconds(0.2f);
        gobject.GetComponent<Image>().sprite = Resources.Load<Sprite>("2- Selection Screen/baby-3/2");
        yield return new WaitForSeconds(0.1f);
        gobject.GetComponent<Image>().sprite = Resources.Load<Sprite>("2- Selection Screen/baby-3/3");
        yield return new WaitForSeconds(0.1f);
        gobject.GetComponent<Image>().sprite = Resources.Load<Sprite>("2- Selection Screen/baby-3/4");
        yield return new WaitForSeconds(0.1f);
        gobject.GetComponent<Image>().sprite = Resources.Load<Sprite>("2- Selection Screen/baby-3/5");
        yield return new WaitForSeconds(0.1f);
        gobject.GetComponent<Image>().sprite = Resources.Load<Sprite>("2- Selection Screen/baby-3/6");
        yield return new WaitForSeconds(0.1f);
        gobject.GetComponent<Image>().sprite = Resources.Load<Sprite>("2- Selection Screen/baby-3/7");
        yield return new WaitForSeconds(0.1f);
        gobject.GetComponent<Image>().sprite = Resources.Load<Sprite>("2- Selection Screen/baby-3/8");
        yield return new WaitForSeconds(0.1f);
        gobject.GetComponent<Image>().sprite = Resources.Load<Sprite>("2- Selection Screen/baby-3/9");
        yield return new WaitForSeconds(0.1f);
        gobject.GetComponent<Image>().sprite = Resources.Load<Sprite>("2- Selection Screen/baby-3/10");
        yield return new WaitForSeconds(0.1f);
        gobject.GetComponent<Image>().sprite = Resources.Load<Sprite>("2- Selection Screen/baby-3/11");
    }

    IEnumerator BabyAnimation4(GameObject gobject)
    {
        yield return new WaitForSeconds(0.1f);
        gobject.GetComponent<Image>().sprite = Resources.Load<Sprite>("2- Selection Screen/baby-4/1");
        yield return new WaitForSeconds(0.2f);
        gobject.GetComponent<Image>().sprite = Resources.Load<Sprite>("2- Selection Screen/baby-4/2");
        yield return new WaitForSeconds(0.1f);
        gobject.GetComponent<Image>().sprite = Resources.Load<Sprite>("2- Selection Screen/baby-4/3");
        yield return new WaitForSeconds(0.1f);
        gobject.GetComponent<Image>().sprite = Resources.Load<Sprite>("2- Selection Screen/baby-4/4");
        yield return new WaitForSeconds(0.1f);
        gobject.GetComponent<Image>().sprite = Resources.Load<Sprite>("2- Selection Screen/baby-4/5");
        yield return new WaitForSeconds(0.1f);
        gobject.GetComponent<Image>().sprite = Resources.Load<Sprite>("2- Selection Screen/baby-4/6");
        yield return new WaitForSeconds(0.1f);
        gobject.GetComponent<Image>().sprite = Resources.Load<Sprite>("2- Selection Screen/baby-4/7");
        yield return new WaitForSeconds(0.1f);
        gobject.GetComponent<Image>().sprite = Resources.Load<Sprite>("2- Selection Screen/baby-4/8");
        yield return new WaitForSeconds(0.1f);
        gobject.GetComponent<Image>().sprite = Resources.Load<Sprite>("2- Selection Screen/baby-4/9");
        yield return new WaitForSeconds(0.1f);
        gobject.GetComponent<Image>().sprite = Resources.Load<Sprite>("2- Selection Screen/baby-4/10");
        yield return new WaitForSeconds(0.1f);
        gobject.GetComponent<Image>().sprite = Resources.Load<Sprite>("2- Selection Screen/baby-4/11");
    }

    /// <summary>
    /// Plays the click as sound number 0 with no delay, then flips the Music pref. A value of 0,
    /// which is also what is read when the key is unset, means the music is playing. So the first
    /// press pauses BackgroundMusic and stores 1, and the next press resumes it and stores 0.
    /// </summary>
    public void musicButton()
    {

        MSState.audioClipSound (0, 0f);
        if (PlayerPrefs.GetInt("Music")==0)
        {
            GameObject.Find("BackgroundMusic").GetComponent<AudioSource>().Pause();
            PlayerPrefs.SetInt("Music", 1);
        }
        else
        {
            GameObject.Find("BackgroundMusic").GetComponent<AudioSource>().Play();
            PlayerPrefs.SetInt("Music", 0);
        }
    }
    /// <summary>
    /// Flips the Sound pref between 0 and 1; SoundEffectPlay plays clips only while it is 0, and
    /// this button plays no click of its own.
    /// </summary>
    public void SoundButton()
    {
        if (PlayerPrefs.GetInt("Sound") == 0)
        {
            PlayerPrefs.SetInt("Sound", 1);
        }
        else
        {
            PlayerPrefs.SetInt("Sound", 0);
        }
    }
    /// <summary>
    /// Calls StopIEnum on the cached Exit and queues the click, then destroys three objects found
    /// by name before MainMenu is loaded.
    /// </summary>
    public void backButton()
    {
		exit.StopIEnum ();
        MSState.audioClipSound (0, 0f);

        Destroy (GameObject.Find ("BackgroundMusic"));
        Destroy (GameObject.Find ("AppTrackerAndroid"));
        Destroy (GameObject.Find ("Chartboost"));
        Application.LoadLevel ("MainMenu");

    }
    /// <summary>
    /// CharacterNo comes from the button's own setting. It is kept in a static field, which holds
    /// its value after the scene changes. The music object is destroyed at once, while LevelLoad
    /// delays the scene change itself.
    /// </summary>
    public void LevelSelect(int CharacterNo)
    {
		exit.StopIEnum ();
        MSState.audioClipSound (0, 0f);
        StaticVariables.CharacterSelect = CharacterNo;
        Destroy(GameObject.Find("BackgroundMusic"));
        StartCoroutine(LevelLoad());
        
    }
    /// <summary>
    /// Shows the loading object, waits 1 s, calls LOADING_2 on the instance held in
    /// AdsController._AdsController, then waits 2.5 s more before loading WeightMeasureScreen, 3.5
    /// s after the press in all. WaitForSeconds counts scaled time, so a time scale of 0 would hold
    /// the screen here.
    /// </summary>
    IEnumerator LevelLoad()
    {
        loadingGO.SetActive(true);
        yield return new WaitForSeconds(1.0f);
        AdsController._AdsController.LOADING_2();
        yield return new WaitForSeconds(2.5f);
        Application.LoadLevel("WeightMeasureScreen");
    }

}
