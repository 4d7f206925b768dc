// The host's part of the engine: builds the scene, calls the scripts and plays a frame for each input line.
using System;
using System.IO;
using System.Reflection;
using Lean;
using UnityEngine;
using UnityEngine.UI;
using Vuforia;

public static class Program {
	public static void Main() {
		Run(Console.In);
	}

	public static void Run(TextReader input) {
		// Clears the static scene and the quit and level flags left by an earlier call, so Run can
		// be called again in one process, as the tests do; without it a second run would hold two
		// sets of objects and stop at once after a quit.
		GameObject.scene.Clear();
		Application.quitting = false;
		Application.levelRequested = null;

		// Call visits objects in the order they are made here, so each hook reaches ARCamera's
		// scripts first and Manager's last.
		GameObject arCamera = new GameObject("ARCamera");
		arCamera.transform.position = new Vector3(0, 0, -10);
		Camera.main = arCamera.AddComponent<Camera>();
		arCamera.AddComponent<AutoFocus>();
		arCamera.AddComponent<FindObjectName>();
		GameObject steering = new GameObject("Steering");
		steering.AddComponent<Collider>();
		Renderer renderer = steering.AddComponent<Renderer>();
		steering.AddComponent<AlphaRender>();
		Animator animator = steering.AddComponent<Animator>();
		GameObject manager = new GameObject("Manager");
		AnimationManager animation = manager.AddComponent<AnimationManager>();
		// These references are set before OnEnable and Start run, so those hooks can already use
		// them.
		animation.animator = animator;
		animation.mySlider = manager.AddComponent<Slider>();
		SimpleInfo info = manager.AddComponent<SimpleInfo>();
		info.steeringObject = steering;
		info.arcamera = arCamera.transform;
		manager.AddComponent<DataFromXml>();

		Call("OnEnable");
		Call("Start");
		string line;
		// Quitting is checked before the next line is read, so nothing after a quit is consumed:
		// input "escape\n\n" plays a single frame.
		while (!Application.quitting && (line = input.ReadLine()) != null) {
			// A blank line gives the command "", which matches no case, but a frame is still
			// played.
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			string command = words.Length > 0 ? words[0] : "";
			// A missing word throws IndexOutOfRangeException and a word that is not a number
			// throws FormatException; either one ends Run.
			float Number(int i) => float.Parse(words[i]);
			LeanFinger Finger() => new LeanFinger { Index = (int)Number(1) };
			// These flags are set again on every line, so a key press or click lasts for one frame
			// only.
			Input.escapeDown = command == "escape";
			Input.mouseDown = command == "click";
			if (Input.mouseDown) Input.mousePosition = new Vector3(Number(1), Number(2), 0);
			switch (command) {
				case "slider": animation.mySlider.value = Number(1); animation.SetFrame(); break;
				case "pause": animation.Pause(); break;
				case "play": animation.Play(); break;
				case "back": animation.BackToMarkerScene(); break;
				case "drag": LeanTouch.OnFingerDrag?.Invoke(new LeanFinger { Index = (int)Number(1), ScreenPosition = new Vector2(Number(2), Number(3)), ScaledDeltaScreenPosition = new Vector2(Number(4), Number(5)) }); break;
				case "up": LeanTouch.OnFingerUp?.Invoke(Finger()); break;
				case "swipe": LeanTouch.OnFingerSwipe?.Invoke(Finger()); break;
				case "multidrag": LeanTouch.OnMultiDrag?.Invoke(new Vector2(Number(1), Number(2))); break;
				case "pinch": LeanTouch.OnPinch?.Invoke(Number(1)); break;
			}
			// Update runs after the command, so scripts see this line's input and events in the
			// same frame.
			Call("Update");
			Console.WriteLine($"alpha {renderer.material.color.a:F1}, steering {steering.transform.eulerAngles}, camera {arCamera.transform.position}, animation {animator.state} at {animator.normalizedTime:F2} speed {animator.speed}, focus {CameraDevice.Instance.focusMode}"
				+ (Application.levelRequested != null ? ", loading " + Application.levelRequested : "") + (Application.quitting ? ", quit" : ""));
		}
		// OnDisable runs once, after the loop, whether input ran out or a script quit.
		Call("OnDisable");
	}

	// Calls the method on every script that has it, private ones too.
	static void Call(string method) {
		// GetMethod with these flags matches by name only, so two overloads of a hook would throw
		// AmbiguousMatchException, and a hook that takes parameters fails when it is invoked with
		// none.
		foreach (GameObject gameObject in GameObject.scene)
			foreach (Component script in gameObject.components.FindAll(c => c is MonoBehaviour))
				script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(script, null);
	}
}
