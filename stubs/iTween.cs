// Replacement for iTween: Hash builds the arguments and RotateTo turns the object's
// localEulerAngles to the angles given over "time" (1 s unless given), frame by frame.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	Vector3 from, to;
	float time, elapsed;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void RotateTo(GameObject target, Hashtable args)
	{
		iTween tween = target.AddComponent<iTween>();
		Vector3 angles = target.transform.localEulerAngles;
		tween.from = angles;
		tween.to = new Vector3(Angle(args, "x", angles.x), Angle(args, "y", angles.y), Angle(args, "z", angles.z));
		tween.time = Angle(args, "time", 1f);
	}

	static float Angle(Hashtable args, string key, float otherwise)
	{
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		float f = elapsed >= time - 0.001f ? 1f : elapsed / time;
		transform.localEulerAngles = from * (1f - f) + to * f;
		if (f >= 1f) Destroy(this);
	}
}
