using UnityEngine;
public class SoundEffectPlay : MonoBehaviour {
	public AudioClip buttonSound,heartBeat,cotton,injection,pressSound,medicine,Toys;
	int number;


	void Start () {
	}

	void Update () {
	
	}
	/// <summary>
	/// Only one pending number is kept: a second call before the delay ends overwrites it, so both
	/// invokes play the later sound.
	/// </summary>
	public void audioClipSound(int no,float delay)
	{
		number = no;
		Invoke ("audioplaysound", delay);
	}
	public void audioplaysound()
	{
		// Sound pref 0 means on, so an unset key plays sounds.
		if (PlayerPrefs.GetInt ("Sound") == 0) {
			// Number 3 and values above 7 play nothing.
			if (number == 0) {
				GetComponent<AudioSource> ().PlayOneShot (buttonSound);
			} else if (number == 1) {
				GetComponent<AudioSource> ().PlayOneShot (heartBeat);
			} else if (number == 2) {
				GetComponent<AudioSource> ().PlayOneShot (cotton);
			} else if (number == 4) {
				GetComponent<AudioSource> ().PlayOneShot (injection);
			} else if (number == 5) {
				GetComponent<AudioSource> ().PlayOneShot (pressSound);
			} else if (number == 6) {
				GetComponent<AudioSource> ().PlayOneShot (medicine);
			} else if (number == 7) {
				GetComponent<AudioSource> ().PlayOneShot (Toys);
			}
		}
	}
}
