// A small working replacement for the iTween tweening script, which no registry serves: MoveTo and
// ScaleTo move only the axes they name, over one second of game time with the named easing, land
// exactly on the target, then send oncomplete to oncompleteTarget.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {
	public enum EaseType { easeInOutSine, easeInSine }

	Hashtable args;
	bool scale;
	Vector3 from;
	float elapsed;

	/// <summary>Pairs of key and value; keys are read in either case.</summary>
	public static Hashtable Hash (params object[] args) {
		Hashtable hash = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i < args.Length; i += 2) hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo (GameObject target, Hashtable args) {
		Launch(target, args, false);
	}

	public static void ScaleTo (GameObject target, Hashtable args) {
		Launch(target, args, true);
	}

	static void Launch (GameObject target, Hashtable args, bool scale) {
		iTween tween = target.AddComponent<iTween>();
		tween.args = args;
		tween.scale = scale;
		tween.from = scale ? target.transform.localScale : target.transform.position;
	}

	void Update () {
		elapsed += Time.deltaTime;
		double t = Math.Min(elapsed, 1);
		double k = (EaseType)args["easetype"] == EaseType.easeInSine ? 1 - Math.Cos(t * Math.PI / 2) : (1 - Math.Cos(t * Math.PI)) / 2;
		Vector3 now = new Vector3(Axis("x", from.x, k, t), Axis("y", from.y, k, t), from.z);
		if (scale) transform.localScale = now;
		else transform.position = now;
		if (t < 1) return;
		Destroy(this);
		((GameObject)args["oncompletetarget"]).SendMessage((string)args["oncomplete"]);
	}

	float Axis (string key, float start, double k, double t) {
		if (!args.ContainsKey(key)) return start;
		float end = Convert.ToSingle(args[key]);
		return t < 1 ? (float)(start + (end - start) * k) : end;
	}
}
