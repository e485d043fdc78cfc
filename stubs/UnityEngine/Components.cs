// Stand-in for Unity's UnityEngine: the components and assets the scripts use; it draws, plays and
// simulates nothing.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
	}

	public class Sprite : Object
	{
	}

	public class Material : Object
	{
		public Color color;
		// Stand-in only: how often SetPass was called.
		public int setPassCalls;

		public bool SetPass(int pass)
		{
			setPassCalls++;
			return true;
		}
	}

	public class Camera : Component
	{
		public float orthographicSize;
		public float depth;
	}

	public class Animator : Component
	{
		readonly Dictionary<int, int> integers = new Dictionary<int, int>();
		// Stand-in only: where the playing state is, 0 at its first frame.
		public float normalizedTime;

		public static int StringToHash(string name)
		{
			return name.GetHashCode();
		}

		public void SetInteger(int id, int value)
		{
			integers[id] = value;
		}

		public int GetInteger(int id)
		{
			return integers.TryGetValue(id, out int value) ? value : 0;
		}

		public void Play(int stateNameHash, int layer, float normalizedTime)
		{
			this.normalizedTime = normalizedTime;
		}
	}

	public class AudioSource : Component
	{
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
		}

		public void Stop()
		{
			isPlaying = false;
		}
	}

	public class Collider2D : Component
	{
		public bool isTrigger;
	}

	// A box of size centred on its object's position, x and y.
	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1, 1);

		internal bool Overlaps(BoxCollider2D other)
		{
			Vector3 a = transform.position;
			Vector3 b = other.transform.position;
			return (GetComponent<Rigidbody2D>() != null || other.GetComponent<Rigidbody2D>() != null)
				&& System.Math.Abs(a.x - b.x) < (size.x + other.size.x) / 2
				&& System.Math.Abs(a.y - b.y) < (size.y + other.size.y) / 2;
		}
	}

	public class Rigidbody2D : Component
	{
	}

	public class Collision2D
	{
		public GameObject gameObject;
	}
}
