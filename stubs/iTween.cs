// Replacement for the iTween animation library, written from this game's calls: Hash, MoveTo, PunchScale and
// ColorTo, each tween a component that runs on the engine's frames.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public string kind;
	public Hashtable args;
	public float elapsed;
	Vector3 from;
	Color fromColor, to;

	public static Hashtable Hash(params object[] pairs)
	{
		var hash = new Hashtable();
		for (int i = 0; i + 1 < pairs.Length; i += 2)
			hash[pairs[i]] = pairs[i + 1];
		return hash;
	}

	// Takes the object's x to the given x, eased in and out with overshoot.
	public static void MoveTo(GameObject target, Hashtable args) { Add(target, "move", args).from = target.transform.position; }

	// A call while the object's punch still runs changes nothing.
	public static void PunchScale(GameObject target, Hashtable args)
	{
		foreach (var c in target.components)
			if (c is iTween t && t.kind == "punch")
				return;
		Add(target, "punch", args).from = target.transform.localScale;
	}

	public static void ColorTo(GameObject target, Hashtable args)
	{
		var to = (Color)args["color"];
		var t = Add(target, "color", args);
		t.to = to;
		t.fromColor = target.GetComponent<Renderer>().material.color;
	}

	static iTween Add(GameObject target, string kind, Hashtable args)
	{
		var t = target.AddComponent<iTween>();
		t.kind = kind;
		t.args = args;
		return t;
	}

	float Get(string key) => args.ContainsKey(key) ? Convert.ToSingle(args[key]) : 0;

	public virtual void Update()
	{
		elapsed += Time.deltaTime;
		float run = elapsed - Get("delay"), time = Get("time");
		if (run < 0)
			return;
		float p = run / time;
		if (p >= 1)
		{
			if ("loop".Equals(args["LoopType"]))
				p = run % time / time;
			else
			{
				p = 1;
				Destroy(this);
			}
		}
		if (kind == "move")
		{
			Vector3 position = transform.position;
			position.x = p == 1 ? Get("x") : from.x + (Get("x") - from.x) * EaseInOutBack(p);
			transform.position = position;
		}
		else if (kind == "punch")
		{
			float k = (float)Math.Sin(p * Math.PI * 4) * (1 - p);
			transform.localScale = from + new Vector3(Get("x") * k, Get("y") * k, 0);
		}
		else
		{
			Color c = fromColor;
			renderer.material.color = new Color(c.r + (to.r - c.r) * p, c.g + (to.g - c.g) * p, c.b + (to.b - c.b) * p, c.a + (to.a - c.a) * p);
		}
	}

	static float EaseInOutBack(float p)
	{
		float s = 1.70158f * 1.525f;
		p *= 2;
		if (p < 1)
			return 0.5f * (p * p * ((s + 1) * p - s));
		p -= 2;
		return 0.5f * (p * p * ((s + 1) * p + s) + 2);
	}
}
