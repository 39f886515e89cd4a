using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the example as a new run would, with preferences in a file of the test's own, and types its commands.</summary>
public class Play
{
	readonly StringWriter output = new StringWriter();

	public Play(params string[] args)
	{
		foreach (Type t in typeof(game).Assembly.GetTypes().Where(t => !t.Name.StartsWith("<")))
		{
			foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
			t.TypeInitializer?.Invoke(null, null);
		}
		PlayerPrefs.file = Path.GetTempFileName();
		Program.Start(output, args);
	}

	/// <summary>Runs the commands and gives what they printed.</summary>
	public string Do(params string[] commands)
	{
		output.GetStringBuilder().Clear();
		foreach (string c in commands)
			Program.Do(c);
		return output.ToString();
	}

	public static GameObject Find(string tag) { return GameObject.FindWithTag(tag); }

	public static bool Drew(string kind, string text, string style = null)
	{
		return GUI.drawn.Any(d => d.kind == kind && d.text == text && (style == null || d.style == style));
	}

	/// <summary>A charge of the given frames, 0.15 power each, then the shot.</summary>
	public static string[] Putt(int frames) { return new[] { "click", "frames " + (frames - 1), "click" }; }
}
