// The start: does Unity's part for the scripts. It loads build index 1, clicks the buttons named on
// the command line one by one, runs five seconds of game time after each and prints the screen.
using System;
using UnityEngine;

Application.buildScene = Scenes.Build;
Application.LoadLevel(1);
Application.Run(Time.deltaTime);
Print();
foreach (string name in args) {
	GameObject clicked = GameObject.Find(name);
	if (clicked == null) {
		Console.WriteLine($"no \"{name}\" on this screen: skipped");
		continue;
	}
	Console.WriteLine($"click \"{name}\"");
	clicked.SendMessage("OnMouseUpAsButton");
	Application.Run(5);
	Print();
}

static void Print () {
	Console.WriteLine($"== build index {Application.loadedLevel}, level {GameManager.Instance.level}; fishtype {PlayerPrefs.GetInt("fishtype", 0)}, dogtype {PlayerPrefs.GetInt("dogtype", 0)}, cattype {PlayerPrefs.GetInt("cattype", 0)}");
	foreach (GameObject go in UnityEngine.Object.FindObjectsOfType<GameObject>()) {
		string line = $"  {go.name,-16} at {go.transform.position}";
		if (go.transform.localScale != new Vector3(1, 1, 1)) line += $" scale {go.transform.localScale}";
		if (go.transform.rotation.eulerAngles.y != 0) line += $" turned {go.transform.rotation.eulerAngles.y}";
		tk2dSprite sprite = go.GetComponent<tk2dSprite>();
		if (sprite != null) line += sprite.color.a > 0 ? " shown" : " hidden";
		tk2dTextMesh text = go.GetComponent<tk2dTextMesh>();
		if (text != null) line += $" text \"{text.text.Replace("\n", " ")}\"";
		MeshRenderer renderer = go.GetComponent<MeshRenderer>();
		if (renderer != null && !renderer.enabled) line += " hidden";
		tk2dButton button = go.GetComponent<tk2dButton>();
		if (button != null) line += button.enabled ? " button on" : " button off";
		ParticleSystem particles = go.GetComponent<ParticleSystem>();
		if (particles != null && particles.isPlaying) line += " playing";
		Console.WriteLine(line);
	}
}
