// Stand-in for the Unity engine: only the members that src/ and Program.cs use.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine {
	public class Object {
		public string name;
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
	}

	public class GameObject : Object {
		public static List<GameObject> scene = new List<GameObject>();
		public List<Component> components = new List<Component>();
		public Transform transform;

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			scene.Add(this);
		}

		public T AddComponent<T>() where T : Component, new() {
			T component = new T { name = name, gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component => components.Find(c => c is T) as T;
	}

	public class MonoBehaviour : Component { }

	public class Collider : Component { }

	public class Transform : Component {
		public Vector3 position, eulerAngles;

		// The object stands at the point it turns about, so only its angles change.
		public void RotateAround(Vector3 point, Vector3 axis, float angle) {
			float length = MathF.Sqrt(Vector3.Dot(axis, axis));
			// The angle is added without wrapping, so a turn of -3 about y reads -3 here, where
			// Unity's eulerAngles would read 357; the point is ignored, while Unity also moves the
			// position.
			if (length > 0) eulerAngles += axis * (angle / length);
		}
	}

	public struct Vector2 {
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public override string ToString() => $"({x:F1}, {y:F1})";
	}

	public struct Vector3 {
		public float x, y, z;
		public static readonly Vector3 zero;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
		public override string ToString() => $"({x:F1}, {y:F1}, {z:F1})";
	}

	public struct Color {
		public float a;
	}

	public class Material {
		public Color color = new Color { a = 1 };
	}

	public class Renderer : Component {
		public Material material = new Material();
	}

	public class Animator : Component {
		public float speed = 1, normalizedTime;
		public string state;

		/// <summary>
		/// The layer is ignored, and normalizedTime never advances with speed in this stub, unlike
		/// Unity, where the state keeps playing.
		/// </summary>
		public void Play(string stateName, int layer, float normalizedTime) {
			state = stateName;
			this.normalizedTime = normalizedTime;
		}
	}

	public enum KeyCode { Escape }

	public static class Input {
		public static bool escapeDown, mouseDown;
		public static Vector3 mousePosition;
		/// <summary>
		/// The key is ignored, so any key reports the escape flag, unlike Unity, which checks the
		/// given key.
		/// </summary>
		public static bool GetKeyDown(KeyCode key) => escapeDown;
		public static bool GetMouseButtonDown(int button) => button == 0 && mouseDown;
	}

	public static class Application {
		public static bool quitting;
		public static string levelRequested;
		public static void Quit() => quitting = true;
		/// <summary>
		/// Only records the name, where Unity starts loading the scene.
		/// </summary>
		public static void LoadLevelAsync(string name) => levelRequested = name;
	}

	public static class Screen {
		public const int width = 1080, height = 1920;
	}

	// Looks along +z without perspective, 100 screen pixels to a unit, the screen's centre on its axis.
	public class Camera : Component {
		public static Camera main;

		public Ray ScreenPointToRay(Vector3 point) => new Ray { origin = transform.position + new Vector3(point.x - Screen.width / 2, point.y - Screen.height / 2, 0) * 0.01f, direction = new Vector3(0, 0, 1) };

		public Vector3 WorldToScreenPoint(Vector3 point) {
			Vector3 offset = point - transform.position;
			return new Vector3(offset.x * 100 + Screen.width / 2, offset.y * 100 + Screen.height / 2, offset.z);
		}
	}

	public struct Ray {
		public Vector3 origin, direction;
	}

	public struct RaycastHit {
		public Collider collider;
		public Vector3 point;
	}

	public static class Physics {
		// The nearest hit in front of the ray among the colliders, each a sphere of radius 0.5.
		public static bool Raycast(Ray ray, out RaycastHit hit) {
			hit = new RaycastHit();
			float nearest = float.MaxValue;
			foreach (GameObject gameObject in GameObject.scene) {
				Vector3 offset = ray.origin - gameObject.transform.position;
				float b = Vector3.Dot(offset, ray.direction), discriminant = b * b - Vector3.Dot(offset, offset) + 0.25f;
				float distance = -b - MathF.Sqrt(discriminant);
				if (gameObject.GetComponent<Collider>() != null && discriminant >= 0 && distance >= 0 && distance < nearest) {
					nearest = distance;
					hit.collider = gameObject.GetComponent<Collider>();
					hit.point = ray.origin + ray.direction * distance;
				}
			}
			return hit.collider != null;
		}
	}

	public static class Debug {
		public static void Log(object message) => Console.WriteLine(message);
	}

	public class TextAsset : Object {
		public string text;
	}

	public static class Resources {
		// Resources/NAME.xml beside the program, or null where there is none.
		public static Object Load(string path) {
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".xml");
			return File.Exists(file) ? new TextAsset { text = File.ReadAllText(file) } : null;
		}
	}
}

namespace UnityEngine.UI {
	public class Slider : Component {
		public float value;
	}
}
