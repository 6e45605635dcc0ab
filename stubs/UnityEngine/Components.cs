// Stand-in for the Unity engine's built-in components and assets that the scripts touch:
// SpriteRenderer, Sprite, Animation, Animator, AudioSource, AudioClip, BoxCollider, Collision,
// GUIText and Camera. They hold their state; sound and animation are reported, not rendered.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>Art: a name and a size in world units (missing art is a blank placeholder).</summary>
	public class Sprite : Object
	{
		public Vector2 size = new Vector2(1, 1);
		public Sprite() { }
		public Sprite(string name) { this.name = name; }
	}

	public class AudioClip : Object
	{
		public AudioClip() { }
		public AudioClip(string name) { this.name = name; }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public int sortingOrder;
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = Color.white;
		public Bounds bounds
		{
			get
			{
				Vector3 scale = transform.lossyScale;
				Vector2 size = sprite != null ? sprite.size : new Vector2(0, 0);
				return new Bounds(transform.position, new Vector3(size.x * Math.Abs(scale.x), size.y * Math.Abs(scale.y), 0));
			}
		}
	}

	/// <summary>Legacy animation: a played clip counts as playing for its length (Animation.DefaultLength unless set).</summary>
	public class Animation : Behaviour
	{
		public static float DefaultLength = 1f;
		public Dictionary<string, float> lengths = new Dictionary<string, float>();
		public string clip;
		float endsAt = float.NegativeInfinity;
		public string lastPlayed;

		public bool Play(string animation)
		{
			float length;
			if (animation == null) return false;
			if (!lengths.TryGetValue(animation, out length)) length = DefaultLength;
			clip = lastPlayed = animation;
			endsAt = Time.time + length;
			return true;
		}
		public void Stop() { endsAt = float.NegativeInfinity; }
		public void Stop(string animation) { if (clip == animation) Stop(); }
		public bool isPlaying { get { return Time.time < endsAt; } }
		public bool IsPlaying(string animation) { return clip == animation && isPlaying; }
		internal override Component Copy()
		{
			Animation copy = (Animation)base.Copy();
			copy.lengths = new Dictionary<string, float>(lengths);
			return copy;
		}
	}

	public class Animator : Behaviour
	{
		public float speed = 1f;
		public string state;
		public void Play(string stateName) { state = stateName; }
	}

	/// <summary>Plays nothing: each one-shot prints the clip's name, and counts as playing for PlayLength seconds.</summary>
	public class AudioSource : Behaviour
	{
		public static float PlayLength = 0.5f;
		public static Action<string> Played = name => Console.WriteLine("sound: " + name);
		float endsAt = float.NegativeInfinity;

		public void PlayOneShot(AudioClip clip)
		{
			endsAt = Time.time + PlayLength;
			Played(clip == null ? "(none)" : clip.name);
		}
		public void Stop() { endsAt = float.NegativeInfinity; }
		public bool isPlaying { get { return Time.time < endsAt; } }
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	/// <summary>A box around the object: size in local units (1 x 1 unless set), scaled with the object.</summary>
	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;
		public Bounds bounds
		{
			get
			{
				Vector3 scale = transform.lossyScale;
				return new Bounds(transform.position + center, new Vector3(size.x * Math.Abs(scale.x), size.y * Math.Abs(scale.y), size.z));
			}
		}
	}

	public class Collision
	{
		public Collision(GameObject other) { gameObject = other; }
		public GameObject gameObject { get; private set; }
		public Transform transform { get { return gameObject.transform; } }
	}

	public class GUIText : Behaviour
	{
		public string text = "";
	}

	public class Camera : Behaviour
	{
		public float aspect = 1280f / 800f;
		public float orthographicSize = 5f;
	}
}
