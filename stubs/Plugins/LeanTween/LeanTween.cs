// Stand-in for the LeanTween tweening library (outside code that can't be had). Plain: a tween
// reaches its end value at once; nothing is animated.
using UnityEngine;

public enum LeanTweenType
{
	linear,
	easeOutElastic
}

public class LTDescr
{
	public int id;
	public LTDescr setEase(LeanTweenType easeType) { return this; }
}

public static class LeanTween
{
	static int lastId;

	public static LTDescr scale(GameObject gameObject, Vector3 to, float time)
	{
		gameObject.transform.localScale = to;
		return new LTDescr { id = ++lastId };
	}

	public static void cancel(GameObject gameObject) { }
}
