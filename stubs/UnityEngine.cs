// Stand-in for Unity and its leaderboards (Social), with what the start needs to run frames.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Object
{
	public string name;

	public static void Destroy(Object obj)
	{
		// Removes at once and only GameObjects. Unity destroys at the end of the frame and also
		// destroys components.
		GameObject.scene.Remove(obj as GameObject);
	}
}

public class GameObject : Object
{
	public static readonly List<GameObject> scene = new();
	public readonly List<Component> components = new();
	public readonly Transform transform;
	public bool activeSelf = true;

	public GameObject(string name, GameObject parent = null)
	{
		this.name = name;
		transform = AddComponent<Transform>();
		transform.parent = parent?.transform;
		transform.parent?.children.Add(transform);
		scene.Add(this);
	}

	public bool activeInHierarchy => activeSelf && (transform.parent?.gameObject.activeInHierarchy ?? true);

	public void SetActive(bool value)
	{
		bool activates = value && !activeSelf;
		activeSelf = value;
		// Sends no OnDisable and no messages to children, unlike Unity.
		if (activates) SendMessage("OnEnable");
	}

	public T AddComponent<T>() where T : Component, new()
	{
		// Unity calls Awake here; this stub does not.
		T component = new T { gameObject = this };
		components.Add(component);
		return component;
	}

	public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
	public void SendMessage(string methodName) => components.ForEach(c => Send(c, methodName));
	public static void Send(Component target, string methodName) =>
		target.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(target, null);
	public static GameObject Find(string name) => scene.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
}

public class Component : Object
{
	public GameObject gameObject;
	public Transform transform => gameObject.transform;
	public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class Behaviour : Component { public bool enabled = true; }

public class MonoBehaviour : Behaviour
{
	static readonly List<(MonoBehaviour target, string method, float due)> invokes = new();
	bool started;

	public void Invoke(string methodName, float time) => invokes.Add((this, methodName, Time.time + time));

	public static void ClearScene()
	{
		GameObject.scene.Clear();
		invokes.Clear();
	}

	public static void RunFrame(float deltaTime)
	{
		// Disabled behaviours still get Start and Update, unlike Unity.
		List<MonoBehaviour> running = GameObject.scene.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
		foreach (MonoBehaviour behaviour in running.Where(b => !b.started))
		{
			behaviour.started = true;
			GameObject.Send(behaviour, "Start");
		}
		running.ForEach(b => GameObject.Send(b, "Update"));
		Time.time += deltaTime * Time.timeScale;
		foreach (var call in invokes.Where(i => i.due <= Time.time).ToList())
		{
			invokes.Remove(call);
			GameObject.Send(call.target, call.method);
		}
		Input.wasHeld = Input.held;
	}
}

public class Transform : Component
{
	public Transform parent;
	public readonly List<Transform> children = new();
	public Vector3 position, lookedAt, forward = new() { z = 1 };

	public int childCount => children.Count;
	public Transform GetChild(int index) => children[index];
	public Transform Find(string name) => children.FirstOrDefault(c => c.gameObject.name == name);
	/// <summary>
	/// Only records the target; Unity rotates the transform.
	/// </summary>
	public void LookAt(Vector3 worldPosition, Vector3 worldUp) => lookedAt = worldPosition;
}

public struct Vector3
{
	public float x, y, z;
	public static Vector3 up => new Vector3 { y = 1 };
	public static Vector3 operator +(Vector3 a, Vector3 b) => new() { x = a.x + b.x, y = a.y + b.y, z = a.z + b.z };
}

public class Sprite : Object { }
public class SpriteRenderer : Component { public Sprite sprite; }

public class Animator : Behaviour
{
	public string played;
	public void Play(string stateName) => played = stateName;
}

public class Camera : Behaviour
{
	public static Camera main => GameObject.scene.SelectMany(g => g.components.OfType<Camera>()).First();
}

public static class Resources
{
	// The art is not in the repository: a blank asset named by its path.
	public static T Load<T>(string path) where T : Object, new() => new T { name = path };
}

public static class Input
{
	public static bool held, wasHeld;
	/// <summary>
	/// The button index is ignored.
	/// </summary>
	public static bool GetMouseButton(int button) => held;
	public static bool GetMouseButtonDown(int button) => held && !wasHeld;
	public static bool GetMouseButtonUp(int button) => !held && wasHeld;
}

public static class Time
{
	public static float timeScale = 1, time;
}

public static class Application
{
	public static string persistentDataPath = System.IO.Path.GetTempPath();
	public static string loadedLevel;
	/// <summary>
	/// Only records the name; no scene is loaded.
	/// </summary>
	public static void LoadLevel(string name) => loadedLevel = name;
}

public static class PlayerPrefs
{
	public static readonly Dictionary<string, string> values = new();
	public static void DeleteAll() => values.Clear();
}

public static class Random
{
	public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
}

public static class Social
{
	public static readonly Dictionary<string, long> scores = new();

	/// <summary>
	/// The callback is never called, unlike Unity.
	/// </summary>
	public static void ReportScore(long score, string board, Action<bool> callback) => scores[board] = score;
}
