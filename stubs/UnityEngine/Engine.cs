// Stand-in for Unity's player loop (not part of Unity's API): the one scene and the host's frame.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal static readonly List<GameObject> destroyed = new List<GameObject>();
		static readonly HashSet<(BoxCollider2D, BoxCollider2D)> touching = new HashSet<(BoxCollider2D, BoxCollider2D)>();

		// One frame: Start, contacts, Update, OnRenderObject, then the destroyed objects leave.
		public static void Frame(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			foreach (MonoBehaviour m in Scripts().Where(m => !m.started))
			{
				m.started = true;
				m.Message("Start");
			}
			Contacts();
			foreach (MonoBehaviour m in Scripts().Where(m => m.started))
			{
				m.Message("Update");
			}
			foreach (MonoBehaviour m in Scripts().Where(m => m.started))
			{
				m.Message("OnRenderObject");
			}
			foreach (GameObject go in destroyed.ToList())
			{
				Remove(go);
			}
			destroyed.Clear();
		}

		static List<MonoBehaviour> Scripts()
		{
			return Object.FindObjectsOfType<MonoBehaviour>().ToList();
		}

		internal static void Remove(GameObject go)
		{
			foreach (MonoBehaviour m in go.GetComponents<MonoBehaviour>())
			{
				m.Message("OnDestroy");
			}
			scene.Remove(go);
		}

		// Boxes that overlap, where one side has a Rigidbody2D, get enter, stay and exit messages.
		static void Contacts()
		{
			BoxCollider2D[] boxes = Object.FindObjectsOfType<BoxCollider2D>();
			var now = new HashSet<(BoxCollider2D, BoxCollider2D)>();
			for (int i = 0; i < boxes.Length; i++)
			{
				for (int j = i + 1; j < boxes.Length; j++)
				{
					if (boxes[i].Overlaps(boxes[j]))
					{
						now.Add((boxes[i], boxes[j]));
					}
				}
			}
			foreach (var pair in touching.Where(p => !now.Contains(p)).ToList())
			{
				Send(pair, "Exit");
			}
			foreach (var pair in now)
			{
				Send(pair, touching.Contains(pair) ? "Stay" : "Enter");
			}
			touching.Clear();
			touching.UnionWith(now);
		}

		static void Send((BoxCollider2D a, BoxCollider2D b) pair, string phase)
		{
			bool trigger = pair.a.isTrigger || pair.b.isTrigger;
			// Contacts between non-triggers get no Stay message here, unlike Unity, which sends
			// OnCollisionStay2D while the colliders keep touching.
			if (!trigger && phase == "Stay")
			{
				return;
			}
			foreach (var (self, other) in new[] { (pair.a, pair.b), (pair.b, pair.a) })
			{
				object arg = trigger ? other : new Collision2D { gameObject = other.gameObject };
				foreach (MonoBehaviour m in self.GetComponents<MonoBehaviour>())
				{
					m.Message((trigger ? "OnTrigger" : "OnCollision") + phase + "2D", arg);
				}
			}
		}
	}
}
