using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Starts the game as the engine would (the logo scene first) and plays it from the commands read on
/// standard input, one a line: wait S, left S, right S, touch X S, escape, click NAME, show.
/// </summary>
public static class Program
{
	/// <summary>Where PlayerPrefs keeps best score, play count and ad count between runs.</summary>
	public static readonly string PrefsFile = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");

	public static void Main()
	{
		PlayerPrefs.Open(PrefsFile);
		Scenes.Register();
		Engine.LoadLevel("logo");
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			try
			{
				Run(line);
			}
			catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException)
			{
				Console.WriteLine("[error] " + line + ": wait S, left S, right S, touch X S, escape, click NAME or show");
			}
		}
	}

	public static void Run(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return;
		switch (words[0])
		{
			case "wait": Hold(0, Frames(words[1])); break;
			case "left": Hold(-1, Frames(words[1])); break;
			case "right": Hold(1, Frames(words[1])); break;
			case "touch": Touch(float.Parse(words[1], CultureInfo.InvariantCulture), Frames(words[2])); break;
			case "escape":
				Input.keysDown.Add(KeyCode.Escape);
				Engine.Frame();
				Input.keysDown.Clear();
				break;
			case "click": Click(words[1]); break;
			case "show": Show(); break;
			default: throw new FormatException();
		}
	}

	static int Frames(string seconds) =>
		(int)Math.Round(float.Parse(seconds, CultureInfo.InvariantCulture) / Engine.FrameTime);

	static void Hold(float axis, int frames)
	{
		Input.horizontal = axis;
		for (int i = 0; i < frames; i++) Engine.Frame();
		Input.horizontal = 0;
	}

	/// <summary>One finger at screen x: Began, Stationary..., Ended.</summary>
	static void Touch(float x, int frames)
	{
		for (int i = 0; i < frames; i++)
		{
			TouchPhase phase = i == 0 ? TouchPhase.Began : i == frames - 1 ? TouchPhase.Ended : TouchPhase.Stationary;
			Input.touches.Add(new Touch { position = new Vector2(x, Screen.height / 2f), phase = phase });
			Engine.Frame();
			Input.touches.Clear();
		}
	}

	/// <summary>A button press inside one frame: the button's ChangeToScene, as the event system presses it.</summary>
	static void Click(string name)
	{
		GameObject button = GameObject.Find(name);
		if (button == null)
		{
			Console.WriteLine("[error] no active object " + name);
			return;
		}
		Engine.Frame(() => button.SendMessage("ChangeToScene"));
	}

	static void Show()
	{
		GameObject[] active = Engine.Objects.Where(o => o.activeInHierarchy).ToArray();
		Console.WriteLine("scene " + Engine.LevelName + " at " + Time.timeSinceLevelLoad.ToString("0.0", CultureInfo.InvariantCulture) + " s");
		GameObject player = active.FirstOrDefault(o => o.tag == "Player");
		if (player != null) Console.WriteLine("  player at (" + player.transform.position.x.ToString("0.00", CultureInfo.InvariantCulture)
			+ ", " + player.transform.position.y.ToString("0.00", CultureInfo.InvariantCulture) + ")");
		foreach (GameObject o in active)
		{
			Text text = o.GetComponent<Text>();
			if (text != null) Console.WriteLine("  text " + o.name + ": " + text.text);
			Scrollbar bar = o.GetComponent<Scrollbar>();
			if (bar != null) Console.WriteLine("  bar " + o.name + ": " + bar.size.ToString("0.000", CultureInfo.InvariantCulture));
			SpriteRenderer sprite = o.GetComponent<SpriteRenderer>();
			if (sprite != null && sprite.sprite != null) Console.WriteLine("  sprite " + o.name + ": " + sprite.sprite.name);
			Color color = o.renderer != null ? o.renderer.material.color : Color.white;
			if (!color.Equals(Color.white)) Console.WriteLine("  color " + o.name + ": ("
				+ string.Join(", ", new[] { color.r, color.g, color.b, color.a }.Select(v => Math.Round(v * 255))) + ")");
			Animator animator = o.GetComponent<Animator>();
			if (animator != null && animator.BoolsOn.Any()) Console.WriteLine("  animations " + o.name + ": " + string.Join(", ", animator.BoolsOn));
		}
		Console.WriteLine("  objects: " + string.Join(", ", active.GroupBy(o => o.name)
			.Select(g => g.Count() == 1 ? g.Key : g.Key + " x" + g.Count())));
	}
}
