// Stand-in for the Unity engine's built-in components and assets (Rigidbody, Collider, AudioSource,
// Animation, Camera, Light, GUIText, GUITexture, Renderer, ParticleEmitter, clips, textures and
// materials) and for its physics queries: the members the game's scripts call. There is no gravity
// and no collision solving; contacts and triggers come from the player console.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Rigidbody : Component
	{
		Vector3 linear, angular;
		bool sleeping;
		public float mass = 1f;
		public Vector3 centerOfMass;

		public Vector3 velocity { get { return linear; } set { linear = value; sleeping = false; } }
		public Vector3 angularVelocity { get { return angular; } set { angular = value; sleeping = false; } }

		public void AddForce(Vector3 force) { velocity = linear + force / mass * Time.fixedDeltaTime; }
		public void AddRelativeTorque(Vector3 torque)
		{
			angularVelocity = angular + transform.rotation * torque / mass * Time.fixedDeltaTime;
		}

		public void Sleep()
		{
			linear = angular = Vector3.zero;
			sleeping = true;
		}
		public void WakeUp() { sleeping = false; }
		public bool IsSleeping() { return sleeping; }

		// One physics step: the body moves by its velocity and turns by its angular velocity.
		internal void Step(float dt)
		{
			if (sleeping)
				return;
			transform.position = transform.position + linear * dt;
			if (angular.sqrMagnitude > 0f)
				transform.rotation = Quaternion.AngleAxis(angular.magnitude * dt * Mathf.Rad2Deg, angular) * transform.rotation;
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
	}

	public class Collision
	{
		readonly Collider other;

		public Collision(Collider other) { this.other = other; }

		public Collider collider { get { return other; } }
		public Transform transform { get { return other.transform; } }
		public GameObject gameObject { get { return other.gameObject; } }
	}

	public struct RaycastHit
	{
		public Vector3 point;
		public float distance;
		public Collider collider;

		public Transform transform { get { return collider.transform; } }
	}

	public static class Physics
	{
		internal static readonly List<Collider[]> ignored = new List<Collider[]>();

		public static void IgnoreCollision(Collider collider1, Collider collider2)
		{
			ignored.Add(new Collider[] { collider1, collider2 });
		}

		public static bool Linecast(Vector3 start, Vector3 end, out RaycastHit hitInfo, int layerMask)
		{
			Vector3 dir = end - start;
			return Raycast(start, dir, out hitInfo, dir.magnitude, layerMask);
		}

		// Each enabled collider is its object's axis-aligned box: position plus or minus half the
		// lossy scale. A box the ray starts in is not hit.
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance, int layerMask)
		{
			hitInfo = new RaycastHit();
			float best = float.MaxValue;
			Vector3 d = direction.normalized;
			// layerMask is never read in this stub, so any enabled collider on an active object
			// can be hit. Unity tests only colliders whose layer is set in the mask.
			foreach (GameObject go in Engine.SceneObjects())
			{
				Collider c = go.collider;
				if (!go.active || c == null || !c.enabled)
					continue;
				Vector3 center = go.transform.position, half = go.transform.lossyScale / 2f;
				float near = float.MinValue, far = float.MaxValue;
				bool miss = false;
				for (int axis = 0; axis < 3; axis++)
				{
					float o = axis == 0 ? origin.x - center.x : axis == 1 ? origin.y - center.y : origin.z - center.z;
					float v = axis == 0 ? d.x : axis == 1 ? d.y : d.z;
					float h = Math.Abs(axis == 0 ? half.x : axis == 1 ? half.y : half.z);
					if (Math.Abs(v) < 1E-9f)
					{
						if (Math.Abs(o) > h)
							miss = true;
						continue;
					}
					float t1 = (-h - o) / v, t2 = (h - o) / v;
					near = Math.Max(near, Math.Min(t1, t2));
					far = Math.Min(far, Math.Max(t1, t2));
				}
				if (miss || near > far || near <= 0f || near > distance || near >= best)
					continue;
				best = near;
				hitInfo.collider = c;
				hitInfo.distance = near;
				hitInfo.point = origin + d * near;
			}
			return hitInfo.collider != null;
		}
	}

	public class AudioClip : Object
	{
		public float length = 1f;
	}

	public class AudioSource : Behaviour
	{
		float level = 1f, until;
		bool playing;
		public AudioClip clip;
		public bool loop;
		public float pitch = 1f;

		public float volume { get { return level; } set { level = Mathf.Clamp01(value); } }

		// Plays for the clip's length; a looping source plays on until stopped.
		public bool isPlaying
		{
			// Pitch does not change how long a clip plays in this stub. In Unity, a clip played at
			// pitch 2 ends in half its length.
			get { return playing && (loop || Engine.realtime < until); }
			set { playing = value; }
		}

		public void Play()
		{
			if (clip == null)
				return;
			playing = true;
			until = Engine.realtime + clip.length;
			Engine.Report("audio: " + Engine.PathOf(gameObject) + " plays " + clip.name);
		}

		public void Stop() { playing = false; }
	}

	public class AnimationClip : Object
	{
		public float length = 1f;
	}

	public class Animation : Behaviour
	{
		float until = -1f;
		public AnimationClip clip;

		public bool isPlaying { get { return Engine.realtime < until; } }

		public bool Play() { return Play(null); }
		public bool Play(string animation)
		{
			// The animation name is ignored here. This stub plays for the single clip's length, or
			// for 1 second when there is no clip, and always returns true. Unity plays the named
			// clip and returns false when it cannot be played.
			until = Engine.realtime + (clip == null ? 1f : clip.length);
			return true;
		}
	}

	public class Camera : Behaviour
	{
	}

	public enum LightShadows { None, Hard, Soft }
	public enum LightRenderMode { Auto, ForcePixel, ForceVertex }

	public class Light : Behaviour
	{
		public LightShadows shadows;
		public LightRenderMode renderMode;
	}

	public class Material : Object
	{
		public Color color = Color.white;
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	public class MovieTexture : Texture
	{
		public bool isPlaying;

		public void Play() { isPlaying = true; }
	}

	public class GUISkin : Object
	{
	}

	public class GUIText : Behaviour
	{
		public string text = string.Empty;
		public Material material = new Material();
	}

	public class GUITexture : Behaviour
	{
		public Texture texture;
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
	}

	public class Renderer : Component
	{
		Material[] shared = { new Material() };
		public bool enabled = true;
		public bool castShadows = true;
		public bool receiveShadows = true;

		public Material material { get { return shared[0]; } set { shared[0] = value; } }
		public Material[] materials { get { return shared; } set { shared = value; } }
	}

	public class ParticleEmitter : Component
	{
		public float minSize, maxSize;
		public Vector3 localVelocity;
		public bool emit = true;
	}
}
