using UnityEngine;


public class CallAdd : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	/// <summary>
	/// Reschedules itself every 1.5 seconds once first called; nothing here starts it.
	/// </summary>
	void addCall() {
		Invoke("addCall",1.5f);

	}
	// Update is called once per frame
	void Update () {
	
	}
}
