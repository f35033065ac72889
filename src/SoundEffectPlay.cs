/*
 * Plays short sound effects by number: a caller queues a number and schedules a delayed Invoke,
 * which later dequeues it and plays the matching clip once through this object's AudioSource.
 */
using UnityEngine;
using System.Collections.Generic;
public class SoundEffectPlay : MonoBehaviour {
	public AudioClip buttonSound,heartBeat,cotton,injection,pressSound,medicine,Toys;
	int number;
	Queue<int> numbers = new Queue<int>();


	void Start () {
	}

	void Update () {
	
	}
	/// <summary>
	/// Pending numbers are queued, so each invoke plays its own sound in call order; every caller
	/// passes the same delay.
	/// </summary>
	public void audioClipSound(int no,float delay)
	{
		numbers.Enqueue(no);
		Invoke ("audioplaysound", delay);
	}
	public void audioplaysound()
	{
		number = numbers.Dequeue();
		// Sound plays only while the Sound pref is 0, its value when the key is unset. Numbers 0,
		// 1, 2 and 4 to 7 pick a clip, and any other number is dequeued without playing anything.
		if (PlayerPrefs.GetInt ("Sound") == 0) {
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
