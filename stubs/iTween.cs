// Stand-in for the iTween tweening plug-in: a tween is a script added to the tweened object that
// runs over the engine's frames in scaled time. After "delay" it goes linearly in "time" seconds to
// the named x/y/z position (MoveTo), euler angle (RotateTo) or alpha of the GUITexture or GUIText
// colour (FadeTo), then sends "onComplete" to "onCompleteTarget". The ease type is not used. A new
// tween replaces one of the same kind on the same axes; tweens of other axes go on beside it.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class iTween : MonoBehaviour
{
	string kind;
	Dictionary<string, float> to, from;
	float time, delay, elapsed;
	string onComplete;
	GameObject onCompleteTarget;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable h = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2) h[args[i]] = args[i + 1];
		return h;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, "move", args, "x", "y", "z"); }
	public static void RotateTo(GameObject target, Hashtable args) { Launch(target, "rotate", args, "x", "y", "z"); }
	public static void FadeTo(GameObject target, Hashtable args) { Launch(target, "fade", args, "alpha"); }

	static void Launch(GameObject target, string kind, Hashtable args, params string[] keys)
	{
		Dictionary<string, float> to = new Dictionary<string, float>();
		foreach (string key in keys) if (args.ContainsKey(key)) to[key] = Convert.ToSingle(args[key]);
		foreach (Component c in target.components.ToArray())
		{
			iTween old = c as iTween;
			if (old != null && old.kind == kind && old.to.Keys.Intersect(to.Keys)) old.Remove();
		}
		iTween t = target.AddComponent<iTween>();
		t.kind = kind;
		t.to = to;
		t.time = args.ContainsKey("time") ? Convert.ToSingle(args["time"]) : 1f;
		t.delay = args.ContainsKey("delay") ? Convert.ToSingle(args["delay"]) : 0f;
		t.onComplete = args["oncomplete"] as string;
		t.onCompleteTarget = args["oncompletetarget"] as GameObject ?? target;
	}

	void Remove()
	{
		Engine.scripts.Remove(this);
		gameObject.components.Remove(this);
		destroyed = true;
	}

	Dictionary<string, float> Values()
	{
		Vector3 v = kind == "move" ? transform.position : transform.localEulerAngles;
		Color c = guiTexture != null ? guiTexture.color : guiText != null ? guiText.color : Color.white;
		return new Dictionary<string, float> { { "x", v.x }, { "y", v.y }, { "z", v.z }, { "alpha", c.a } };
	}

	void Apply(Dictionary<string, float> now)
	{
		Vector3 v = new Vector3(now["x"], now["y"], now["z"]);
		if (kind == "move") transform.position = v;
		if (kind == "rotate") transform.localEulerAngles = v;
		if (kind == "fade" && guiTexture != null) guiTexture.color = new Color(guiTexture.color.r, guiTexture.color.g, guiTexture.color.b, now["alpha"]);
		if (kind == "fade" && guiText != null) guiText.color = new Color(guiText.color.r, guiText.color.g, guiText.color.b, now["alpha"]);
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		if (elapsed < delay) return;
		if (from == null) from = Values();
		float p = time <= 0 ? 1 : Mathf.Clamp01((elapsed - delay) / time);
		Dictionary<string, float> now = Values();
		foreach (KeyValuePair<string, float> goal in to) now[goal.Key] = from[goal.Key] + (goal.Value - from[goal.Key]) * p;
		Apply(now);
		if (p < 1) return;
		Remove();
		if (onComplete != null) onCompleteTarget.SendMessage(onComplete);
	}
}

static class KeysExtension
{
	internal static bool Intersect(this Dictionary<string, float>.KeyCollection a, Dictionary<string, float>.KeyCollection b)
	{
		foreach (string k in a) if (b.Contains(k)) return true;
		return false;
	}
}
