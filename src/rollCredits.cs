/*
 * Writes the credits into the attached GUIText at Start, then scrolls the object upward each frame
 * and loads the MainMenu scene after Escape or once it rises above y 3.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class rollCredits : MonoBehaviour
{
	public virtual void Start()
	{
		var GText = (GUIText)GetComponent(typeof(GUIText));
		var CreditsText = "You truly are a wizard!\n";
		CreditsText = RuntimeServices.op_Addition(CreditsText, "Thanks for playing!\n");
		CreditsText = RuntimeServices.op_Addition(CreditsText, "Created by Alex Example\n");
		CreditsText = RuntimeServices.op_Addition(CreditsText, "Game Jam 2014\n");
		CreditsText = RuntimeServices.op_Addition(CreditsText, "\nSources:\n");
		CreditsText = RuntimeServices.op_Addition(CreditsText, "http://www.dafont.com/\n");
		CreditsText = RuntimeServices.op_Addition(CreditsText, "https://music.example/artist-one\n");
		CreditsText = RuntimeServices.op_Addition(CreditsText, "https://files.example/track-one.wav\n");
		CreditsText = RuntimeServices.op_Addition(CreditsText, "https://files.example/track-two\n");
		CreditsText = RuntimeServices.op_Addition(CreditsText, "https://video.example/track-three\n");
		GText.text = CreditsText;
		crawling = true;
	}

	public virtual void Update()
	{
		if (!crawling) return;
		// Moves 0.1 units per second along its up axis; starting at y 0, it would pass 3 after 30
		// seconds.
		transform.Translate(Vector3.up * Time.deltaTime * 0.1f);
		// Returns while Escape is not pressed this frame and y is at most 3.
		if (!Input.GetButtonDown("Escape") && gameObject.transform.position.y <= 3) return;
		Application.LoadLevel("MainMenu");
	}

	public virtual void Main()
	{
	}

	public rollCredits()
	{
	}

	public bool crawling;
}
