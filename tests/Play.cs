using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The engine is static: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays the example's scenes with the example's commands and returns what was printed.</summary>
static class Play
{
	static Play()
	{
		Scenes.Register();
	}

	/// <summary>A new start at the scene, as on a new phone: no saved values, time running, no flags raised.</summary>
	public static string From(string scene, params string[] commands)
	{
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1f;
		foreach (FieldInfo field in typeof(Player_S).Assembly.GetTypes()
			.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)))
		{
			if (field.FieldType == typeof(bool)) field.SetValue(null, false);
		}
		Final_Score_.Final_Score_Text = 0;
		return Printed(() => Engine.LoadLevel(scene)) + Run(commands);
	}

	/// <summary>The title's Start: after it the game scene is new, its first frame not yet run.</summary>
	public static string Game(params string[] commands) =>
		From("intro_ver0.1", "wait 0.04", "click Start", "wait 0.04") + Run(commands);

	/// <summary>A copy of a prefab template, as the game's scripts make them.</summary>
	public static GameObject Spawn(string template, Vector3 position) => (GameObject)UnityEngine.Object.Instantiate(
		Engine.Objects.First(o => o.name == template), position, Quaternion.identity);

	public static T Get<T>(string name) where T : class => GameObject.Find(name).GetComponent<T>();

	public static int Count(string name) => Engine.Objects.Count(o => o.name == name);

	public static string Run(params string[] commands) => Printed(() =>
	{
		foreach (string command in commands) Program.Run(command);
	});

	public static string Printed(Action action)
	{
		TextWriter console = Console.Out;
		StringWriter printed = new StringWriter();
		Console.SetOut(printed);
		try
		{
			action();
		}
		finally
		{
			Console.SetOut(console);
		}
		return printed.ToString();
	}
}
