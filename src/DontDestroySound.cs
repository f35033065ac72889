using UnityEngine;

public class DontDestroySound : MonoBehaviour {
	// Use this for initialization
	void Start () {

			// Runs in Start, so the object survives loads only from its first frame.
			DontDestroyOnLoad (gameObject);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
