/*
 * Drives the UI of a child-care mini-game: dragging tool buttons, a timed injection challenge, a
 * toy-tapping fill bar, the settings menu, music toggling and scene changes. Most methods are
 * public handlers for UI events and find scene objects by name on every call, so renaming an
 * object in the scene silently breaks the matching branch. BeginDrag picks a proxy object into
 * imageToMove, Drag moves that proxy to the pointer, and EndDrag hides it again. The injection
 * challenge shares StaticVariables flags: RetryButtonInjection arms the timer and filling,
 * injectionFillingDrag raises the handle, and Update judges the result against the elapsed time.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;

public class TouchTools : MonoBehaviour
{

    /// <summary>
    /// Proxy picked by the last BeginDrag and moved by Drag. It is never cleared, so it keeps
    /// pointing at the last proxy after EndDrag.
    /// </summary>
    GameObject imageToMove;
    /// <summary>
    /// Pointer position from the previous injectionFillingDrag call, used to tell whether the
    /// pointer moved down since then.
    /// </summary>
    private Vector2 lastTouchPosition;
    /// <summary>
    /// Sound player on the "SoundEffects" object; its audioClipSound takes a clip index, such as 0
    /// for button clicks, 4 while filling and 7 for toy taps.
    /// </summary>
    SoundEffectPlay MSState;
    public AudioSource MSource;
    /// <summary>
    /// Seconds counted by Update while StaticVariables.InjectionTimeStart is set. It is reset to
    /// zero only by RetryButtonInjection.
    /// </summary>
    float InjectionInsertTime;
    private Exit exit;
    /// <summary>
    /// Seconds left for LevelTimer, starting at one minute.
    /// </summary>
    private float clockTime = 60f;
    /// <summary>
    /// True while the settings menu is closed, so the next settingBtnClick opens it.
    /// </summary>
    private bool settingClick = true;

    /// <summary>
    /// Set in the Inspector and activated once the toy fill bar is full.
    /// </summary>
    public GameObject paticleSprinkle;

    // Use this for initialization
    void Start()
    {
        // Kept so HomeButtonClick can call StopIEnum on it before leaving the scene.
        exit = FindObjectOfType<Exit>();

        MSState = GameObject.Find("SoundEffects").GetComponent<SoundEffectPlay>();
        MSource = GameObject.Find("SoundEffects").GetComponent<AudioSource>();
        // PlayerPrefs "Music" is 0 for music on and 1 for off. GetInt returns 0 for a missing key,
        // so background music plays by default on a first run.
        if (PlayerPrefs.GetInt("Music") == 0)
        {

            GameObject.Find("GamePlayBackground").GetComponent<AudioSource>().Play();

        }
        else if (PlayerPrefs.GetInt("Music") == 1)
        {

            GameObject.Find("GamePlayBackground").GetComponent<AudioSource>().Pause();
        }

    }

    // Update is called once per frame
    void Update()
    {

        // The clock runs only between RetryButtonInjection and the success or failure branch
        // below, which clear the flag.
        if (StaticVariables.InjectionTimeStart)
        {
            InjectionInsertTime += Time.deltaTime;
        }
        // Injection judging runs only in scenes where "RetryInjectionButton" can be found, and
        // GameObject.Find skips inactive objects.
        if (GameObject.Find("RetryInjectionButton"))
        {
            // A disabled retry image means no failure has been shown yet, which keeps this branch
            // from firing again every frame.
            if (GameObject.Find("RetryInjectionButton").GetComponent<Image>().enabled == false)
            {
                // Too slow: more than 7 seconds have passed without the handle reaching -114. This
                // matches the 7-second green bar tween set in RetryButtonInjection.
                if (InjectionInsertTime > 7)
                {
                    // The handle starts at y -184 and rises in whole steps of 1, so it lands
                    // exactly on -114 after 70 steps and an exact float comparison holds.
                    if (GameObject.Find("handle").transform.localPosition.y != -114)
                    {
                        print("job Failed Too SLow " + InjectionInsertTime);
                        // Removing the tween freezes the green bar at its current scale.
                        // RetryButtonInjection adds a fresh one.
                        Destroy(GameObject.Find("greenBar").GetComponent<TweenScale>());
                        GameObject.Find("RetryInjectionButton").GetComponent<Image>().enabled = true;
                        StaticVariables.InjectionTimeStart = false;
                        StaticVariables.InjectionFillingReady = false;
                        return;
                    }

                }
            }
            // A disabled WellDontText image means success has not been shown yet.
            if (GameObject.Find("WellDontText").GetComponent<Image>().enabled == false)
            {
                // Success window: the handle reaches -114 between 3 and 7 seconds inclusive. For
                // example, 5.2 seconds passes, but 2.9 seconds falls to the too-fast branch below.
                if (InjectionInsertTime >= 3 && InjectionInsertTime <= 7)
                {
                    if (GameObject.Find("handle").transform.localPosition.y == -114)
                    {
                        print("job Completed " + InjectionInsertTime);
                        Destroy(GameObject.Find("greenBar").GetComponent<TweenScale>());
                        GameObject.Find("WellDontText").GetComponent<Image>().enabled = true;
                        GameObject.Find("StarParticles").GetComponent<ParticleSystem>().Play();
                        GameObject.Find("Tick3").GetComponent<Image>().enabled = true;
                        GameObject.Find("EmptyBtn").GetComponent<Image>().enabled = false;
                        StaticVariables.InjectionTimeStart = false;
                        StaticVariables.InjectionFillingReady = false;
                        // GameObject.Find no longer returns InjectionObj after this, so the object
                        // must be reactivated by other code before it can be used again.
                        GameObject.Find("InjectionObj").SetActive(false);
                        // Playing the tweens in reverse slides the time bar and tool buttons back
                        // to their start positions.
                        GameObject.Find("timeBar").GetComponent<TweenPosition>().PlayReverse();
                        GameObject.Find("HandBtn").GetComponent<TweenPosition>().PlayReverse();
                        GameObject.Find("CottonBtn").GetComponent<TweenPosition>().PlayReverse();
                        GameObject.Find("InjectionBtn").GetComponent<TweenPosition>().PlayReverse();
                        GameObject.Find("Tick1").GetComponent<Image>().enabled = false;
                        GameObject.Find("Tick2").GetComponent<Image>().enabled = false;
                        GameObject.Find("Tick3").GetComponent<Image>().enabled = false;
                        // The delay lets the success effects play before the button to the next
                        // stage appears.
                        Invoke("NextButtonActive", 2.5f);
                        return;

                    }
                }
            }   
            // Too fast: the handle already reached -114 before 3 seconds. The same retry image
            // guard stops this from repeating.
            if (GameObject.Find("RetryInjectionButton").GetComponent<Image>().enabled == false)
            {
                if (InjectionInsertTime < 3)
                {
                    if (GameObject.Find("handle").transform.localPosition.y == -114)
                    {
                        print("job Failed Too Fast " + InjectionInsertTime);
                        Destroy(GameObject.Find("greenBar").GetComponent<TweenScale>());
                        GameObject.Find("RetryInjectionButton").GetComponent<Image>().enabled = true;
                        StaticVariables.InjectionTimeStart = false;
                        StaticVariables.InjectionFillingReady = false;
                    }
                }
            }
            
        }
    }
    /// <summary>
    /// Called through Invoke by name after the injection succeeds; it shows the button that
    /// NextButtonClick maps to "GamePlay3".
    /// </summary>
    void NextButtonActive()
    {
        GameObject.Find("NextGamePlay2").GetComponent<Image>().enabled = true;
    }

    /// <summary>
    /// Re-arms the injection challenge. It hides the pressed retry image, zeroes the clock,
    /// rebuilds the green bar tween to shrink from full height to zero over 7 seconds, returns the
    /// handle to its start, and sets both flags so Update times and judges the attempt.
    /// </summary>
    public void RetryButtonInjection(RectTransform  image)
    {
        image.GetComponent<Image>().enabled = false;
        InjectionInsertTime = 0;

        GameObject.Find("greenBar").transform.localScale = new Vector2(1, 1);
        // Update destroys this tween on every success or failure, so a new one is added on each
        // retry.
        GameObject.Find("greenBar").AddComponent<TweenScale>();
        GameObject.Find("greenBar").GetComponent<TweenScale>().from = new Vector2(1, 1);
        GameObject.Find("greenBar").GetComponent<TweenScale>().to = new Vector2(1, 0);
        GameObject.Find("greenBar").GetComponent<TweenScale>().duration = 7f;
        GameObject.Find("greenBar").GetComponent<TweenScale>().enabled = true;



        // y -184 is 70 steps below the target of -114 used by injectionFillingDrag and Update.
        GameObject.Find("handle").transform.localPosition = new Vector2(-3, -184);

        StaticVariables.InjectionTimeStart = true;
        StaticVariables.InjectionFillingReady = true;

    }

    /// <summary>
    /// Counts clockTime down and writes it to the "Timer" text as mm:ss. Each call removes the
    /// frame's deltaTime and a further 0.1 seconds.
    /// </summary>
    public void LevelTimer()
    {
        // Once clockTime is at or below zero the method does nothing, so the text keeps its last
        // value.
        if (clockTime > 0)
        {
            clockTime -= Time.deltaTime;
            clockTime -= 0.1f;
            // The int casts truncate toward zero. For example, 59.5 gives 0 minutes and 59
            // seconds, shown as "00:59", and a small negative value such as -0.07 gives 0 and 0,
            // shown as "00:00".
            int seconds = (int)(clockTime % 60);
            int minutes = (int)(clockTime / 60);
            Debug.Log("Minutes:" + minutes + " Seconds:" + seconds);
            if (GameObject.Find("Timer").GetComponent<Text>().enabled == true)
            {
                GameObject.Find("Timer").GetComponent<Text>().text = minutes.ToString("00") + ":" + seconds.ToString("00");
            }
        }
    }

    /// <summary>
    /// Chooses what to drag from the pressed button's name. Most tools show a separate proxy
    /// object, place "EmptyBtn" at that tool's target anchored position as the drop marker, and
    /// show the hint. Buttons tagged "NotMove" and names that match no branch leave imageToMove
    /// unchanged.
    /// </summary>
    public void BeginDrag(RectTransform image)
    {
        print("NAMe::" + image.gameObject.name);
        if (image.name == "TemperatureBtn" && image.gameObject.tag != "NotMove")
        {

            imageToMove = GameObject.Find("ThermometerCard");
            GameObject.Find("EmptyBtn").GetComponent<RectTransform>().anchoredPosition = new Vector2(105, 331);
            GameObject.Find("EmptyBtn").GetComponent<Image>().enabled = true;
            imageToMove.GetComponent<Image>().enabled = true;
            GameObject.Find("hint").GetComponent<Image>().enabled = true;
        }
        else if (image.name == "SthethoscopeBtn" && image.gameObject.tag != "NotMove")
        {

            imageToMove = GameObject.Find("SthethCable");
            GameObject.Find("EmptyBtn").GetComponent<RectTransform>().anchoredPosition = new Vector2(105, 131);
            GameObject.Find("EmptyBtn").GetComponent<Image>().enabled = true;
            imageToMove.GetComponent<Image>().enabled = true;
            GameObject.Find("hint").GetComponent<Image>().enabled = true;


        }
        else if ((image.name == "SyrupBtn") && image.gameObject.tag != "NotMove")
        {

            imageToMove = GameObject.Find("Spoon");
            GameObject.Find("EmptyBtn").GetComponent<RectTransform>().anchoredPosition = new Vector2(105, -69);
            GameObject.Find("EmptyBtn").GetComponent<Image>().enabled = true;
            imageToMove.GetComponent<Image>().enabled = true;
            // The spoon's first child is a second image that appears only while it is dragged.
            imageToMove.transform.GetChild(0).GetComponent<Image>().enabled = true;
            GameObject.Find("hint").GetComponent<Image>().enabled = true;
        }
        else if ((image.name == "xrsayBtn") && image.gameObject.tag != "NotMove")
        {

            // The X-ray proxy has no drop marker, so EmptyBtn keeps its previous position and
            // visibility.
            imageToMove = GameObject.Find("XrayMove");
            imageToMove.GetComponent<Image>().enabled = true;
            GameObject.Find("hint").GetComponent<Image>().enabled = true;
        }
        else if ((image.name == "pacifierBtn") && image.gameObject.tag != "NotMove")
        {

            imageToMove = GameObject.Find("Pacifier");
            GameObject.Find("EmptyBtn").GetComponent<RectTransform>().anchoredPosition = new Vector2(105, -269);
            GameObject.Find("EmptyBtn").GetComponent<Image>().enabled = true;
            imageToMove.GetComponent<Image>().enabled = true;
            GameObject.Find("hint").GetComponent<Image>().enabled = true;
        }
        else if ((image.name == "InjectionBtn") && image.gameObject.tag != "NotMove")
        {

            imageToMove = GameObject.Find("InjectionObj");
            imageToMove.GetComponent<Image>().enabled = true;
            // All three children of InjectionObj are shown together with it and hidden again in
            // EndDrag.
            GameObject.Find("InjectionObj").transform.GetChild(0).GetComponent<Image>().enabled = true;
            GameObject.Find("InjectionObj").transform.GetChild(1).GetComponent<Image>().enabled = true;
            GameObject.Find("InjectionObj").transform.GetChild(2).GetComponent<Image>().enabled = true;
            GameObject.Find("hint").GetComponent<Image>().enabled = true;
            GameObject.Find("EmptyBtn").GetComponent<RectTransform>().anchoredPosition = new Vector2(200, -430);
            GameObject.Find("EmptyBtn").GetComponent<Image>().enabled = true;

        }
        else if ((image.name == "CottonBtn") && image.gameObject.tag != "NotMove")
        {

            imageToMove = GameObject.Find("Cotton");
            imageToMove.GetComponent<Image>().enabled = true;
            GameObject.Find("hint").GetComponent<Image>().enabled = true;
            GameObject.Find("EmptyBtn").GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -430);
            GameObject.Find("EmptyBtn").GetComponent<Image>().enabled = true;
        }
        else if ((image.name == "HandBtn") && image.gameObject.tag != "NotMove")
        {
            imageToMove = GameObject.Find("Hand");
            imageToMove.GetComponent<Image>().enabled = true;
            GameObject.Find("hint").GetComponent<Image>().enabled = true;
            GameObject.Find("EmptyBtn").GetComponent<RectTransform>().anchoredPosition = new Vector2(-200, -430);
            GameObject.Find("EmptyBtn").GetComponent<Image>().enabled = true;
        }
        else if ((image.name == "BowlSpoon") && image.gameObject.tag != "NotMove")
        {
            // BowlSpoon is dragged itself rather than through a proxy. Its own image is swapped
            // for its two child images while dragging.
            imageToMove = image.gameObject;

            image.GetComponent<Image>().enabled = false;
            imageToMove.transform.GetChild(0).GetComponent<Image>().enabled = true;
            imageToMove.transform.GetChild(1).GetComponent<Image>().enabled = true;
        }
    }
    /// <summary>
    /// Moves the current proxy to the pointer. ScreenToWorldPoint with z 10 places it 10 units in
    /// front of the main camera.
    /// </summary>
    public void Drag(RectTransform image)
    {
        if (imageToMove && image.gameObject.tag != "NotMove")
            imageToMove.transform.position = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10f));
    }

    /// <summary>
    /// Drag handler for the injection handle. Each call in which the pointer moved down since the
    /// previous call raises the handle by one unit, and it stops at y -114. Starting from -184, the
    /// handle needs 70 such calls to reach the value Update checks.
    /// </summary>
    public void injectionFillingDrag(RectTransform image)
    {
        // The filling sound starts only when the shared source is idle, so repeated drag calls
        // don't restart it.
        if (!MSource.isPlaying)
        MSState.audioClipSound(4, 0);
        // Before RetryButtonInjection sets this flag, or after Update clears it, the handle does
        // not move.
        if (StaticVariables.InjectionFillingReady)
        {
            if (image.transform.localPosition.y < -114)
            {
                    if (Input.mousePosition.y < lastTouchPosition.y)
                    {
                        image.transform.localPosition = new Vector2(image.transform.localPosition.x, image.transform.localPosition.y + 1);
                    }
            }
        }
        // This runs even when the handle doesn't move, so the next comparison is always against
        // the previous call's pointer position.
        lastTouchPosition = Input.mousePosition; // Set this frame's touch as the next frame's last touch
    }
    
    /// <summary>
    /// Undoes BeginDrag for the same button name: it hides the proxy and, where one was shown, the
    /// drop marker and hint. Branches that use imageToMove rely on BeginDrag having set it earlier.
    /// </summary>
    public void EndDrag(RectTransform image)
    {
        if (image.name == "TemperatureBtn" && image.gameObject.tag != "NotMove")
        {
            imageToMove.GetComponent<Image>().enabled = false;
            image.GetComponent<Image>().enabled = true;
            GameObject.Find("EmptyBtn").GetComponent<Image>().enabled = false;
            GameObject.Find("hint").GetComponent<Image>().enabled = false;
        }
        else if (image.name == "SthethoscopeBtn" && image.gameObject.tag != "NotMove")
        {
            imageToMove.GetComponent<Image>().enabled = false;
            image.GetComponent<Image>().enabled = true;
            GameObject.Find("EmptyBtn").GetComponent<Image>().enabled = false;
            GameObject.Find("hint").GetComponent<Image>().enabled = false;
        }
        else if ((image.name == "SyrupBtn") && image.gameObject.tag != "NotMove")
        {

            imageToMove.GetComponent<Image>().enabled = false;
            imageToMove.transform.GetChild(0).GetComponent<Image>().enabled = false;
            image.GetComponent<Image>().enabled = true;
            GameObject.Find("EmptyBtn").GetComponent<Image>().enabled = false;
            GameObject.Find("hint").GetComponent<Image>().enabled = false;
        }
        else if ((image.name == "xrsayBtn") && image.gameObject.tag != "NotMove")
        {

            imageToMove.GetComponent<Image>().enabled = false;
            image.GetComponent<Image>().enabled = true;
            GameObject.Find("EmptyBtn").GetComponent<Image>().enabled = false;
            GameObject.Find("hint").GetComponent<Image>().enabled = false;
        }
        else if ((image.name == "pacifierBtn") && image.gameObject.tag != "NotMove")
        {

            imageToMove.GetComponent<Image>().enabled = false;
            image.GetComponent<Image>().enabled = true;
            GameObject.Find("EmptyBtn").GetComponent<Image>().enabled = false;
            GameObject.Find("hint").GetComponent<Image>().enabled = false;
        }
        else if ((image.name == "InjectionBtn") && image.gameObject.tag != "NotMove")
        {

            imageToMove.GetComponent<Image>().enabled = false;
            GameObject.Find("InjectionObj").transform.GetChild(0).GetComponent<Image>().enabled = false;
            GameObject.Find("InjectionObj").transform.GetChild(1).GetComponent<Image>().enabled = false;
            GameObject.Find("InjectionObj").transform.GetChild(2).GetComponent<Image>().enabled = false;
            GameObject.Find("EmptyBtn").GetComponent<Image>().enabled = false;
            GameObject.Find("hint").GetComponent<Image>().enabled = false;

        }
        else if ((image.name == "CottonBtn") && image.gameObject.tag != "NotMove")
        {

            imageToMove.GetComponent<Image>().enabled = false;
            GameObject.Find("EmptyBtn").GetComponent<Image>().enabled = false;
            GameObject.Find("hint").GetComponent<Image>().enabled = false;
        }
        else if ((image.name == "HandBtn") && image.gameObject.tag != "NotMove")
        {
            imageToMove.GetComponent<Image>().enabled = false;
            GameObject.Find("hint").GetComponent<Image>().enabled = false;
            GameObject.Find("EmptyBtn").GetComponent<Image>().enabled = false;
        }
        else if ((image.name == "BowlSpoon") && image.gameObject.tag != "NotMove")
        {

            // BowlSpoon snaps back to a fixed anchored position instead of staying where it was
            // dropped.
            image.GetComponent<RectTransform>().anchoredPosition = new Vector2(67, -401);
            image.GetComponent<Image>().enabled = true;
            image.transform.GetChild(0).GetComponent<Image>().enabled = false;
            image.transform.GetChild(1).GetComponent<Image>().enabled = false;
        }

    }
    /// <summary>
    /// Plays the click sound, then loads the scene mapped to the button's name. Other names only
    /// play the sound.
    /// </summary>
    public void NextButtonClick(RectTransform image)
    {
        MSState.audioClipSound(0, 0);
        if (image.name == "NextGamePlay1")
        {
            print("LeadBoltCa");
            Application.LoadLevel("GamePlay2");
        }
        else if (image.name == "NextWeightScreen")
        {
            Application.LoadLevel("GamePlay");
        }
        else if (image.name == "NextGamePlay2")
        {
            Application.LoadLevel("GamePlay3");
        }
    }
    /// <summary>
    /// Opens or closes the settings menu by adding a TweenPosition to the Home, Sound and Restart
    /// buttons. The settings button stays non-interactable until settigAnimFinish runs, so a second
    /// click can't stack tweens on an animation that is still running.
    /// </summary>
    public void settingBtnClick()
    {
        MSState.audioClipSound(0, 0);

        GameObject.Find("SettingButton").GetComponent<Button>().interactable = false;
        if (settingClick == true)
        {
            settingClick = false;
            // Opening drops the buttons to y -115, -230 and -345, with delays of 0, 0.4 and 0.6
            // seconds.
            GameObject.Find("HomeButton").AddComponent<TweenPosition>();
            GameObject.Find("HomeButton").GetComponent<TweenPosition>().from = GameObject.Find("HomeButton").transform.localPosition;
            GameObject.Find("HomeButton").GetComponent<TweenPosition>().to = new Vector3(0, -115, 0);
            GameObject.Find("HomeButton").GetComponent<TweenPosition>().duration = 0.2f;
            GameObject.Find("HomeButton").GetComponent<TweenPosition>().enabled = true;

            GameObject.Find("SoundButton").AddComponent<TweenPosition>();
            GameObject.Find("SoundButton").GetComponent<TweenPosition>().from = GameObject.Find("SoundButton").transform.localPosition;
            GameObject.Find("SoundButton").GetComponent<TweenPosition>().to = new Vector3(0, -230, 0);
            GameObject.Find("SoundButton").GetComponent<TweenPosition>().duration = 0.2f;
            GameObject.Find("SoundButton").GetComponent<TweenPosition>().delay = 0.4f;
            GameObject.Find("SoundButton").GetComponent<TweenPosition>().enabled = true;

            GameObject.Find("Restart").AddComponent<TweenPosition>();
            GameObject.Find("Restart").GetComponent<TweenPosition>().from = GameObject.Find("Restart").transform.localPosition;
            GameObject.Find("Restart").GetComponent<TweenPosition>().to = new Vector3(0, -345, 0);
            GameObject.Find("Restart").GetComponent<TweenPosition>().duration = 0.2f;
            GameObject.Find("Restart").GetComponent<TweenPosition>().delay = 0.6f;
            // Restart finishes last, after 0.6 + 0.2 = 0.8 seconds, so its callback re-enables the
            // menu once every tween is done.
            GameObject.Find("Restart").GetComponent<TweenPosition>().AddOnFinished(settigAnimFinish);
            GameObject.Find("Restart").GetComponent<TweenPosition>().enabled = true;
        }
        else
        {
            settingClick = true;
            GameObject.Find("HomeButton").AddComponent<TweenPosition>();
            GameObject.Find("HomeButton").GetComponent<TweenPosition>().from = GameObject.Find("HomeButton").transform.localPosition;
            // Closing returns each button to the origin in reverse order. HomeButton moves last
            // this time, so it carries the finish callback.
            GameObject.Find("HomeButton").GetComponent<TweenPosition>().to = Vector3.zero;
            GameObject.Find("HomeButton").GetComponent<TweenPosition>().AddOnFinished(settigAnimFinish);
            GameObject.Find("HomeButton").GetComponent<TweenPosition>().duration = 0.2f;
            GameObject.Find("HomeButton").GetComponent<TweenPosition>().delay = 0.6f;
            GameObject.Find("HomeButton").GetComponent<TweenPosition>().enabled = true;

            GameObject.Find("SoundButton").AddComponent<TweenPosition>();
            GameObject.Find("SoundButton").GetComponent<TweenPosition>().from = GameObject.Find("SoundButton").transform.localPosition;
            GameObject.Find("SoundButton").GetComponent<TweenPosition>().to = Vector3.zero;
            GameObject.Find("SoundButton").GetComponent<TweenPosition>().duration = 0.2f;
            GameObject.Find("SoundButton").GetComponent<TweenPosition>().delay = 0.4f;
            GameObject.Find("SoundButton").GetComponent<TweenPosition>().enabled = true;

            GameObject.Find("Restart").AddComponent<TweenPosition>();
            GameObject.Find("Restart").GetComponent<TweenPosition>().from = GameObject.Find("Restart").transform.localPosition;
            GameObject.Find("Restart").GetComponent<TweenPosition>().to = Vector3.zero;
            GameObject.Find("Restart").GetComponent<TweenPosition>().duration = 0.2f;
            GameObject.Find("Restart").GetComponent<TweenPosition>().delay = 0.2f;
            GameObject.Find("Restart").GetComponent<TweenPosition>().enabled = true;
        }
    }

    /// <summary>
    /// Finish callback for the menu tweens. It re-enables the settings button and destroys the
    /// three added tweens, so the next click starts from newly added components with fresh from and
    /// to values.
    /// </summary>
    public void settigAnimFinish()
    {
        GameObject.Find("SettingButton").GetComponent<Button>().interactable = true;
        Destroy(GameObject.Find("HomeButton").GetComponent<TweenPosition>());
        Destroy(GameObject.Find("SoundButton").GetComponent<TweenPosition>());
        Destroy(GameObject.Find("Restart").GetComponent<TweenPosition>());

    }

    /// <summary>
    /// Flips the "Music" preference, pauses or resumes the background source, and swaps the button
    /// sprite loaded from Resources to match.
    /// </summary>
    public void musicButton(RectTransform image)
    {
        MSState.audioClipSound(0, 0);
        if (PlayerPrefs.GetInt("Music") == 0)
        {

            GameObject.Find("GamePlayBackground").GetComponent<AudioSource>().Pause();
            image.gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Buttons/sound_off");
            PlayerPrefs.SetInt("Music", 1);


        }
        else
        {

            GameObject.Find("GamePlayBackground").GetComponent<AudioSource>().Play();
            image.gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Buttons/sound_on");

            PlayerPrefs.SetInt("Music", 0);
        }
    }

    /// <summary>
    /// Stops the Exit component's coroutine, then requests the level selection scene and resets the
    /// shared static state.
    /// </summary>
    public void HomeButtonClick()
    {
        exit.StopIEnum();
        MSState.audioClipSound(0, 0);
        Application.LoadLevel("LevelSelection");
        StaticVariables.resetAllVariables();
    }

    public void RestartButtonClick()
    {
        MSState.audioClipSound(0, 0);
        // Reloads the current scene by its build index. Static variables survive a scene load, so
        // they are reset here as well.
        Application.LoadLevel(Application.loadedLevel);
        StaticVariables.resetAllVariables();
    }

    /// <summary>
    /// Toy tap handler. It plays the tap sound and the toy's rotation tween, and StopTweenRotation
    /// ends the tween and advances the fill bar.
    /// </summary>
    public void ToysPointerDown(GameObject gobject)
    {
        MSState.audioClipSound(7, 0);
        gobject.GetComponent<TweenRotation>().Play();
        // Started by name with gobject as its argument, so renaming the coroutine breaks this call
        // without a compile error.
        StartCoroutine("StopTweenRotation", gobject);
    }

    /// <summary>
    /// After 0.4 seconds it disables the rotation and adds 0.1 to the "greenbar" fill. This is a
    /// different object name from the "greenBar" used by the injection code.
    /// </summary>
    IEnumerator StopTweenRotation(GameObject gobject)
    {
        yield return new WaitForSeconds(0.4f);
        gobject.GetComponent<TweenRotation>().enabled = false;
        // Once the fill reaches 1, taps still rotate and play a sound but neither change the bar
        // nor repeat the reward.
        if (GameObject.Find("greenbar").GetComponent<Image>().fillAmount < 1)
        {
            GameObject.Find("greenbar").GetComponent<Image>().fillAmount += 0.1f;
            if (GameObject.Find("greenbar").GetComponent<Image>().fillAmount >= 1)
            {
                paticleSprinkle.SetActive(true);
                GameObject.Find("timeBar").GetComponent<TweenPosition>().enabled = true;
                // The popup name is built from StaticVariables.CharacterSelect, so each selectable
                // character needs a matching "popup" object in the scene.
                GameObject.Find("popup" + StaticVariables.CharacterSelect).GetComponent<Image>().enabled = true;
                GameObject.Find("popup" + StaticVariables.CharacterSelect).GetComponent<TweenScale>().method = UITweener.Method.BounceIn;
                GameObject.Find("popup" + StaticVariables.CharacterSelect).GetComponent<TweenScale>().enabled = true;
                GameObject.Find("Tick").GetComponent<Image>().enabled = true;
                GameObject.Find("HomeButton2").GetComponent<Image>().enabled = true;
                // Called after a delay so the reward effects appear before addCall runs.
                Invoke("addCall", 1.5f);
            }
        }
    }

    /// <summary>
    /// Invoked by name from StopTweenRotation; it calls ON_SUCCESS on the static
    /// AdsController._AdsController instance.
    /// </summary>
    void addCall()
    {
        print("AD Pause");
        AdsController._AdsController.ON_SUCCESS();
    }
}
