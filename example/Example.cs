// The start: does the editor's part for one script of src/, as a scene would, then runs the frames.
// Usage: Script[.Method] [seconds] [ClipName=length ...]
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Example
{
	// Clip lengths in seconds, by clip name; a clip not named here lasts 2 s.
	public static Dictionary<string, float> lengths = new Dictionary<string, float>();

	public static void Main (string[] args)
	{
		var start = args[0].Split('.');
		var seconds = 20f;
		foreach (var arg in args.Skip(1)) {
			var pair = arg.Split('=');
			if (pair.Length == 2)
				lengths[pair[0]] = float.Parse(pair[1], CultureInfo.InvariantCulture);
			else
				seconds = float.Parse(arg, CultureInfo.InvariantCulture);
		}
		var fade = (FadeInOut) Place("FadeInOut", new GameObject("Fade"));
		var script = Place(start[0], new GameObject(start[0]));
		Engine.Frame();
		if (start.Length > 1)
			script.GetType().GetMethod(start[1]).Invoke(script, null);
		Engine.Run(seconds);
		Console.WriteLine($"{Time.time:0.00} screen darkness {fade.alpha:0.00}, level loaded: {Application.loadedLevelName ?? "none"}");
	}

	/// <summary>
	/// Puts the script of src/ so named on the object and fills its public fields as the scene would.
	/// </summary>
	public static MonoBehaviour Place (string script, GameObject go)
	{
		var placed = (MonoBehaviour) go.AddComponent(typeof(FadeInOut).Assembly.GetType(script));
		foreach (var field in placed.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
			if (typeof(UnityEngine.Object).IsAssignableFrom(field.FieldType))
				field.SetValue(placed, Fill(field.Name, field.FieldType));
		return placed;
	}

	static object Fill (string name, Type type)
	{
		if (typeof(Component).IsAssignableFrom(type))
			return new GameObject(name).AddComponent(type);
		if (type == typeof(GameObject))
			return Holder(name);
		// A clip or texture: art, so a blank one named after the field.
		var asset = (UnityEngine.Object) Activator.CreateInstance(type);
		asset.name = name;
		if (asset is AnimationClip clip)
			clip.length = lengths.GetValueOrDefault(name, 2);
		return asset;
	}

	static GameObject Holder (string name)
	{
		var go = new GameObject(name);
		// The components that the scripts ask of a plain object.
		go.AddComponent<AudioSource>();
		go.AddComponent<Animation>();
		// An object named after a script of src/ holds that script, hidden until it is shown.
		if (typeof(FadeInOut).Assembly.GetType(name) != null) {
			go.activeSelf = false;
			Place(name, go);
		}
		return go;
	}
}
