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

	/// <summary>The scripts' statics as a new run has them, taken before any test plays.</summary>
	static readonly (FieldInfo field, object value)[] statics = typeof(game).Assembly.GetTypes()
		.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
		.Select(f => (f, f.GetValue(null))).ToArray();

	public Play(params string[] args)
	{
		foreach (var s in statics)
			s.field.SetValue(null, s.value);
		PlayerPrefs.file = Path.Combine(Path.GetTempPath(), "test-playerprefs.txt");
		File.Delete(PlayerPrefs.file);
		Program.Start(output, args);
	}

	/// <summary>Runs the commands and gives what they printed.</summary>
	public string Do(params string[] commands)
	{
		int start = output.GetStringBuilder().Length;
		foreach (string c in commands)
			Program.Do(c);
		return output.ToString().Substring(start);
	}

	public static GameObject Find(string tag) { return GameObject.FindWithTag(tag); }

	public static bool Drew(string kind, string text, string style = null)
	{
		return GUI.drawn.Any(d => d.kind == kind && d.text == text && (style == null || d.style == style));
	}

	/// <summary>A charge of the given frames, 0.15 power each, then the shot and time for the ball to stop.</summary>
	public string Putt(int frames, string aim = "mouse 0") { return Do(aim, "click", "frames " + (frames - 1), "click", "frames 200"); }

	/// <summary>Plays holes with a straight putt of 9 power, each holed in one, and goes on but after the last.</summary>
	public string HolesInOne(int holes)
	{
		string text = "";
		for (int i = 1; i <= holes; i++)
			text += Putt(60) + (i < holes ? Do("click nexthole") : "");
		return text;
	}
}
