using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The engine stand-in keeps the open scene, Time and PlayerPrefs statically: each test starts from an empty
// scene, nothing saved, time 0 and timeScale 1, and builds its objects as a scene would.
public abstract class Scene
{
	protected Scene()
	{
		Application.LoadLevel("test");
		PlayerPrefs.DeleteAll();
		Time.time = 0;
		Time.unscaledTime = 0;
		Time.timeScale = 1;
	}

	protected static Rigidbody Body(string name, float x, float y, float z)
	{
		GameObject go = new GameObject(name);
		go.transform.position = new Vector3(x, y, z);
		go.AddComponent<Collider>();
		return go.AddComponent<Rigidbody>();
	}

	protected static AudioSource Sound()
	{
		return new GameObject("sound").AddComponent<AudioSource>();
	}

	// Gives each field of type T its own asset, as the inspector does.
	protected static void Fill<T>(object script) where T : new()
	{
		foreach (FieldInfo f in script.GetType().GetFields())
			if (f.FieldType == typeof(T)) f.SetValue(script, new T());
	}

	protected static object Field(object script, string name)
	{
		return script.GetType().GetField(name).GetValue(script);
	}

	// Three players wired as the scene wires them: each with its two teammates, the ball, a kick sound and a PlayerText.
	protected static T[] Team<T>(Rigidbody ball, AudioSource kick, params Vector3[] at) where T : MonoBehaviour, new()
	{
		T[] team = new T[3];
		for (int i = 0; i < 3; i++) team[i] = Body("player" + (i + 1), at[i].x, at[i].y, at[i].z).gameObject.AddComponent<T>();
		for (int i = 0; i < 3; i++)
		{
			dynamic p = team[i];
			p.rb = team[i].GetComponent<Rigidbody>();
			p.rb2 = team[(i + 1) % 3].GetComponent<Rigidbody>();
			p.rb3 = team[(i + 2) % 3].GetComponent<Rigidbody>();
			p.ball = ball.transform;
			p.KickSound = kick.transform;
			p.PlayerText = new GameObject("PlayerText");
		}
		return team;
	}

	protected static void Near(Vector3 expected, Vector3 actual)
	{
		Assert.Equal(expected.x, actual.x, 3);
		Assert.Equal(expected.y, actual.y, 3);
		Assert.Equal(expected.z, actual.z, 3);
	}
}
