// A plain stand-in of the Unity engine's built-in components and assets, for running the scripts in src/ off the engine.
// No physics simulation, rendering or sound: bodies move only where a script or the host sets them.
namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public Vector3 centerOfMass;
		public bool isKinematic;
		public float mass = 1;

		public Vector3 position { get { return transform.position; } set { transform.position = value; } }
		public Quaternion rotation { get { return transform.rotation; } set { transform.rotation = value; } }

		// Unity's default force mode: a force acting over one physics step.
		public void AddForce(Vector3 force)
		{
			if (!isKinematic) velocity = velocity + force * (Time.fixedDeltaTime / mass);
		}
	}

	public class PhysicMaterial
	{
		public float bounciness;
	}

	public class Collider : Component
	{
		public PhysicMaterial material = new PhysicMaterial();
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	public class AudioSource : Component
	{
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
	}

	public class Texture
	{
	}

	public class Material
	{
		public Texture mainTexture;
	}

	public class Renderer : Component
	{
		public Material material;
	}

	public class MeshRenderer : Renderer
	{
	}

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}
