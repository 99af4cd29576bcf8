// The start: plays the engine's part. It builds the scenes (Scenes.cs), runs frames and takes a
// player's commands from standard input, one a line, until the input ends.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Player
{
	/// <summary>
	/// Exit code 1 means the scene named on the command line (SplashScene when none is given) is
	/// not in the table; otherwise every input line goes to Do until the input ends, and the result
	/// is 0.
	/// </summary>
	public static int Main(string[] args)
	{
		if (!Open(args.Length > 0 ? args[0] : "SplashScene")) return 1;
		string line;
		while ((line = Console.ReadLine()) != null) Do(line);
		return 0;
	}

	// Starts the game at the named scene.
	public static bool Open(string scene)
	{
		// The table must be filled before the check below; filling it again on a later Open only
		// overwrites the same keys.
		Scenes.Add();
		if (!Engine.scenes.ContainsKey(scene))
		{
			Console.WriteLine("no scene " + scene + "; scenes: " + string.Join(", ", Engine.scenes.Keys));
			return false;
		}
		Engine.Open(scene);
		return true;
	}

	// Carries out one command; one that cannot be carried out says why in one line and changes nothing.
	public static void Do(string line)
	{
		// Runs of spaces give no empty words, so a blank or all-space line does nothing.
		string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return;
		string error = null;
		float seconds = 0;
		// A time that is not a number or is negative fails Seconds and falls to the
		// unknown-command error; Run makes whole 0.02 s frames, so wait 1 runs 50 frames.
		if (words[0] == "wait" && words.Length == 2 && Seconds(words[1], out seconds)) Engine.Run(seconds);
		else if (words[0] == "tap" && words.Length == 2) error = Tap(words[1]);
		else if (words[0] == "drag" && (words.Length == 3 || words.Length == 4 && Seconds(words[3], out seconds)))
		{
			// The first name not found on screen becomes the error; Drag then checks the
			// colliders.
			error = Missing(words[1]) ?? Missing(words[2]) ?? Engine.Drag(GameObject.Find(words[1]), GameObject.Find(words[2]), seconds);
		}
		else if (words[0] == "click" && words.Length > 1) error = Click(line.Trim().Substring(5).Trim());
		else if (words[0] == "look" && words.Length == 1) Look();
		else if (words[0] == "look" && words.Length == 2) error = Look(words[1]);
		else error = "unknown command: " + line.Trim() + " (wait S, tap NAME, drag NAME ONTO [S], click TEXT, look [NAME])";
		if (error != null) Console.WriteLine(error);
	}

	/// <summary>
	/// Invariant culture makes 0.5 parse the same under any system locale.
	/// </summary>
	static bool Seconds(string word, out float seconds)
	{
		return float.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds) && seconds >= 0;
	}

	static string Missing(string name)
	{
		return GameObject.Find(name) == null ? "no " + name + " on screen" : null;
	}

	// A tap takes a frame, so a scene it asks for opens.
	static string Tap(string name)
	{
		var gameObject = GameObject.Find(name);
		var button = gameObject == null ? null : gameObject.GetComponent<tk2dButton>();
		// The button's Tap gives an error text or null, and only on null does a frame run.
		string error = Missing(name) ?? (button == null ? name + " is no button" : button.Tap());
		if (error == null) Engine.Frame();
		return error;
	}

	// The GUI button answers in the next frame.
	static string Click(string text)
	{
		// Only buttons drawn by OnGUI in the last frame can be clicked; clicked is answered by the
		// OnGUI of the one frame run here and cleared at its end.
		if (!GUILayout.drawn.Contains("button: " + text)) return "no button " + text;
		GUILayout.clicked = text;
		Engine.Frame();
		return null;
	}

	static void Look()
	{
		// Only objects of the loaded scene that are active are listed, and a sprite or text with
		// alpha 0 counts as hidden.
		foreach (var gameObject in Engine.objects.Where(g => g != null && g.activeInHierarchy))
		{
			var sprite = gameObject.GetComponent<tk2dSprite>();
			var mesh = gameObject.GetComponent<tk2dTextMesh>();
			var text = gameObject.GetComponent<Text>();
			if (sprite != null && sprite.color.a > 0) Console.WriteLine("sprite " + gameObject.name);
			if (mesh != null && mesh.color.a > 0) Console.WriteLine("text " + gameObject.name + ": " + mesh.text);
			if (text != null && text.color.a > 0) Console.WriteLine("text " + gameObject.name + ": " + text.text);
		}
		foreach (string drawn in GUILayout.drawn) Console.WriteLine(drawn);
	}

	static string Look(string name)
	{
		// Unlike GameObject.Find, this also finds inactive objects, so a hidden one can still be
		// looked at.
		var gameObject = Engine.objects.FirstOrDefault(g => g.name == name && g != null);
		if (gameObject == null) return "no " + name + " in " + Engine.scene;
		var transform = gameObject.transform;
		var parts = new List<string> { "active " + gameObject.activeInHierarchy, "position " + transform.position, "scale " + transform.localScale, "rotation " + transform.localEulerAngles };
		var sprite = gameObject.GetComponent<tk2dSprite>();
		if (sprite != null) parts.Add("alpha " + sprite.color.a.ToString("F2"));
		var collider = gameObject.GetComponent<Collider>();
		if (collider != null) parts.Add("collider " + (collider.enabled ? "on" : "off"));
		var button = gameObject.GetComponent<tk2dButton>();
		if (button != null) parts.Add("button " + (button.enabled ? "on" : "off"));
		var mesh = gameObject.GetComponent<tk2dTextMesh>();
		if (mesh != null) parts.Add("text \"" + mesh.text + "\" " + mesh.color);
		var text = gameObject.GetComponent<Text>();
		if (text != null) parts.Add("text \"" + text.text + "\" " + text.color);
		var renderer = gameObject.GetComponent<Renderer>();
		if (renderer != null) parts.Add("offset " + renderer.sharedMaterial.GetTextureOffset("_MainTex"));
		var animation = gameObject.GetComponent<Animation>();
		if (animation != null) parts.Add("clip " + (animation.isPlaying ? "playing" : "stopped"));
		var sound = gameObject.GetComponent<AudioSource>();
		if (sound != null) parts.Add("sound " + (sound.isPlaying ? "playing" : "stopped"));
		var particles = gameObject.GetComponent<ParticleSystem>();
		if (particles != null) parts.Add("particles " + (particles.isPlaying ? "playing" : "stopped"));
		Console.WriteLine(name + ": " + string.Join(", ", parts));
		return null;
	}
}
