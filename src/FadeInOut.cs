using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class FadeInOut : MonoBehaviour
{
	/// <summary>
	/// Runs every GUI event, but alpha advances on repaint events alone; clamping keeps it in
	/// 0..1 once fully faded.
	/// </summary>
	public virtual void OnGUI()
	{
		if (Event.current.type == EventType.Repaint)
		{
			alpha += fadeDir * fadeSpeed * Time.deltaTime;
			alpha = Mathf.Clamp01(alpha);
		}
		GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, alpha);
		GUI.depth = drawDepth;
		// The tint alpha from GUI.color sets how dark the overlay looks.
		if (blackTexture == null)
		{
			blackTexture = new Texture2D(2, 2);
			blackTexture.SetPixel(0, 0, Color.black);
			blackTexture.SetPixel(1, 0, Color.black);
			blackTexture.SetPixel(0, 1, Color.black);
			blackTexture.SetPixel(1, 1, Color.black);
			blackTexture.Apply();
		}
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), blackTexture);
	}

	public virtual void fadeIn() => fadeDir = -1;

	public virtual void fadeOut() => fadeDir = 1;

	/// <summary>
	/// Starts fully opaque and fades toward transparent, at 0.3 per second taking about 3.3
	/// seconds.
	/// </summary>
	public virtual void Start()
	{
		alpha = 1;
		fadeIn();
	}

	public virtual void Main()
	{
	}

	public FadeInOut()
	{
		fadeSpeed = 0.3f;
		drawDepth = -1000;
		alpha = 1.0f;
		fadeDir = -1;
	}

	public float fadeSpeed;

	public int drawDepth;

	private float alpha;

	private int fadeDir;

	private Texture2D blackTexture;
}
