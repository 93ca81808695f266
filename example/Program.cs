/*
 * Adds a Camera and FlickeringLight to one object, FadeInOut to a second and a GUIText with
 * rollCredits to a third. It then steps the stub player about every 33 ms with the keys pressed
 * since the last frame, until some component loads a level.
 */
using System.Diagnostics;
using UnityEngine;

var camera = new GameObject();
var main = camera.AddComponent<Camera>();
camera.AddComponent<FlickeringLight>();
new GameObject().AddComponent<FadeInOut>();
var credits = new GameObject();
var text = credits.AddComponent<GUIText>();
credits.AddComponent<rollCredits>();
var clock = Stopwatch.StartNew();
var then = 0f;
while (Application.loadedLevelName == null)
{
	Thread.Sleep(33);
	var now = (float)clock.Elapsed.TotalSeconds;
	var keys = new List<string>();
	while (!Console.IsInputRedirected && Console.KeyAvailable) keys.Add(Console.ReadKey(true).Key.ToString());
	Player.Frame(now - then, [.. keys]);
	// then is still 0 only after the first frame, so the text is printed once, as that frame left
	// it.
	if (then == 0) Console.Write(text.text);
	if ((int)now > (int)then) Console.WriteLine($"{(int)now} s: alpha {GUI.color.a:0.00}, background {main.backgroundColor}, credits y {credits.transform.position.y:0.00}");
	then = now;
}
Console.WriteLine($"Loaded level {Application.loadedLevelName}");
