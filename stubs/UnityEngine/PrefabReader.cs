// Stand-in for the Unity engine: reads a blank placeholder prefab file ("<Resources path>.prefab", no art) into a prefab asset.
// Line forms (the shared contract, section 1); "#" starts a comment line:
//   UIRoot                                 components of the root object (the old one-type-a-line form)
//   ProgressHud, UIWidget                  the same, comma-separated
//   softCurrencyLabel: UILabel             a child made under the root with those components, bound to the field of that
//                                          name on a component of its parent (GameObject: the object; else its first
//                                          component of the field's type, the Transform for a Transform field)
//   grid/itemLabel: UILabel                a deeper child; missing parents are made (plain, bound the same way)
//   stars[0]: UISprite                     element 0 of the array or List field "stars" (grown as needed); named "stars0"
//   Hud:                                   a plain child (no components)
//   panel (inactive): UIPanel              the child starts inactive
//   okButton: UIButton -> OnOk             also wires the control's EventDelegate list (onClick, onChange, onSubmit, else
//   toggle: UIToggle -> OnToggle(false)    its first one) to the public method of that name on the nearest component
//                                          from the parent up to the root; literal arguments true/false, numbers, "strings",
//                                          enum member names, and (beyond the contract) for a parameter of an engine object
//                                          type the path of an object from the prefab's root ("btnSongs")
//   itemPrefab = Prefabs/UI/Menus/Items/X  a field of the root's components ("a/b/field" for a child's) set to the prefab
//                                          at that Resources path: its GameObject or its component of the field's type
//   maxItems = 4                           a plain value: int, float, bool, "string", enum member name
//   colliderMale = toggleMale              (beyond the contract) an object field set to an object of this prefab, by its path
//   animSequence[0] = popup                (beyond the contract) an element of a [Serializable] class made with its engine-object
//                                          fields set to that object of this prefab (its component of each field's type)
//   skeletonDataAsset = "Face, Hair"       (beyond the contract) a ScriptableObject field set to a placeholder asset made
//                                          by the type's constructor from that text
//   layer = 3D_UI                          (beyond the contract) the root's (or "a/b/layer" a child's) layer, by its name
// Beyond the contract (kept minimal, each a superset of it):
// - a child whose parent has no component with a field of its name is bound on the nearest ancestor that has one, so a
//   button can sit inside the object that shows or hides it ("settingsGo/settingsBtn: UIButton" binds the root's
//   settingsBtn when settingsGo holds no such field);
// - an Animation gets a blank clip named after its object (no art: the clip has no curves);
// - "->" may also follow a root line or a child line whose own other components hold the handler: the search for the
//   handler starts at the object itself (skipping the control) before its parent.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>Makes a prefab asset from a placeholder prefab file.</summary>
	internal static class PrefabReader
	{
		const BindingFlags FieldFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
		static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();

		/// <summary>The prefab of the file, kept in EnginePlayer.Prefabs under path (before its lines are read).</summary>
		internal static GameObject Read(string path, string file)
		{
			GameObject root = new GameObject(Path.GetFileName(path));
			root.MakeAsset();
			EnginePlayer.Prefabs[path] = root;
			foreach (string raw in File.ReadAllLines(file))
			{
				string line = raw.Trim();
				if (line.Length == 0 || line.StartsWith("#"))
					continue;
				try
				{
					ReadLine(root, line);
				}
				catch (Exception e)
				{
					Debug.LogWarning("Prefab " + path + ": " + line + ": " + e.Message);
				}
			}
			return root;
		}

		static void ReadLine(GameObject root, string line)
		{
			int split = IndexOutsideQuotes(line, ':', '=');
			if (split < 0)
			{
				AddComponents(root, line);
				return;
			}
			string left = line.Substring(0, split).Trim();
			string right = line.Substring(split + 1).Trim();
			if (line[split] == '=')
			{
				SetValue(root, left, right);
				return;
			}
			bool inactive = left.EndsWith("(inactive)");
			if (inactive)
				left = left.Substring(0, left.Length - "(inactive)".Length).Trim();
			GameObject go = Child(root, left, false);
			if (inactive)
				go.SetActiveRaw(false);
			int slash = left.LastIndexOf('/');
			int index;
			string field = Segment(left.Substring(slash + 1), out index);
			try
			{
				AddComponents(go, right);
			}
			finally
			{
				Bind(go.transform.parent.gameObject, field, index, go);
			}
		}

		/// <summary>Adds "A, B -> Handler(args)" to the object.</summary>
		static void AddComponents(GameObject go, string list)
		{
			string handler = null;
			int arrow = IndexOutsideQuotes(list, '>');
			if (arrow > 0 && list[arrow - 1] == '-')
			{
				handler = list.Substring(arrow + 1).Trim();
				list = list.Substring(0, arrow - 1);
			}
			List<Component> added = new List<Component>();
			foreach (string part in list.Split(','))
			{
				string typeName = part.Trim();
				if (typeName.Length == 0)
					continue;
				Type type = FindType(typeName);
				if (type == null)
					throw new ArgumentException("no type " + typeName);
				Component c = go.GetComponent(type) ?? go.AddComponent(type);
				Animation animation = c as Animation;
				if (animation != null && animation.clip == null)
					animation.clip = new AnimationClip { name = go.name };
				added.Add(c);
			}
			if (handler != null)
				Wire(go, added, handler);
		}

		/// <summary>"stars[0]": the field name "stars" and index 0; "label": "label" and -1.</summary>
		static string Segment(string segment, out int index)
		{
			string field = segment.Trim();
			index = -1;
			int open = field.IndexOf('[');
			if (open > 0)
			{
				index = int.Parse(field.Substring(open + 1, field.IndexOf(']') - open - 1));
				field = field.Substring(0, open);
			}
			return field;
		}

		/// <summary>The child at the path under root ("a/b", "stars[0]"), made where missing; made parents are bound at once, the last when asked.</summary>
		static GameObject Child(GameObject root, string path, bool bindLast)
		{
			GameObject parent = root;
			string[] segments = path.Split('/');
			for (int s = 0; s < segments.Length; s++)
			{
				int index;
				string field = Segment(segments[s], out index);
				string name = index >= 0 ? field + index : field;
				Transform found = null;
				foreach (Transform t in parent.transform.children)
				{
					if (t.gameObject.name == name)
					{
						found = t;
						break;
					}
				}
				if (found == null)
				{
					GameObject go = new GameObject(name);
					go.MakeAsset();
					go.transform.ParentRaw(parent.transform);
					found = go.transform;
					if (bindLast || s < segments.Length - 1)
						Bind(parent, field, index, go);
				}
				parent = found.gameObject;
			}
			return parent;
		}

		/// <summary>
		/// Sets the engine-object field of that name to the child (or its component): on the parent's first component that
		/// has it, else on the nearest ancestor's.
		/// </summary>
		static void Bind(GameObject parent, string field, int index, GameObject child)
		{
			Component owner = null;
			FieldInfo f = null;
			Type type = null;
			for (Transform t = parent.transform; t != null && type == null; t = t.parent)
			{
				f = FindField(t.gameObject, field, out owner);
				type = f != null && (index < 0 || f.FieldType.IsArray || f.FieldType.IsGenericType) ? ElementType(f.FieldType, index) : null;
				if (type != null && !typeof(Object).IsAssignableFrom(type))
					type = null;
			}
			if (type == null)
				return;
			object value = type.IsInstanceOfType(child) ? child : (object)child.GetComponent(type);
			if (value == null)
				Debug.LogWarning("Prefab: " + child.name + " has no " + type.Name + " for " + owner.GetType().Name + "." + field);
			else
				Store(owner, f, index, value);
		}

		/// <summary>"field = value" or "a/b/field[i] = value" on the root's (or that child's) components.</summary>
		static void SetValue(GameObject root, string left, string right)
		{
			GameObject go = root;
			int slash = left.LastIndexOf('/');
			if (slash >= 0)
			{
				go = Child(root, left.Substring(0, slash), true);
				left = left.Substring(slash + 1);
			}
			if (left == "layer")
			{
				go.layer = LayerMask.NameToLayer(right);
				return;
			}
			int index;
			left = Segment(left, out index);
			Component owner;
			FieldInfo f = FindField(go, left, out owner);
			if (f == null)
				throw new ArgumentException("no field " + left);
			Type type = ElementType(f.FieldType, index);
			object value;
			if (typeof(ScriptableObject).IsAssignableFrom(type) && right.StartsWith("\""))
				value = Activator.CreateInstance(type, Literal(right));
			else if (typeof(Object).IsAssignableFrom(type))
			{
				// A Resources path names a prefab; else the path of an object of this prefab.
				value = Resources.Load(right, type) ?? Reference(root, right, type);
			}
			else if (type.IsClass && type != typeof(string))
			{
				// A [Serializable] element: its engine-object fields get that object of this prefab.
				value = Activator.CreateInstance(type);
				foreach (FieldInfo field in type.GetFields())
				{
					if (typeof(Object).IsAssignableFrom(field.FieldType))
						field.SetValue(value, Reference(root, right, field.FieldType));
				}
			}
			else
				value = Convert(Literal(right), type);
			Store(owner, f, index, value);
		}

		static FieldInfo FindField(GameObject go, string name, out Component owner)
		{
			foreach (Component c in go.components)
			{
				for (Type t = c.GetType(); t != null && t.Assembly != typeof(Object).Assembly; t = t.BaseType)
				{
					FieldInfo f = t.GetField(name, FieldFlags | BindingFlags.DeclaredOnly);
					if (f != null)
					{
						owner = c;
						return f;
					}
				}
			}
			owner = null;
			return null;
		}

		static Type ElementType(Type type, int index)
		{
			if (index < 0)
				return type;
			if (type.IsArray)
				return type.GetElementType();
			return type.GetGenericArguments()[0];
		}

		static void Store(Component owner, FieldInfo f, int index, object value)
		{
			if (index < 0)
			{
				f.SetValue(owner, value);
				return;
			}
			object current = f.GetValue(owner);
			if (f.FieldType.IsArray)
			{
				Array array = (Array)current;
				if (array == null || array.Length <= index)
				{
					Array grown = Array.CreateInstance(f.FieldType.GetElementType(), index + 1);
					if (array != null)
						Array.Copy(array, grown, array.Length);
					array = grown;
					f.SetValue(owner, array);
				}
				array.SetValue(value, index);
				return;
			}
			IList list = (IList)current;
			if (list == null)
			{
				list = (IList)Activator.CreateInstance(f.FieldType);
				f.SetValue(owner, list);
			}
			while (list.Count <= index)
				list.Add(null);
			list[index] = value;
		}

		/// <summary>Adds an EventDelegate calling the handler to the control's list.</summary>
		static void Wire(GameObject go, List<Component> added, string handler)
		{
			List<object> args = new List<object>();
			int open = handler.IndexOf('(');
			if (open > 0)
			{
				string inner = handler.Substring(open + 1, handler.LastIndexOf(')') - open - 1);
				int start = 0;
				for (int comma = IndexOutsideQuotes(inner, ','); ; comma = IndexFrom(inner, start, ','))
				{
					string arg = (comma < 0 ? inner.Substring(start) : inner.Substring(start, comma - start)).Trim();
					if (arg.Length > 0)
						args.Add(Literal(arg));
					if (comma < 0)
						break;
					start = comma + 1;
				}
				handler = handler.Substring(0, open).Trim();
			}
			Component control = null;
			FieldInfo listField = null;
			foreach (Component c in added)
			{
				listField = DelegateList(c.GetType());
				if (listField != null)
				{
					control = c;
					break;
				}
			}
			if (control == null)
				throw new ArgumentException("no control with an EventDelegate list");
			MonoBehaviour target = null;
			for (Transform t = go.transform; t != null && target == null; t = t.parent)
			{
				foreach (Component c in t.gameObject.components)
				{
					MonoBehaviour mb = c as MonoBehaviour;
					if (mb == null || c == control)
						continue;
					foreach (MethodInfo m in c.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public))
					{
						if (m.Name == handler && m.GetParameters().Length == args.Count)
							target = mb;
					}
					if (target != null)
						break;
				}
			}
			if (target == null)
				throw new ArgumentException("no component above has a public " + handler);
			Type delegateType = listField.FieldType.GetGenericArguments()[0];
			object del = Activator.CreateInstance(delegateType, target, handler);
			Array parameters = (Array)delegateType.GetProperty("parameters").GetValue(del);
			for (int i = 0; i < args.Count && i < parameters.Length; i++)
			{
				object p = parameters.GetValue(i);
				Type expected = (Type)p.GetType().GetField("expectedType").GetValue(p);
				object value = typeof(Object).IsAssignableFrom(expected) ? Reference(go, (string)args[i], expected) : Convert(args[i], expected);
				p.GetType().GetField("value").SetValue(p, value);
			}
			IList list = (IList)listField.GetValue(control);
			if (list == null)
			{
				list = (IList)Activator.CreateInstance(listField.FieldType);
				listField.SetValue(control, list);
			}
			list.Add(del);
		}

		/// <summary>The object at the path from the prefab's root, or its component of the type.</summary>
		static object Reference(GameObject from, string path, Type type)
		{
			Transform t = from.transform;
			while (t.parent != null)
				t = t.parent;
			foreach (string name in path.Split('/'))
			{
				Transform found = null;
				foreach (Transform child in t.children)
				{
					if (child.gameObject.name == name)
						found = child;
				}
				if (found == null)
					throw new ArgumentException("no object " + path);
				t = found;
			}
			return type.IsInstanceOfType(t.gameObject) ? t.gameObject : (object)t.gameObject.GetComponent(type);
		}

		/// <summary>The control's list of EventDelegates: onClick, onChange or onSubmit, else its first one.</summary>
		static FieldInfo DelegateList(Type type)
		{
			FieldInfo first = null;
			foreach (FieldInfo f in type.GetFields(FieldFlags))
			{
				Type ft = f.FieldType;
				if (!ft.IsGenericType || ft.GetGenericTypeDefinition() != typeof(List<>) || ft.GetGenericArguments()[0].Name != "EventDelegate")
					continue;
				if (f.Name == "onClick" || f.Name == "onChange" || f.Name == "onSubmit")
					return f;
				if (first == null)
					first = f;
			}
			return first;
		}

		/// <summary>true/false, an integer, a number, a "string", else the text as it stands (an enum member name).</summary>
		static object Literal(string text)
		{
			if (text.Length >= 2 && text[0] == '"' && text[text.Length - 1] == '"')
				return text.Substring(1, text.Length - 2);
			if (text == "true" || text == "false")
				return text == "true";
			int i;
			if (int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out i))
				return i;
			double d;
			if (double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out d))
				return d;
			return text;
		}

		static object Convert(object value, Type type)
		{
			if (type.IsEnum)
				return value is string ? Enum.Parse(type, (string)value) : Enum.ToObject(type, value);
			if (type == typeof(object) || type.IsInstanceOfType(value))
				return value;
			return System.Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
		}

		static int IndexOutsideQuotes(string text, params char[] marks)
		{
			return IndexFrom(text, 0, marks);
		}

		static int IndexFrom(string text, int start, params char[] marks)
		{
			bool quoted = false;
			for (int i = start; i < text.Length; i++)
			{
				if (text[i] == '"')
					quoted = !quoted;
				else if (!quoted && Array.IndexOf(marks, text[i]) >= 0)
					return i;
			}
			return -1;
		}

		/// <summary>The component type of that name or full name in any loaded assembly.</summary>
		internal static Type FindType(string name)
		{
			Type found;
			if (types.TryGetValue(name, out found))
				return found;
			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
			{
				foreach (Type t in a.GetTypes())
				{
					if ((t.FullName == name || t.Name == name) && typeof(Component).IsAssignableFrom(t))
					{
						types[name] = t;
						return t;
					}
				}
			}
			return null;
		}
	}
}
