// A stand-in for NGUI's TweenScale: while enabled, moves its object's localScale from `from` to `to`
// over `duration` seconds.
using UnityEngine;

public class TweenScale : MonoBehaviour
{
	public Vector3 from = Vector3.one;
	public Vector3 to = Vector3.one;
	public float duration = 1;
	float factor;

	void Update()
	{
		factor += Time.deltaTime / duration;
		transform.localScale = Vector3.Lerp(from, to, factor);
	}
}
