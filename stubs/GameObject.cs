// A plain stand-in of the Unity engine's objects, components and player loop, for running the scripts in
// src/ off the engine. No physics simulation, rendering or sound: bodies move only where a script or the host sets them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class GameObject
	{
		public string name;
		public Transform transform;
		public bool activeSelf = true;
		internal List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.scene.Add(this);
		}

		public void SetActive(bool value) { activeSelf = value; }

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component c in components) if (c is T) return (T)c;
			return null;
		}

		// Calls the named method on each MonoBehaviour, with the value or without it where the method takes none.
		public void SendMessage(string methodName, object value)
		{
			foreach (Component c in components.ToArray())
			{
				MethodInfo m = c is MonoBehaviour ? c.GetType().GetMethod(methodName, Engine.anyMember) : null;
				if (m != null) m.Invoke(c, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : new[] { value }, null);
			}
		}
	}

	public class Component
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class Transform : Component
	{
		public Vector3 position;
		Quaternion rot = Quaternion.identity;

		public Quaternion rotation
		{
			get { return rot; }
			set
			{
				float n = (float)Math.Sqrt(value.x * value.x + value.y * value.y + value.z * value.z + value.w * value.w);
				rot = new Quaternion(value.x / n, value.y / n, value.z / n, value.w / n);
			}
		}

		public Vector3 up { get { return rot * Vector3.up; } }
		public Vector3 right { get { return rot * new Vector3(1, 0, 0); } }
		public Vector3 forward { get { return rot * new Vector3(0, 0, 1); } }

		// Turns about y (yaw) and then x (pitch) so that forward points at the target.
		public void LookAt(Transform target)
		{
			Vector3 d = target.position - position;
			double yaw = Math.Atan2(d.x, d.z) / 2, pitch = Math.Atan2(-d.y, Math.Sqrt(d.x * d.x + d.z * d.z)) / 2;
			rotation = new Quaternion((float)(Math.Cos(yaw) * Math.Sin(pitch)), (float)(Math.Sin(yaw) * Math.Cos(pitch)),
				(float)(-Math.Sin(yaw) * Math.Sin(pitch)), (float)(Math.Cos(yaw) * Math.Cos(pitch)));
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool started;
		List<Routine> coroutines = new List<Routine>();
		List<Repeat> invokes = new List<Repeat>();

		class Repeat { public string method; public float next, rate; }
		class Routine { public string method; public IEnumerator body; public float due; }

		public void StartCoroutine(string methodName)
		{
			Step(new Routine { method = methodName, body = (IEnumerator)GetType().GetMethod(methodName, Engine.anyMember).Invoke(this, null) });
		}

		// Stops every coroutine started under that name.
		public void StopCoroutine(string methodName)
		{
			coroutines.RemoveAll(c => c.method == methodName);
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			invokes.Add(new Repeat { method = methodName, next = Time.time + time, rate = repeatRate });
		}

		// Runs a coroutine to its next yield and keeps it until a WaitForSeconds has passed in scaled time.
		void Step(Routine routine)
		{
			if (!routine.body.MoveNext()) return;
			WaitForSeconds wait = routine.body.Current as WaitForSeconds;
			routine.due = Time.time + (wait == null ? 0 : wait.seconds);
			coroutines.Add(routine);
		}

		internal void RunDue()
		{
			foreach (Routine c in coroutines.ToArray())
				if (Time.time >= c.due && coroutines.Remove(c)) Step(c);
			foreach (Repeat r in invokes.ToArray())
				if (Time.time >= r.next) { r.next += r.rate; Call(r.method); }
		}

		internal void Call(string methodName)
		{
			MethodInfo m = GetType().GetMethod(methodName, Engine.anyMember, null, Type.EmptyTypes, null);
			if (m != null && gameObject.activeSelf) m.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
		}
	}

	// The stand-in's own frame, in place of Unity's player loop.
	public static class Engine
	{
		internal static List<GameObject> scene = new List<GameObject>();
		internal const BindingFlags anyMember = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

		public static void Frame(float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			Time.unscaledTime += seconds;
			foreach (MonoBehaviour b in Behaviours())
				if (!b.started) { b.started = true; b.Call("Awake"); b.Call("Start"); }
			foreach (MonoBehaviour b in Behaviours()) { b.Call("FixedUpdate"); b.Call("Update"); }
			foreach (MonoBehaviour b in Behaviours()) b.RunDue();
		}

		static List<MonoBehaviour> Behaviours()
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (GameObject go in scene.ToArray())
				if (go.activeSelf) foreach (Component c in go.components) if (c is MonoBehaviour) list.Add((MonoBehaviour)c);
			return list;
		}
	}
}
