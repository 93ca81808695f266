/*
 * Recolors the main camera background in a loop: Start launches a coroutine that picks a random
 * opaque color and blends toward it, repeating while looping stays true.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class FlickeringLight : MonoBehaviour
{
	public virtual void Start() => StartCoroutine(bgColorShifter());

	public virtual IEnumerator bgColorShifter()
	{
		// looping is checked only between five-second cycles.
		while (looping)
		{
			bgColor.r = UnityEngine.Random.value;
			bgColor.g = UnityEngine.Random.value;
			bgColor.b = UnityEngine.Random.value;
			bgColor.a = 1.0f;
			var t = 0f;
			var start = Time.time;
			var currentColor = Camera.main.backgroundColor;
			while (t < 5f)
			{
				// Lerp clamps t to 0..1, so the blend completes after one second and then holds.
				Camera.main.backgroundColor = Color.Lerp(currentColor, bgColor, t);
				yield return new WaitForSeconds(0.03f);
				t = Time.time - start;
			}
		}
	}

	public virtual void Main()
	{
	}

	public FlickeringLight() => looping = true;

	public Color bgColor;

	public bool looping;
}
