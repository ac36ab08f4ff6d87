// Stand-in for the iTween animation plug-in: every tween here has zero length, so its end state is
// applied at once. Transforms in the engine stand-in carry no parent offsets, so "islocal" moves
// and world moves are the same.
using System;
using System.Collections;
using UnityEngine;

public class iTween
{
	public enum EaseType { easeOutSine, easeInOutSine }

	public enum LoopType { pingPong }

	public static Hashtable Hash(params object[] args)
	{
		var hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
			hash[args[i]] = args[i + 1];
		return hash;
	}

	/// <summary>
	/// Goes to the coordinates named, or to the last point of a "path" of transforms.
	/// </summary>
	public static void MoveTo(GameObject target, Hashtable args)
	{
		Vector3 p = target.transform.position;
		if (args["path"] is Transform[] path)
			p = path[path.Length - 1].position;
		target.transform.position = new Vector3(Get(args, "x", p.x), Get(args, "y", p.y), Get(args, "z", p.z));
	}

	/// <summary>
	/// Comes from the coordinates named, so it ends where the object is.
	/// </summary>
	public static void MoveFrom(GameObject target, Hashtable args)
	{
	}

	/// <summary>
	/// A punch returns to the scale the object has.
	/// </summary>
	public static void PunchScale(GameObject target, Hashtable args)
	{
	}

	public static void RotateTo(GameObject target, Hashtable args)
	{
		Vector3 e = target.transform.eulerAngles;
		target.transform.eulerAngles = new Vector3(Get(args, "x", e.x), Get(args, "y", e.y), Get(args, "z", e.z));
	}

	public static void ValueTo(GameObject target, Hashtable args)
	{
		target.SendMessage((string)args["onupdate"], Get(args, "to", 0));
	}

	static float Get(Hashtable args, string key, float current)
	{
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : current;
	}
}
