using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// What the game's scenes hold, built in code by build index: 0 the menu, 1 Safari, 2 Desert.
/// </summary>
public static class Scenes
{
	/// <summary>The slider whose moves call each handler, as uGUI wires them in the scene.</summary>
	public static readonly Dictionary<string, Slider> sliders = new Dictionary<string, Slider>();

	public static void Register()
	{
		Engine.scenes[0] = Menu;
		Engine.scenes[1] = Game;
		Engine.scenes[2] = Game;
	}

	static void Menu()
	{
		var menuObject = new GameObject("Menu");
		menuObject.AddComponent<AudioSource>();
		var menu = Fill(menuObject.AddComponent<MyMenu>());
		menu.Store_Object = Fill(new GameObject[3], "Store_Object");
		menu.Store_Object[0].SetActive(true);
		sliders["AdjSenstivity"] = menu.slidVal;

		var levels = Fill(new GameObject("LevelSelect").AddComponent<levelMenu>());
		// The notice of a locked stage is the message that the menu hides when it moves on.
		levels.LockedText = menu.ShowMessage;
		// The panel that holds both maps' level menus.
		levels.levelMenu1.SetActive(true);
	}

	static void Game()
	{
		var score = Fill(new GameObject("ScoreManager").AddComponent<ScoreManager>());
		score.JeepPlayer.SetActive(true);
		new GameObject("Player").AddComponent<SimpleController>();
	}

	/// <summary>
	/// Gives each unset public field of these types an object of the scene named after the field:
	/// a GameObject (inactive until a script shows it), one per slot of a GameObject array, a Text
	/// or Slider on an object of its own, a GUIStyle, a blank Texture2D or AudioClip.
	/// </summary>
	static T Fill<T>(T behaviour) where T : MonoBehaviour
	{
		foreach (var field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			var value = field.GetValue(behaviour);
			if (value is GameObject[] slots)
				Fill(slots, field.Name);
			else if (value == null)
				field.SetValue(behaviour, Make(field.FieldType, field.Name));
		}
		return behaviour;
	}

	static GameObject[] Fill(GameObject[] slots, string name)
	{
		for (var i = 0; i < slots.Length; i++)
			slots[i] = (GameObject)Make(typeof(GameObject), name + "[" + i + "]");
		return slots;
	}

	static object Make(System.Type type, string name)
	{
		if (type == typeof(GameObject))
		{
			var gameObject = new GameObject(name);
			gameObject.SetActive(false);
			return gameObject;
		}
		if (type == typeof(Text)) return new GameObject(name).AddComponent<Text>();
		if (type == typeof(Slider)) return new GameObject(name).AddComponent<Slider>();
		if (type == typeof(GUIStyle)) return new GUIStyle();
		if (type == typeof(Texture2D)) return new Texture2D { name = name };
		if (type == typeof(AudioClip)) return new AudioClip { name = name };
		return null;
	}
}
