// Stand-in for the Unity player: engine scenes are not shipped, so this console does the engine's
// part. It reads typed commands, one a line, builds the scene from them, runs its frames and
// prints what the engine reports. The commands are listed in the README.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

static class Program
{
	const BindingFlags Members = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

	static void Main()
	{
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			line = line.Trim();
			if (line.Length == 0 || line.StartsWith("#"))
				continue;
			try
			{
				Run(line);
			}
			catch (Exception e)
			{
				if (e is TargetInvocationException)
					e = e.InnerException;
				Console.WriteLine("error: " + e.Message);
			}
		}
	}

	static void Run(string line)
	{
		string[] words = line.Split(' ');
		string rest = line.Substring(words[0].Length).Trim();
		switch (words[0])
		{
			case "obj":
				GameObject go = new GameObject(words[1]);
				if (words.Length > 2)
					go.transform.parent = Find(words[2], null).transform;
				break;
			case "add":
				Find(words[1], null).AddComponent(TypeNamed(words[2]));
				break;
			case "set":
				Set(words[1], rest.Substring(words[1].Length).Trim());
				break;
			case "show":
				Show(words[1]);
				break;
			case "pos":
				Find(words[1], null).transform.position = new Vector3(Number(words[2]), Number(words[3]), Number(words[4]));
				break;
			case "rot":
				Find(words[1], null).transform.eulerAngles = new Vector3(Number(words[2]), Number(words[3]), Number(words[4]));
				break;
			case "tag":
				Find(words[1], null).tag = words[2];
				break;
			case "prefab":
				foreach (GameObject part in Engine.Hierarchy(Find(words[1], null)))
					part.prefab = true;
				break;
			case "run":
				for (int i = int.Parse(words[1]); i > 0; i--)
					Engine.Frame();
				break;
			case "key":
				Input.Press(rest.Substring(0, rest.LastIndexOf(' ')), words[words.Length - 1] == "down");
				break;
			case "axis":
				Input.axes[rest.Substring(0, rest.LastIndexOf(' '))] = Number(words[words.Length - 1]);
				break;
			case "type":
				Input.typed += rest.Replace("\\b", "\b");
				break;
			case "click":
				// Both messages reach the object at once, in one console command, whereas in Unity
				// OnMouseDown and OnMouseUp follow real button presses, usually on different
				// frames.
				Find(words[1], null).Deliver("OnMouseDown", null);
				Find(words[1], null).Deliver("OnMouseUp", null);
				break;
			case "enter":
				Find(words[1], null).Deliver("OnMouseEnter", null);
				break;
			case "leave":
				Find(words[1], null).Deliver("OnMouseExit", null);
				break;
			case "send":
				if (Several(Find(words[1], null), words))
					break;
				object arg = null;
				if (words.Length > 3)
				{
					GameObject other = words[2].StartsWith("OnTrigger") || words[2].StartsWith("OnCollision") ? Find(words[3], null) : null;
					arg = other == null ? Value(typeof(object), string.Join(" ", words, 3, words.Length - 3), null, null)
						: words[2].StartsWith("OnTrigger") ? (object)other.collider : new Collision(other.collider);
				}
				if (words[2].StartsWith("OnTrigger") || words[2].StartsWith("OnCollision"))
					Find(words[1], null).Deliver(words[2], arg);
				else
					Find(words[1], null).SendMessage(words[2], arg);
				break;
			case "gui":
				// The label stays pressed until a GUI.Button with that label reads it or the next
				// frame ends.
				GUI.pressed = rest;
				break;
			default:
				throw new Exception("unknown command " + words[0]);
		}
	}

	// A method of several parameters, such as gameTimer.Waiting(t, level), takes one value a word;
	// SendMessage can pass only one.
	static bool Several(GameObject go, string[] words)
	{
		foreach (Component c in go.components.ToArray())
			foreach (MethodInfo m in c.GetType().GetMethods(Members))
				if (m.Name == words[2] && words.Length > 4 && m.GetParameters().Length == words.Length - 3)
				{
					object result = m.Invoke(c, words.Skip(3).Select(w => Value(typeof(object), w, null, null)).ToArray());
					if (result is System.Collections.IEnumerator)
						Engine.StartCoroutine((MonoBehaviour)c, (System.Collections.IEnumerator)result);
					return true;
				}
		return false;
	}

	// By path from a root ("Car/Mirror"), else by name: first in the hierarchy of the object being
	// set, then in the scene, then among prefabs.
	static GameObject Find(string name, GameObject near)
	{
		IEnumerable<GameObject> all = Engine.objects.Where(go => !go.destroyed);
		if (near != null)
			all = Engine.Hierarchy(near.transform.root.gameObject).Concat(all.Where(go => !go.prefab)).Concat(all);
		else
			all = all.Where(go => !go.prefab).Concat(all);
		GameObject found = all.FirstOrDefault(go => Engine.Matches(go, name));
		if (found == null)
			throw new Exception("no object " + name);
		return found;
	}

	static Type TypeNamed(string name)
	{
		foreach (Assembly a in new[] { typeof(GameManager).Assembly, typeof(GameObject).Assembly })
			foreach (Type t in a.GetTypes())
				if (t.Name == name && (t.Namespace == null || t.Namespace == "UnityEngine"))
					return t;
		return null;
	}

	static float Number(string text) { return float.Parse(text, CultureInfo.InvariantCulture); }

	static MemberInfo Member(Type type, string name)
	{
		for (Type t = type; t != null; t = t.BaseType)
		{
			MemberInfo m = (MemberInfo)t.GetField(name, Members | BindingFlags.DeclaredOnly) ?? t.GetProperty(name, Members | BindingFlags.DeclaredOnly);
			if (m != null)
				return m;
		}
		throw new Exception(type.Name + " has no member " + name);
	}

	static Type TypeOf(MemberInfo m) { return m is FieldInfo ? ((FieldInfo)m).FieldType : ((PropertyInfo)m).PropertyType; }
	static object Get(MemberInfo m, object target) { return m is FieldInfo ? ((FieldInfo)m).GetValue(target) : ((PropertyInfo)m).GetValue(target); }
	static void Put(MemberInfo m, object target, object value)
	{
		if (m is FieldInfo)
			((FieldInfo)m).SetValue(target, value);
		else
			((PropertyInfo)m).SetValue(target, value);
	}

	// "TYPE.FIELD..." for a static member, else "NAME.TYPE.FIELD...": the start of the path,
	// and the members left to follow.
	static object Start(string[] path, out Type type, out int next)
	{
		Type named = TypeNamed(path[0]);
		bool objectPath = path.Length > 1 && TypeNamed(path[1]) != null && Engine.objects.Any(go => go.name == path[0]);
		if (named != null && path.Length > 1 && named.GetMember(path[1], Members).Length > 0 && !objectPath)
		{
			type = named;
			next = 1;
			return null;
		}
		GameObject go = Find(path[0], null);
		next = 2;
		if (path.Length == 1 || path[1] == "GameObject")
		{
			type = typeof(GameObject);
			return go;
		}
		Component c = go.GetComponent(TypeNamed(path[1]));
		if (c == null)
			throw new Exception(path[0] + " has no " + path[1]);
		type = c.GetType();
		return c;
	}

	static void Set(string where, string text)
	{
		string[] path = where.Split('.');
		Type type;
		int next;
		object target = Start(path, out type, out next);
		GameObject near = target is Component ? ((Component)target).gameObject : target as GameObject;
		SetPath(target, type, path, next, text, near);
	}

	// Struct values on the way are written back, so "Car.Transform.position.y" works.
	static void SetPath(object target, Type type, string[] path, int i, string text, GameObject near)
	{
		MemberInfo m = Member(type, path[i]);
		if (i == path.Length - 1)
		{
			Put(m, target, Value(TypeOf(m), text, near, path[i]));
			return;
		}
		object inner = Get(m, target);
		SetPath(inner, inner.GetType(), path, i + 1, text, near);
		if (inner.GetType().IsValueType)
			Put(m, target, inner);
	}

	static object Value(Type type, string text, GameObject near, string field)
	{
		if (type == typeof(string))
			return text;
		if (text == "null")
			return null;
		string[] parts = text.Split(',');
		if (type == typeof(Vector3))
			return new Vector3(Number(parts[0]), Number(parts[1]), Number(parts[2]));
		if (type == typeof(Quaternion))
			return Quaternion.Euler(Number(parts[0]), Number(parts[1]), Number(parts[2]));
		if (type == typeof(Color))
			return new Color(Number(parts[0]), Number(parts[1]), Number(parts[2]), parts.Length > 3 ? Number(parts[3]) : 1f);
		if (type.IsEnum)
			return Enum.Parse(type, text);
		if (type == typeof(LayerMask))
			return (LayerMask)int.Parse(text);
		if (type == typeof(bool) || (type == typeof(object) && (text == "true" || text == "false")))
			return bool.Parse(text);
		double number;
		if (double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
			return Convert.ChangeType(number, type == typeof(object) ? typeof(float) : type, CultureInfo.InvariantCulture);
		if (text.StartsWith("new "))
		{
			Object asset = (Object)Activator.CreateInstance(TypeNamed(text.Substring(4)));
			asset.name = field ?? text.Substring(4);
			return asset;
		}
		if (type == typeof(object))
			return text;
		GameObject go = Find(text, near);
		if (type == typeof(GameObject))
			return go;
		Component c = go.GetComponent(type);
		if (c == null)
			throw new Exception(text + " has no " + type.Name);
		return c;
	}

	static void Show(string where)
	{
		string[] path = where.Split('.');
		Type type;
		int next;
		object value = Start(path, out type, out next);
		if (path.Length == 1)
		{
			GameObject go = (GameObject)value;
			Console.WriteLine(where + " position " + go.transform.position + " rotation " + go.transform.eulerAngles
				+ " active " + go.active.ToString().ToLowerInvariant() + (go.guiText != null ? " text \"" + go.guiText.text + "\"" : ""));
			return;
		}
		for (int i = next; i < path.Length; i++)
		{
			value = Get(Member(type, path[i]), value);
			type = value == null ? null : value.GetType();
		}
		Console.WriteLine(where + " = " + Format(value));
	}

	static string Format(object value)
	{
		if (value == null || (value is Object && !(Object)value))
			return "null";
		if (value is float || value is double)
			return Convert.ToDouble(value).ToString("0.####", CultureInfo.InvariantCulture);
		if (value is bool)
			return value.ToString().ToLowerInvariant();
		if (value is Quaternion)
			return ((Quaternion)value).eulerAngles.ToString();
		return value.ToString();
	}
}
