// Stand-in for iTween (not iTween): a small working ScaleTo that animates localScale to the given
// "x", "y", "z" over "time" seconds (1 when not given).
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	Vector3 from, to;
	float time, elapsed;

	public static Hashtable Hash (params object[] args)
	{
		Hashtable hash = new Hashtable();
		for (int i = 0; i < args.Length; i += 2)
			hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void ScaleTo (GameObject target, Hashtable args)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.from = target.transform.localScale;
		tween.to = new Vector3(Value(args, "x", tween.from.x), Value(args, "y", tween.from.y), Value(args, "z", tween.from.z));
		tween.time = Value(args, "time", 1);
	}

	static float Value (Hashtable args, string key, float otherwise)
	{
		return args.Contains(key) ? Convert.ToSingle(args[key]) : otherwise;
	}

	void Update ()
	{
		elapsed += Time.deltaTime;
		transform.localScale = Vector3.Lerp(from, to, elapsed / time);
		if (elapsed >= time)
			Destroy(this);
	}
}
