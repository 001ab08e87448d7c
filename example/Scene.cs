// The scene that the scripts expect, built as Unity would load it (engine scenes are not written):
// the menus and their buttons, with ButtonManager's fields set by their names before it wakes.
using System;
using System.Globalization;
using UnityEngine;

public static class Scene
{
	public static readonly AudioClip enterClip = new AudioClip { name = "enter" };
	public static readonly AudioClip bgMusicClip = new AudioClip { name = "music" };

	public static ButtonManager manager;

	/// <summary>
	/// Starts the game as the device would: the game's platform, then level 1 loaded.
	/// </summary>
	public static void Start()
	{
		Application.platform = RuntimePlatform.Android;
		Host.loadLevel = Build;
		Application.LoadLevel(1);
	}

	static void Build(int level)
	{
		new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>();
		GameObject managerObject = new GameObject("ButtonManager");
		managerObject.SetActive(false);
		manager = managerObject.AddComponent<ButtonManager>();
		manager.enterClip = enterClip;
		manager.bgMusicClip = bgMusicClip;
		manager.text_str = "...";

		manager.titleMenu = Child(null, "titleMenu", true);
		Add<tk2dUIItem>(manager.titleMenu, "title_enterButton");
		Add<tk2dUIItem>(manager.titleMenu, "title_shareButton");
		Add<tk2dUIItem>(manager.titleMenu, "soundButton");
		Add<tk2dSlicedSprite>(manager.titleMenu, "musicSprite").spriteNames = new[] { "sound_on", "sound_off" };
		manager.textMenu = Child(null, "textMenu", false);
		Add<tk2dUIItem>(manager.textMenu, "text_startButton");
		manager.mainMenu = Child(null, "mainMenu", false);
		manager.question = new GameObject[15];
		for (int i = 0; i < 15; i++)
		{
			manager.question[i] = Child(manager.mainMenu, "question" + (i + 1), true);
			for (int j = 1; j <= 3; j++)
				Add<tk2dUIItem>(manager.question[i], "answer" + (i + 1) + "_" + j);
		}
		manager.endingMenu = Child(null, "endingMenu", false);
		Add<tk2dTextMesh>(manager.endingMenu, "scoreText");
		Add<tk2dTextMesh>(manager.endingMenu, "showText");
		Add<tk2dUIItem>(manager.endingMenu, "ending_retryButton");
		Add<tk2dUIItem>(manager.endingMenu, "ending_shareButton");

		managerObject.SetActive(true);
	}

	static GameObject Child(GameObject parent, string name, bool active)
	{
		GameObject child = new GameObject(name);
		child.SetActive(active);
		if (parent != null)
			child.transform.parent = parent.transform;
		return child;
	}

	/// <summary>
	/// Adds an object with component T to parent, and sets the ButtonManager field of its name.
	/// </summary>
	static T Add<T>(GameObject parent, string name) where T : Component, new()
	{
		T component = Child(parent, name, true).AddComponent<T>();
		typeof(ButtonManager).GetField(name).SetValue(manager, component);
		return component;
	}

	/// <summary>
	/// Taps the button held in ButtonManager's field of that name; one that is not on screen says so.
	/// </summary>
	public static void Tap(string button)
	{
		System.Reflection.FieldInfo field = typeof(ButtonManager).GetField(button);
		tk2dUIItem item = field == null ? null : field.GetValue(manager) as tk2dUIItem;
		if (item == null || !item.Tap())
			Console.WriteLine(button + " is not on screen");
	}

	/// <summary>
	/// Reads one line of input, runs a frame and prints what the screen shows.
	/// </summary>
	public static void Play(string line)
	{
		string[] words = line.Trim().Split(' ');
		if (words[0] == "wait")
			Host.Frame(float.Parse(words[1], CultureInfo.InvariantCulture));
		else if (words[0] == "back")
			Host.Frame(0f, KeyCode.Escape);
		else
		{
			Tap(words[0]);
			Host.Frame(0f);
		}
		Show();
	}

	public static void Show()
	{
		string screen = "screen:";
		foreach (GameObject menu in new[] { manager.titleMenu, manager.textMenu, manager.mainMenu, manager.endingMenu })
			if (menu.activeSelf)
				screen += " " + menu.name;
		for (int i = 0; i < 15; i++)
			if (manager.question[i].activeInHierarchy)
				screen += " question " + (i + 1);
		Console.WriteLine(screen + " | score " + manager.scoreText.text + " | " + manager.showText.text
			+ " | " + manager.musicSprite.spriteNames[manager.musicSprite.spriteId]);
	}
}
