// Stand-in for iTween, the tweening library that no package registry serves: a small replacement
// of the calls the game makes. A tween is a component on its target that moves one value linearly
// from start to end over "time" (scaled time, or real time with "ignoretimescale"); a punch ends
// where it started. Then it removes itself and sends "oncomplete" to "oncompletetarget" (default:
// the target). A new tween of the same kind on the same object replaces the one running. Easing
// is not modelled.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
	string kind;
	float duration, elapsed;
	bool ignoreTimeScale;
	Action<float> apply;
	string onComplete;
	GameObject onCompleteTarget;

	public static Hashtable Hash(params object[] arguments)
	{
		Hashtable hash = new Hashtable();
		for (int i = 0; i + 1 < arguments.Length; i += 2)
		{
			hash[arguments[i]] = arguments[i + 1];
		}
		return hash;
	}

	/// <summary>Fades the alpha ("alpha" or "a") of the target's sprite or text.</summary>
	public static void FadeTo(GameObject target, Hashtable arguments)
	{
		SpriteRenderer sprite = target.GetComponent<SpriteRenderer>();
		TextMesh text = target.GetComponent<TextMesh>();
		float from = sprite != null ? sprite.color.a : text != null ? text.color.a : 1;
		float to = Number(arguments, arguments.ContainsKey("alpha") ? "alpha" : "a", from);
		Launch(target, "FadeTo", arguments, delegate(float t)
		{
			float alpha = from + (to - from) * t;
			if (sprite != null)
			{
				sprite.color = new Color(sprite.color.r, sprite.color.g, sprite.color.b, alpha);
			}
			if (text != null)
			{
				text.color = new Color(text.color.r, text.color.g, text.color.b, alpha);
			}
		});
	}

	public static void MoveBy(GameObject target, Hashtable arguments)
	{
		Vector3 from = target.transform.position;
		Vector3 to = new Vector3(from.x + Number(arguments, "x", 0), from.y + Number(arguments, "y", 0), from.z + Number(arguments, "z", 0));
		Launch(target, "MoveBy", arguments, t => target.transform.position = Vector3.Lerp(from, to, t));
	}

	/// <summary>Scales from the given size back to the target's own.</summary>
	public static void ScaleFrom(GameObject target, Hashtable arguments)
	{
		Vector3 to = target.transform.localScale;
		Vector3 from = new Vector3(Number(arguments, "x", to.x), Number(arguments, "y", to.y), Number(arguments, "z", to.z));
		Launch(target, "ScaleFrom", arguments, t => target.transform.localScale = Vector3.Lerp(from, to, t));
	}

	public static void PunchScale(GameObject target, Hashtable arguments)
	{
		Launch(target, "PunchScale", arguments, t => { });
	}

	public static void PunchRotation(GameObject target, Hashtable arguments)
	{
		Launch(target, "PunchRotation", arguments, t => { });
	}

	static float Number(Hashtable arguments, string key, float otherwise)
	{
		return arguments.ContainsKey(key) ? Convert.ToSingle(arguments[key]) : otherwise;
	}

	static void Launch(GameObject target, string kind, Hashtable arguments, Action<float> apply)
	{
		foreach (iTween running in target.components.OfType<iTween>().Where(t => t.kind == kind).ToArray())
		{
			Destroy(running);
		}
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.apply = apply;
		tween.duration = Number(arguments, "time", 1);
		tween.ignoreTimeScale = arguments.ContainsKey("ignoretimescale") && (bool)arguments["ignoretimescale"];
		tween.onComplete = (string)arguments["oncomplete"];
		tween.onCompleteTarget = (GameObject)arguments["oncompletetarget"] ?? target;
	}

	void Update()
	{
		elapsed += ignoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime;
		float t = duration > 0 ? Math.Min(1, elapsed / duration) : 1;
		apply(t);
		if (t >= 1)
		{
			Destroy(this);
			if (onComplete != null)
			{
				onCompleteTarget.SendMessage(onComplete);
			}
		}
	}
}
