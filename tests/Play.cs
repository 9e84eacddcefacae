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

	public static string Run(params string[] commands) => Printed(() =>
	{
		foreach (string command in commands) Program.Run(command);
	});

	static string Printed(Action action)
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
