using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using UnityEngine;

/// <summary>Does Unity's part for the game's scripts: makes the objects the scene holds, calls the
/// engine's messages in the engine's order and runs frames, with taps, touches and trigger contacts
/// fed in from outside.</summary>
public class GameHost
{
	public readonly GameMain Game;
	public readonly GuiMain Gui;
	public readonly PlayerCar Car;
	public readonly CameraAttacher Camera;
	readonly MonoBehaviour[] scripts;

	// In-game buttons (GUITextures) the scene would hold: name, x, y in 1024x768 design pixels,
	// bottom-left origin, 100x100.
	static readonly object[] Buttons =
	{
		"iranyitonyil_gas", 904, 20, "iranyitonyil_brake", 784, 20,
		"iranyitonyil_balra", 20, 20, "iranyitonyil_balra1", 20, 20, "iranyitonyil_balra2", 20, 20, "iranyitonyil_balra3", 20, 20,
		"iranyitonyil_jobbra", 140, 20, "iranyitonyil_jobbra1", 140, 20, "iranyitonyil_jobbra2", 140, 20, "iranyitonyil_jobbra3", 140, 20,
		"ingame_connect", 462, 20, "ingame_connect1", 462, 20, "ingame_connect2", 462, 20, "ingame_connect_iphone", 462, 20,
		"ingame_help", 20, 648, "ingame_help_iphone", 20, 648, "ingame_pause", 904, 648, "ingame_restart", 784, 648,
		"ingame_fuel", 140, 648, "ingame_fuel_iphone", 140, 648,
	};

	public GameHost(int width, int height, string dataPath)
	{
		UnityEngine.Scene.Clear();
		Screen.width = width;
		Screen.height = height;
		Application.persistentDataPath = dataPath;
		Input.touches.Clear();
		for (int i = 0; i < Buttons.Length; i += 3)
		{
			GUITexture button = new GameObject((string)Buttons[i]).guiTexture;
			button.pixelInset = new Rect((int)Buttons[i + 1] * width / 1024f, (int)Buttons[i + 2] * height / 768f, 100 * width / 1024f, 100 * height / 768f);
		}
		Game = new GameObject("GameMain").AddComponent<GameMain>();
		Gui = new GameObject("GuiMain").AddComponent<GuiMain>();
		Car = new GameObject("PlayerCar").AddComponent<PlayerCar>();
		Camera = new GameObject("Main Camera").AddComponent<CameraAttacher>();
		scripts = new MonoBehaviour[] { Game, Gui, Car, Camera };
		Send("Awake");
		Send("OnEnable");
		Send("Start");
	}

	/// <summary>Calls an engine message on every script that has it.</summary>
	public void Send(string message, params object[] args)
	{
		foreach (MonoBehaviour script in scripts)
		{
			MethodInfo m = script.GetType().GetMethod(message, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			if (m != null && m.GetParameters().Length == args.Length)
				m.Invoke(script, args);
		}
	}

	public void Frame()
	{
		Send("Update");
		Send("FixedUpdate");
		Send("LateUpdate");
		GUI.BeginFrame();
		Send("OnGUI");
		GUI.EndFrame();
		Input.touches.Clear();
	}

	public void Frames(int count)
	{
		for (int i = 0; i < count; i++)
			Frame();
	}

	/// <summary>A tap on the GUI (top-left origin), taken by the next frame; one more frame shows
	/// its result.</summary>
	public void Click(float x, float y)
	{
		GUI.QueueClick(x, y);
		Frames(2);
	}

	/// <summary>A touch held for the next frame (bottom-left origin), as the in-game buttons read it.</summary>
	public void Touch(float x, float y)
	{
		Input.touches.Add(new UnityEngine.Touch { phase = TouchPhase.Began, position = new Vector2(x, y) });
		Frames(2);
	}

	/// <summary>The car, and the trailer hooked to it, touch the collider NAME for one frame (stands
	/// in for physics).</summary>
	public void Trigger(string name)
	{
		GameObject car = Game.pcarSc != null ? Game.pcarSc.carObj : null;
		if (!car)
			throw new InvalidOperationException("no car in the scene");
		HingeJoint joint = car.GetComponent<HingeJoint>();
		GameObject[] touching = { car, joint && joint.connectedBody ? joint.connectedBody.gameObject : null };
		GameObject target = GameObject.Find(name) ?? new GameObject(name);
		Collider collider = target.GetComponent<Collider>() ?? target.AddComponent<Collider>();
		foreach (GameObject vehicle in touching)
			if (vehicle)
				vehicle.SendMessage("OnTriggerEnter", collider, SendMessageOptions.DontRequireReceiver);
		Frame();
		foreach (GameObject vehicle in touching)
			if (vehicle)
				vehicle.SendMessage("OnTriggerExit", collider, SendMessageOptions.DontRequireReceiver);
		Frame();
	}

	/// <summary>The game state and the controls drawn in the last frame, one a line.</summary>
	public string Screenshot()
	{
		StringBuilder text = new StringBuilder("state " + Game.GameState + "\n");
		foreach (GUIControl control in GUI.Controls)
			text.Append(control).Append('\n');
		return text.ToString();
	}

	/// <summary>Runs one command line; false when the line asks to quit.</summary>
	public bool Run(string line)
	{
		string[] words = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return true;
		switch (words[0] + "/" + (words.Length - 1))
		{
			case "click/2": Click(float.Parse(words[1]), float.Parse(words[2])); break;
			case "touch/2": Touch(float.Parse(words[1]), float.Parse(words[2])); break;
			case "trigger/1": Trigger(words[1]); break;
			case "frames/1": Frames(int.Parse(words[1])); break;
			case "pause/0": Send("OnApplicationPause", true); break;
			case "resume/0": Send("OnApplicationPause", false); break;
			case "quit/0": Send("OnApplicationQuit"); return false;
			default: throw new FormatException("unknown command: " + line.Trim());
		}
		return true;
	}
}
