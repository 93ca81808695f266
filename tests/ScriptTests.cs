/*
 * Each test first loads a named level to clear the stub player's components, pending Start calls
 * and coroutines. It then adds fresh objects, steps fixed 0.1 s frames, and checks GUI.color, the
 * camera background or the loaded level name.
 */
using UnityEngine;
using Xunit;

public class ScriptTests
{
	/// <summary>
	/// Each frame adds 0.1 s of delta time and presses the same buttons, so ten frames make one
	/// second.
	/// </summary>
	static void Play(int frames, params string[] buttons)
	{
		while (frames-- > 0) Player.Frame(0.1f, buttons);
	}

	[Fact]
	public void FadeFallsFromOpaqueAndTurnsBackWithinZeroToOne()
	{
		Application.LoadLevel("Fade");
		var fade = new GameObject().AddComponent<FadeInOut>();
		Play(10);
		Assert.Equal(0.7f, GUI.color.a, 3);
		var overlay = GUI.drawn;
		Play(30);
		Assert.Same(overlay, GUI.drawn);
		Assert.Equal(0f, GUI.color.a);
		fade.fadeOut();
		Play(40);
		Assert.Equal(1f, GUI.color.a);
	}

	[Fact]
	public void BackgroundBlendsToANewOpaqueColourAndHoldsItUntilFiveSeconds()
	{
		Application.LoadLevel("Background");
		var camera = new GameObject();
		var main = camera.AddComponent<Camera>();
		var light = camera.AddComponent<FlickeringLight>();
		Play(12);
		var colour = light.bgColor;
		Assert.Equal(1f, colour.a);
		Assert.Equal(colour, main.backgroundColor);
		// The 12 earlier frames plus these 36 make 4.8 s, and the 4 that follow bring it to 5.2 s,
		// just past five seconds.
		Play(36);
		Assert.Equal(colour, main.backgroundColor);
		Play(4);
		Assert.NotEqual(colour, light.bgColor);
	}

	[Theory]
	[InlineData(299, 2, "")]
	[InlineData(1, 1, "Escape")]
	public void CreditsLoadTheMainMenuAboveThreeOrOnEscape(int before, int after, string button)
	{
		Application.LoadLevel("Credits");
		var credits = new GameObject();
		var text = credits.AddComponent<GUIText>();
		credits.AddComponent<rollCredits>();
		Play(before);
		Assert.Contains("Thanks for playing!", text.text);
		Assert.Equal("Credits", Application.loadedLevelName);
		Play(after, button);
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}
}
