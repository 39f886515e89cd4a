// Stand-in for the Unity engine: art, sound, animation and the small physics that the scripts rely on.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Texture : Object
	{
		public int width, height;
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
	}

	public class GUISkin : Object { }

	public class Material : Object { }

	public class AudioClip : Object { }

	public class Renderer : Component
	{
		public Material material;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool playOnAwake;

		public void Play() { PlayOneShot(clip); }

		public void PlayOneShot(AudioClip clip) { Player.output.WriteLine("sound " + clip.name); }
	}

	public enum WrapMode { Default, Once, Loop }

	public class Animation : Behaviour
	{
		/// <summary>The clips it holds; the first is the default clip.</summary>
		public string[] clips;
		public WrapMode wrapMode;
		public string playing;

		public bool Play(string name = null)
		{
			name = name ?? clips[0];
			if (!clips.Contains(name))
				return false;
			playing = name;
			return true;
		}
	}

	public enum ForceMode { Force, Impulse }

	public class Rigidbody : Component
	{
		public float mass = 1;
		public Vector3 velocity;
		internal Collider inTrigger;

		public void AddForce(Vector3 force, ForceMode mode)
		{
			if (mode == ForceMode.Impulse)
				velocity = velocity + force * (1 / mass);
		}
	}

	/// <summary>A box of the given size, centred on its object.</summary>
	public class Collider : Component
	{
		public Vector3 size;
		public bool isTrigger;

		internal float top { get { return transform.position.y + size.y / 2; } }

		internal bool Over(Vector3 p)
		{
			return Math.Abs(p.x - transform.position.x) <= size.x / 2 && Math.Abs(p.z - transform.position.z) <= size.z / 2;
		}

		internal bool Contains(Vector3 p)
		{
			return Over(p) && Math.Abs(p.y - transform.position.y) <= size.y / 2;
		}
	}

	public class Collision
	{
		public Vector3 relativeVelocity;
	}

	public static class Physics
	{
		public const float gravity = 9.81f;
		/// <summary>How fast a ball rolling on a green slows, in units a second each second.</summary>
		public const float rolling = 4;

		/// <summary>Moves each rigidbody one step: it rolls on top of a collider and slows to rest, or falls.</summary>
		internal static void Step(float dt)
		{
			List<Collider> colliders = GameObject.scene.Select(g => g.GetComponent<Collider>()).Where(c => c != null).ToList();
			foreach (Rigidbody body in GameObject.scene.Select(g => g.GetComponent<Rigidbody>()).Where(b => b != null).ToList())
			{
				Vector3 p = body.transform.position, v = body.velocity;
				IEnumerable<Collider> solid = colliders.Where(c => !c.isTrigger && c.gameObject != body.gameObject);
				if (v.y == 0 && solid.Any(c => c.Over(p) && c.top == p.y))
				{
					float speed = v.magnitude, slow = rolling * dt;
					v = speed <= slow ? Vector3.zero : v * ((speed - slow) / speed);
				}
				else
					v.y -= gravity * dt;
				Vector3 next = p + v * dt;
				Collider ground = solid.FirstOrDefault(c => c.Over(next) && p.y >= c.top && next.y < c.top);
				if (ground != null)
				{
					next.y = ground.top;
					body.gameObject.SendMessage("OnCollisionEnter", new Collision { relativeVelocity = v });
					v.y = 0;
				}
				body.transform.position = next;
				body.velocity = v;
				foreach (Collider trigger in colliders.Where(c => c.isTrigger))
				{
					bool inside = trigger.Contains(next);
					if (inside && body.inTrigger != trigger)
					{
						body.inTrigger = trigger;
						trigger.gameObject.SendMessage("OnTriggerEnter", body.gameObject.GetComponent<Collider>());
					}
					else if (!inside && body.inTrigger == trigger)
						body.inTrigger = null;
				}
			}
		}
	}
}
