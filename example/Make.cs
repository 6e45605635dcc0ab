// Small helpers the scene builders use to make objects in code (scenes are not written as files).
using System.Reflection;
using UnityEngine;

public static class Make
{
	/// <summary>An object under a parent (or a scene root), at a local position.</summary>
	public static GameObject Obj(string name, GameObject parent = null, float x = 0, float y = 0)
	{
		GameObject go = new GameObject(name);
		if (parent != null) go.transform.parent = parent.transform;
		go.transform.localPosition = new Vector3(x, y, 0);
		return go;
	}

	/// <summary>An inactive object.</summary>
	public static GameObject Hidden(string name, GameObject parent = null, float x = 0, float y = 0)
	{
		GameObject go = Obj(name, parent, x, y);
		go.SetActive(false);
		return go;
	}

	/// <summary>The object at a path under a parent, made as needed ("a/b/c").</summary>
	public static GameObject Path(GameObject parent, string path)
	{
		GameObject at = parent;
		foreach (string part in path.Split('/'))
		{
			Transform found = at.transform.Find(part);
			at = found != null ? found.gameObject : Obj(part, at);
		}
		return at;
	}

	public static UILabel Label(string name, GameObject parent, string text = "")
	{
		UILabel label = Obj(name, parent).AddComponent<UILabel>();
		label.text = text;
		return label;
	}

	public static UI2DSprite Sprite2D(string name, GameObject parent)
	{
		return Obj(name, parent).AddComponent<UI2DSprite>();
	}

	/// <summary>A sprite with a collider, so taps and contacts reach it.</summary>
	public static GameObject Tappable(string name, GameObject parent = null, float x = 0, float y = 0, string sprite = null)
	{
		GameObject go = Obj(name, parent, x, y);
		go.AddComponent<SpriteRenderer>().sprite = new Sprite(sprite ?? name);
		go.AddComponent<BoxCollider>();
		return go;
	}

	/// <summary>Gives every AudioClip field of a script a clip named as the field.</summary>
	public static void Clips(object script)
	{
		foreach (FieldInfo f in script.GetType().GetFields())
			if (f.FieldType == typeof(AudioClip)) f.SetValue(script, new AudioClip(f.Name));
	}

	/// <summary>The sound controller every scene gets before the scripts that call it.</summary>
	public static NewSoundController Sound()
	{
		GameObject go = Obj("SoundController");
		NewSoundController sound = go.AddComponent<NewSoundController>();
		sound.audioSources = new[] { go.AddComponent<AudioSource>(), go.AddComponent<AudioSource>() };
		sound.bgAudio = go.AddComponent<AudioSource>();
		Clips(sound);
		return sound;
	}
}
