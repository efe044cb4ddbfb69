// The typed commands of the start (see DESIGN.md, "The start: example/"): each line runs frames, gives
// input, reports what physics would, sets or prints members, or prints the screen.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Commands
{
	static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

	// Addresses opened before this index were printed by an earlier show.
	static int urlsShown;

	// Runs one command line; blank lines and lines starting with # do nothing.
	public static void Run(string line, TextWriter output)
	{
		// Splitting on a null separator array splits on any whitespace, and RemoveEmptyEntries
		// drops the empty words between repeated spaces, so "click   10   20" gives three words
		// and a[0] is always the command name.
		string[] a = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		// Only the first word is tested, so "#x" and "# x" are both skipped, but "click 1 2 #
		// note" is run as a command.
		if (a.Length == 0 || a[0].StartsWith("#")) return;
		try
		{
			// Do returns false both for an unknown first word and for a known command of the wrong
			// shape, such as "key a sideways"; either way this line is printed.
			if (!Do(a, output)) output.WriteLine("unknown command: " + line.Trim());
		}
		catch (CommandException e)
		{
			output.WriteLine(e.Message);
		}
		catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException || e is OverflowException || e is TargetInvocationException)
		{
			// A missing argument shows up here as an IndexOutOfRangeException from a[1] or a[2], a
			// bad number as a FormatException, and an exception thrown inside a property setter as
			// a TargetInvocationException; exceptions of any other type are not caught and leave
			// Run.
			output.WriteLine("cannot do \"" + line.Trim() + "\": " + e.Message);
		}
	}

	/// <summary>
	/// Thrown for a mistake that a command finds itself; Run prints only its message, without the
	/// "cannot do" prefix.
	/// </summary>
	class CommandException : Exception
	{
		public CommandException(string message) : base(message) { }
	}

	/// <summary>
	/// Some cases do not check the argument count before reading a[1] or a[2], so a short line
	/// reaches Run's handler instead of returning false.
	/// </summary>
	static bool Do(string[] a, TextWriter output)
	{
		switch (a[0])
		{
			case "frames":
				Engine.Frames(int.Parse(a[1], Inv));
				return true;
			case "click":
				Engine.Click(Num(a[1]), Num(a[2]));
				// A click is followed by one frame, so scripts see the press before the next
				// command runs; hold and release wait for a later "frames" command.
				Engine.Frame();
				return true;
			case "hold":
				Engine.Hold(Num(a[1]), Num(a[2]));
				return true;
			case "release":
				Engine.Release();
				return true;
			case "touch":
				Engine.SetTouches(Touches(a));
				return true;
			case "key":
				// With fewer than three words, or a state other than down or up, the line counts
				// as an unknown command.
				if (a.Length < 3 || (a[2] != "down" && a[2] != "up")) return false;
				Engine.SetKey(a[1], a[2] == "down");
				return true;
			case "size":
				Screen.width = int.Parse(a[1], Inv);
				Screen.height = int.Parse(a[2], Inv);
				return true;
			case "trigger":
				if (a.Length < 4 || (a[2] != "enter" && a[2] != "stay")) return false;
				// Only enter and stay are accepted here, and the other object must have a
				// Collider; unlike collide, no exit message can be sent.
				Engine.SendToObject(Find(a[1]), a[2] == "enter" ? "OnTriggerEnter" : "OnTriggerStay", ColliderOf(a[3]));
				return true;
			case "collide":
				if (a.Length < 4 || (a[2] != "enter" && a[2] != "stay" && a[2] != "exit")) return false;
				Collide(Find(a[1]), a[2], Find(a[3]));
				return true;
			case "set":
				if (a.Length < 4) return false;
				// The words from the fourth on are joined again with single spaces, so a text
				// value may contain spaces, as in "set Sign GUIText.text Hello there".
				SetOn(Find(a[1]), a[2], string.Join(" ", a, 3, a.Length - 3));
				return true;
			case "show":
				Show(output);
				return true;
			case "inspect":
				if (a.Length < 2) return false;
				Inspect(Find(a[1]), output);
				return true;
			case "static":
				if (a.Length < 2) return false;
				// Static gets the whole word array because it tells the two-, three- and
				// four-or-more-word forms apart itself.
				Static(a, output);
				return true;
		}
		return false;
	}

	static float Num(string s) { return float.Parse(s, Inv); }

	// An object of the scene by name; "Parent/Child" follows the hierarchy from a root object.
	public static GameObject Find(string name)
	{
		// With one name, the first live object of that name anywhere in the scene is taken; with a
		// path, the first part must be a root object, and each later part picks the first live
		// child of that name. "Player/Camera4" finds the root Player, then its child Camera4.
		string[] parts = name.Split('/');
		// The test g && uses Unity's boolean conversion, so destroyed objects still in the list
		// are passed over.
		GameObject o = Engine.Objects.FirstOrDefault(g => g && g.name == parts[0] && (parts.Length == 1 || g.transform.parent == null));
		for (int i = 1; o != null && i < parts.Length; i++)
		{
			GameObject next = null;
			foreach (GameObject g in Engine.Objects)
				if (g && g.transform.parent == o.transform && g.name == parts[i]) { next = g; break; }
			// A missing step leaves o null, which ends the loop and leads to the error below.
			o = next;
		}
		if (o == null) throw new CommandException("no object named " + name);
		return o;
	}

	static Collider ColliderOf(string name)
	{
		Collider c = Find(name).GetComponent<Collider>();
		if (c == null) throw new CommandException(name + " has no collider");
		return c;
	}

	static void Collide(GameObject target, string phase, GameObject other)
	{
		Collider c = other.GetComponent<Collider>();
		if (c == null) throw new CommandException(other.name + " has no collider");
		Rigidbody r1 = target.GetComponent<Rigidbody>(), r2 = other.GetComponent<Rigidbody>();
		// The relative velocity is the target's velocity minus the other's, and a missing
		// Rigidbody counts as at rest. A target moving at 5,0,0 into a still body gives 5,0,0.
		Vector3 v = (r1 != null ? r1.velocity : Vector3.zero) - (r2 != null ? r2.velocity : Vector3.zero);
		// Do has already checked the phase, so anything other than enter or stay is exit.
		string message = phase == "enter" ? "OnCollisionEnter" : phase == "stay" ? "OnCollisionStay" : "OnCollisionExit";
		Engine.SendToObject(target, message, new Collision(c, v));
	}

	// touch PHASE X Y [dx,dy] [PHASE X Y [dx,dy]] ... or touch none
	static Touch[] Touches(string[] a)
	{
		List<Touch> list = new List<Touch>();
		// "touch none" returns an empty array, which clears all touches.
		if (a.Length == 2 && a[1] == "none") return list.ToArray();
		int i = 1;
		while (i < a.Length)
		{
			// Each touch needs a phase word and two coordinates, starting at position i.
			if (i + 2 >= a.Length) throw new CommandException("touch needs PHASE X Y");
			Touch t = new Touch
			{
				phase = (TouchPhase)Enum.Parse(typeof(TouchPhase), a[i], true),
				position = new Vector2(Num(a[i + 1]), Num(a[i + 2]))
			};
			i += 3;
			// A following word counts as the delta only if it contains a comma; otherwise it is
			// the next touch's phase. "touch began 10 20 moved 30 40 5,0" gives two touches, and
			// only the second has a delta of 5,0.
			if (i < a.Length && a[i].Contains(","))
			{
				string[] d = a[i++].Split(',');
				t.deltaPosition = new Vector2(Num(d[0]), Num(d[1]));
			}
			list.Add(t);
		}
		// Reached by a bare "touch", where the loop never runs.
		if (list.Count == 0) throw new CommandException("touch needs PHASE X Y or none");
		return list.ToArray();
	}

	// The screen: level, the GUI elements of the last frame, enabled GUITexts and GUITextures, new addresses.
	public static void Show(TextWriter output)
	{
		output.WriteLine("level " + Engine.Level);
		foreach (GUIRecord r in GUI.Drawn)
		{
			// The rect values are rounded to whole numbers, and newlines in captions are escaped
			// so that each element stays on one line.
			string line = r.kind + " " + Round(r.rect.x) + "," + Round(r.rect.y) + "," + Round(r.rect.width) + "," + Round(r.rect.height) + " " + r.Caption.Replace("\n", "\\n");
			if (r.rotation != 0) line += " rot=" + Format(r.rotation);
			output.WriteLine(line);
		}
		foreach (GameObject o in Engine.Objects)
		{
			// Inactive objects are skipped, and so are disabled GUIText and GUITexture components.
			if (!o.activeInHierarchy) continue;
			GUIText text = o.GetComponent<GUIText>();
			if (text != null && text.enabled) output.WriteLine("guitext " + o.name + ": " + text.text);
		}
		foreach (GameObject o in Engine.Objects)
		{
			if (!o.activeInHierarchy) continue;
			GUITexture tex = o.GetComponent<GUITexture>();
			if (tex != null && tex.enabled) output.WriteLine("guitexture " + o.name + ": " + Format(tex.texture));
		}
		// If the address list has become shorter than the count already printed, counting starts
		// again from zero and the whole list is printed.
		if (urlsShown > Engine.Urls.Count) urlsShown = 0;
		// Only the addresses added since the last show are printed, and the counter moves past
		// them so the next show does not repeat them.
		for (; urlsShown < Engine.Urls.Count; urlsShown++) output.WriteLine("url " + Engine.Urls[urlsShown]);
	}

	/// <summary>
	/// Math.Round rounds halves to even, so 2.5 prints as 2 and 3.5 as 4.
	/// </summary>
	static string Round(float f) { return Math.Round(f).ToString(Inv); }

	// The object's transform, then each component's public fields and engine properties, one a line.
	static void Inspect(GameObject o, TextWriter output)
	{
		Transform t = o.transform;
		output.WriteLine(o.name + (o.activeInHierarchy ? "" : " (inactive)") + " tag=" + o.tag + " parent=" + (t.parent == null ? "none" : t.parent.name));
		output.WriteLine("  Transform position=" + Format(t.position) + " eulerAngles=" + Format(t.eulerAngles) + " localPosition=" + Format(t.localPosition) + " localScale=" + Format(t.localScale));
		foreach (Component c in o.GetComponents(typeof(Component)))
		{
			// The Transform was already printed on the line above.
			if (c is Transform) continue;
			output.WriteLine("  " + c.GetType().Name);
			// A property whose getter throws prints the exception's type name in parentheses (see
			// Get), so the listing goes on.
			foreach (MemberInfo m in Members(c.GetType()))
				output.WriteLine("    " + m.Name + " = " + Format(Get(m, c)));
		}
	}

	// Public fields, and the properties the engine's own types declare below Component.
	static IEnumerable<MemberInfo> Members(Type type)
	{
		foreach (FieldInfo f in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
			yield return f;
		// DeclaredOnly is applied at each level on the way up, and the walk stops before
		// Component, so members declared on Component and its bases are left out. Indexers are
		// skipped because they cannot be read without an index.
		for (Type t = type; t != null && t != typeof(Component); t = t.BaseType)
			foreach (PropertyInfo p in t.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
				if (p.CanRead && p.GetIndexParameters().Length == 0) yield return p;
	}

	// static CLASS [FIELD [VALUE]]: sets FIELD (FIELD[i] for one item) to VALUE first, as the Inspector
	// would, then prints the class's public static fields (only FIELD when no value is given).
	static void Static(string[] a, TextWriter output)
	{
		// The class is looked up first by its exact name in the assembly of the game scripts, then
		// with a UnityEngine. prefix in the assembly that holds Engine, so "static Screen" finds
		// the engine's Screen.
		Type type = typeof(PlayerCar_SUBARU).Assembly.GetType(a[1]) ?? typeof(Engine).Assembly.GetType("UnityEngine." + a[1]);
		if (type == null) throw new CommandException("no class named " + a[1]);
		// The value is set before anything is printed, so the output shows the result; the member
		// path may be dotted, like set's.
		if (a.Length >= 4) SetPath(null, type, a[2].Split('.'), 0, string.Join(" ", a, 3, a.Length - 3));
		// Exactly three words prints only the named member.
		string only = a.Length == 3 ? a[2] : null;
		if (only != null && Lookup(type, only) == null) throw new CommandException("no member " + only + " on " + type.Name);
		foreach (FieldInfo f in type.GetFields(BindingFlags.Public | BindingFlags.Static))
			if (!f.IsLiteral && (only == null || f.Name == only)) output.WriteLine(f.Name + " = " + Format(f.GetValue(null)));
		foreach (PropertyInfo p in type.GetProperties(BindingFlags.Public | BindingFlags.Static))
			if (p.CanRead && (only == null || p.Name == only)) output.WriteLine(p.Name + " = " + Format(p.GetValue(null)));
	}

	// set OBJECT Component.member[.member...] VALUE; a path that names no component is taken on the object.
	static void SetOn(GameObject o, string path, string value)
	{
		string[] parts = path.Split('.');
		// The path "GameObject.member" addresses the object itself rather than a component.
		if (parts[0] == "GameObject")
		{
			SetPath(o, typeof(GameObject), parts, 1, value);
			return;
		}
		Component target = null;
		// The first pass matches exact type names; the second pass also matches base type names,
		// so "Behaviour.enabled" finds the first component that derives from Behaviour.
		foreach (Component c in o.GetComponents(typeof(Component)))
			if (c.GetType().Name == parts[0]) { target = c; break; }
		if (target == null)
			foreach (Component c in o.GetComponents(typeof(Component)))
				if (Named(c.GetType(), parts[0])) { target = c; break; }
		if (target == null)
		{
			// A single word that names no component but is a member of GameObject is set on the
			// object, as in "set Door tag Finish".
			if (parts.Length == 1 && Lookup(typeof(GameObject), parts[0]) != null) { SetPath(o, typeof(GameObject), parts, 0, value); return; }
			throw new CommandException(o.name + " has no component " + parts[0]);
		}
		if (parts.Length < 2) throw new CommandException("set needs Component.member");
		SetPath(target, target.GetType(), parts, 1, value);
	}

	static bool Named(Type t, string name)
	{
		// The walk ends at object, whose BaseType is null.
		for (; t != null; t = t.BaseType) if (t.Name == name) return true;
		return false;
	}

	// Sets the member at parts[i..] of target (null for a static member of type); a struct met on the
	// way is written back into its holder. Returns the target (boxed, for a struct).
	static object SetPath(object target, Type type, string[] parts, int i, string value)
	{
		string name = parts[i];
		int index = -1;
		int open = name.IndexOf('[');
		// "GearRatio[2]" splits into the name GearRatio and the index 2; open > 0 means a name
		// that starts with [ is not treated as indexed.
		if (open > 0 && name.EndsWith("]"))
		{
			index = int.Parse(name.Substring(open + 1, name.Length - open - 2), Inv);
			name = name.Substring(0, open);
		}
		MemberInfo m = Lookup(type, name);
		if (m == null) throw new CommandException("no member " + name + " on " + type.Name);
		// This value is read before the branch below: for an index it is the collection to change,
		// and for a middle part it is the holder to descend into.
		object current = Get(m, target);
		if (index >= 0)
		{
			if (i != parts.Length - 1) throw new CommandException("an indexed member must come last");
			SetItem(current, index, value);
			return target;
		}
		Type mt = MemberType(m);
		if (i == parts.Length - 1)
			Put(m, target, Parse(mt, value));
		else
		{
			if (current == null) throw new CommandException(name + " is null");
			// The recursion uses the runtime type of the value, so members declared on a subclass
			// can be reached.
			object changed = SetPath(current, current.GetType(), parts, i + 1, value);
			// A struct member gives back a boxed copy; the recursion changed that copy, so it is
			// written back here. "Transform.position.y 2" reads position, sets y on the box, then
			// puts the whole Vector3 back.
			if (mt.IsValueType) Put(m, target, changed);
		}
		return target;
	}

	static void SetItem(object holder, int index, string value)
	{
		// An array is parsed to its element type and a List<T> to T; any other IList gets a number
		// or text from the object case of Parse.
		if (holder is System.Array arr) arr.SetValue(Parse(arr.GetType().GetElementType(), value), index);
		else if (holder is IList list) list[index] = Parse(list.GetType().IsGenericType ? list.GetType().GetGenericArguments()[0] : typeof(object), value);
		else if (holder is UnityScript.Lang.Array js) js[index] = Parse(typeof(object), value);
		else throw new CommandException("not an array");
	}

	static MemberInfo Lookup(Type type, string name)
	{
		BindingFlags flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;
		// Fields are looked up before properties, and both instance and static members are found,
		// so the same lookup serves set and static.
		return (MemberInfo)type.GetField(name, flags) ?? type.GetProperty(name, flags);
	}

	static Type MemberType(MemberInfo m) { return m is FieldInfo f ? f.FieldType : ((PropertyInfo)m).PropertyType; }

	static object Get(MemberInfo m, object target)
	{
		if (m is FieldInfo f) return f.GetValue(target);
		try
		{
			return ((PropertyInfo)m).GetValue(target);
		}
		catch (TargetInvocationException e)
		{
			// A getter that throws gives a text such as "(NullReferenceException)" instead of an
			// exception.
			return "(" + (e.InnerException ?? e).GetType().Name + ")";
		}
	}

	static void Put(MemberInfo m, object target, object value)
	{
		if (m is FieldInfo f)
		{
			// Readonly and const fields are refused before SetValue is called.
			if (f.IsInitOnly || f.IsLiteral) throw new CommandException(m.Name + " is read-only");
			f.SetValue(target, value);
			return;
		}
		PropertyInfo p = (PropertyInfo)m;
		// A property with no setter, or with a non-public one, is refused.
		if (p.SetMethod == null || !p.SetMethod.IsPublic) throw new CommandException(m.Name + " is read-only");
		p.SetValue(target, value);
	}

	// A typed value: numbers, true/false, x,y[,z[,w]], enum names (A|B for flags), object names, text.
	static object Parse(Type t, string s)
	{
		if (t == typeof(float)) return Num(s);
		if (t == typeof(double)) return double.Parse(s, Inv);
		if (t == typeof(int)) return int.Parse(s, Inv);
		if (t == typeof(bool)) return bool.Parse(s);
		if (t == typeof(string)) return s;
		// "A|B" becomes "A,B", which Enum.Parse reads as a combination of flags; names are matched
		// with case.
		if (t.IsEnum) return Enum.Parse(t, s.Replace('|', ','));
		// "1,2,3" gives three floats; Quaternion takes them as Euler angles in degrees, and Color
		// needs four. A wrong count falls through to the error at the end.
		float[] v = s.Contains(",") ? s.Split(',').Select(Num).ToArray() : null;
		if (t == typeof(Vector3) && v != null && v.Length == 3) return new Vector3(v[0], v[1], v[2]);
		if (t == typeof(Vector2) && v != null && v.Length == 2) return new Vector2(v[0], v[1]);
		if (t == typeof(Quaternion) && v != null && v.Length == 3) return Quaternion.Euler(v[0], v[1], v[2]);
		if (t == typeof(Color) && v != null && v.Length == 4) return new Color(v[0], v[1], v[2], v[3]);
		if (t == typeof(object))
		{
			// For an object-typed item, numbers are stored as float and anything else as text, so
			// "3" becomes 3f.
			if (double.TryParse(s, NumberStyles.Float, Inv, out double d)) return (float)d;
			return s;
		}
		if (typeof(UnityEngine.Object).IsAssignableFrom(t))
		{
			if (s == "null") return null;
			GameObject o = Find(s);
			// This test is true for GameObject and its base types, so such fields get the object
			// itself; other types get a component of that type from it.
			if (t.IsAssignableFrom(typeof(GameObject))) return o;
			Component c = o.GetComponent(t);
			if (c == null) throw new CommandException(s + " has no " + t.Name);
			return c;
		}
		throw new CommandException("cannot set a " + t.Name + " from \"" + s + "\"");
	}

	// Values as the commands print them.
	public static string Format(object v)
	{
		if (v is null) return "null";
		// A destroyed Unity object tests false and prints as null.
		if (v is UnityEngine.Object uo) return uo ? uo.name : "null";
		if (v is string s) return s;
		// Negative zero, which compares equal to 0, is replaced by 0f so that it prints as 0.
		if (v is float f) return (f == 0 ? 0f : f).ToString(Inv);
		if (v is double d) return d.ToString(Inv);
		// Integers and enums print with the invariant culture.
		if (v is IFormattable && (v.GetType().IsPrimitive || v.GetType().IsEnum)) return ((IFormattable)v).ToString(null, Inv);
		if (v is Vector3 v3) return Format(v3.x) + "," + Format(v3.y) + "," + Format(v3.z);
		if (v is Vector2 v2) return Format(v2.x) + "," + Format(v2.y);
		if (v is Quaternion q) return q.ToString();
		if (v is Rect r) return Format(r.x) + "," + Format(r.y) + "," + Format(r.width) + "," + Format(r.height);
		if (v is Color c) return Format(c.r) + "," + Format(c.g) + "," + Format(c.b) + "," + Format(c.a);
		// This case is checked before the IEnumerable case, and its items are read through the
		// indexer.
		if (v is UnityScript.Lang.Array js)
		{
			List<object> items = new List<object>();
			for (int i = 0; i < js.length; i++) items.Add(js[i]);
			return "[" + string.Join(", ", items.Select(Format)) + "]";
		}
		// Strings were handled above, so they never print as lists of characters.
		if (v is IEnumerable e) return "[" + string.Join(", ", e.Cast<object>().Select(Format)) + "]";
		Type t = v.GetType();
		if (t.IsValueType && !t.IsPrimitive)
			return "{" + string.Join(" ", Members(t).Select(m => m.Name + "=" + Format(Get(m, v)))) + "}";
		return v.ToString();
	}
}
