using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The player: does the engine's part for the game's scripts. It builds the scenes, starts at
/// scene 0 on a 1280x720 screen with a fixed step of 1/30 s a frame, and runs typed commands, one
/// a line, from standard input until quit, the end of input, or Application.Quit.
/// </summary>
public static class Player
{
	public const float Step = 1f / 30;

	public static void Main()
	{
		Start(Environment.GetEnvironmentVariable("PLAYERPREFS")
			?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "sniper-hunt", "playerprefs.txt"));
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null && line.Trim() != "quit")
			Run(line);
		PlayerPrefs.Save();
	}

	public static void Start(string prefsFile)
	{
		Screen.width = 1280;
		Screen.height = 720;
		Scenes.Register();
		Engine.Boot(prefsFile);
	}

	public static void Run(string line)
	{
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return;
		try
		{
			switch (words[0])
			{
				case "frames": Frames(int.Parse(words[1])); break;
				case "key": Hold(Enum.Parse<KeyCode>(words[1]), 1); break;
				case "hold": Hold(Enum.Parse<KeyCode>(words[1]), int.Parse(words[2])); break;
				case "click": Input.click = (float.Parse(words[1], CultureInfo.InvariantCulture), float.Parse(words[2], CultureInfo.InvariantCulture)); Frames(1); break;
				case "call": Call(words[1], words.Skip(2).ToArray()); break;
				case "set": Set(words[1], words[2]); break;
				case "show": Show(); break;
				default: Console.WriteLine("unknown command: " + words[0]); break;
			}
		}
		catch (Exception e) when (e is FormatException || e is ArgumentException || e is IndexOutOfRangeException || e is InvalidCastException)
		{
			Console.WriteLine("cannot read: " + line);
		}
	}

	static void Frames(int count)
	{
		for (var i = 0; i < count && !Engine.quit; i++)
			Engine.Frame(Step);
	}

	/// <summary>Holds the key for count frames, then lets it go in one more.</summary>
	static void Hold(KeyCode key, int count)
	{
		Input.held.Add(key);
		Frames(count);
		Input.held.Remove(key);
		Frames(1);
	}

	/// <summary>What a button, a slider or another script does: calls the public method of the
	/// behaviour in the scene that has it, with the arguments converted to its parameters. A slider
	/// wired to the method is moved to the value first.</summary>
	static void Call(string name, string[] args)
	{
		if (Scenes.sliders.TryGetValue(name, out var slider))
			slider.value = float.Parse(args[0], CultureInfo.InvariantCulture);
		foreach (var behaviour in Behaviours())
		{
			var method = behaviour.GetType().GetMethod(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
			if (method == null)
				continue;
			var values = method.GetParameters().Select((p, i) => Convert.ChangeType(args[i], p.ParameterType, CultureInfo.InvariantCulture)).ToArray();
			try
			{
				method.Invoke(behaviour, values);
			}
			catch (TargetInvocationException e)
			{
				Console.WriteLine("Exception in " + name + ": " + e.InnerException.Message);
			}
			return;
		}
		Console.WriteLine("no behaviour in this scene has a method " + name);
	}

	/// <summary>Sets the public field, static or not, of the behaviour in the scene that has it.</summary>
	static void Set(string name, string value)
	{
		foreach (var behaviour in Behaviours())
		{
			var field = behaviour.GetType().GetField(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly);
			if (field == null)
				continue;
			field.SetValue(field.IsStatic ? null : behaviour, Convert.ChangeType(value, field.FieldType, CultureInfo.InvariantCulture));
			return;
		}
		Console.WriteLine("no behaviour in this scene has a field " + name);
	}

	static MonoBehaviour[] Behaviours()
	{
		return Engine.objects.SelectMany(o => o.GetComponents<MonoBehaviour>()).ToArray();
	}

	/// <summary>The scene, its active objects, what the last frame drew, the sound and the saved
	/// preferences.</summary>
	static void Show()
	{
		Console.WriteLine("scene " + Application.loadedLevel);
		Console.WriteLine("active: " + string.Join(", ", Engine.objects.Where(o => o.activeSelf).Select(Describe)));
		Console.WriteLine("drawn: " + string.Join(" ", GUI.drawn).Replace("\n", "\\n"));
		var music = Engine.objects.Select(o => o.GetComponent<AudioSource>()).FirstOrDefault(s => s != null);
		if (music != null)
			Console.WriteLine("sound: " + (AudioListener.pause ? "paused" : "on") + (music.isPlaying ? ", playing " + music.clip.name : ""));
		Console.WriteLine("prefs: " + string.Join(", ", PlayerPrefs.entries.Select(p => "'" + p.Key + "'=" + p.Value)));
	}

	static string Describe(GameObject o)
	{
		var p = o.transform.position;
		var text = o.GetComponent<Text>();
		var slider = o.GetComponent<Slider>();
		return o.name + (p.x != 0 || p.y != 0 || p.z != 0 ? " at " + p : "")
			+ (text != null ? " \"" + text.text + "\"" : "")
			+ (slider != null ? " " + slider.value.ToString(CultureInfo.InvariantCulture) : "");
	}
}
