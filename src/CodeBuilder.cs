/*
 * Renders text templates by replacing tags with values from root objects (the list's own items)
 * and from named values, following dotted names through public properties by reflection. Write
 * loads the template and per-file section snippets from the assembly resources, storing the
 * snippets as named values before calling Parse. Parse asks Element for the next tag and its body,
 * asks GetValues for the tag's values, and renders the body once per value before applying the
 * tag's options. Bodies are parsed recursively in the same context, or with the current value as
 * sole root when the tag name ends in '.'.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Reflection;
using System.Resources;
using FitGen.Properties;

namespace FitGen {
	public class CodeBuilder : List<object> {
		private static ResourceManager rm = new ResourceManager("FitGen.Properties.Resources", Assembly.GetExecutingAssembly());
		private static ResourceSet rs = rm.GetResourceSet(System.Globalization.CultureInfo.CurrentCulture, true, true);

		private List<NamedObject> namedObjects = new List<NamedObject>();

		public CodeBuilder() {}
		public CodeBuilder(object o) {
			Add(o);
		}

		public void Add(string name, object value) {
			namedObjects.Add(new NamedObject(name, value));
		}
		/// <summary>
		/// Replaces the value of the first entry with this name or appends one; Add always appends,
		/// and every entry with a matching name contributes values.
		/// </summary>
		public void Set(string name, object value) {
			foreach(NamedObject o in namedObjects)
				if(o.name == name) {
					o.value = value;
					return;
				}
			Add(name, value);
		}
		/// <summary>
		/// Each name maps to a resource key with dots turned into underscores ("fit.h" becomes
		/// "fit_h"); a missing resource is reported on standard error and skipped.
		/// </summary>
		public void Write(string path, string[] fileNames) {
			foreach(string s in fileNames) {
				string contents = GetResource(s.Replace('.', '_'));
				if(contents == null)
					Console.Error.Write("ERROR missing resource {0}.\n", s);
				else
					Write(path + "/" + s, contents);
			}
		}
		/// <summary>
		/// Creates or overwrites the output file, stores its path as "Path", and adds each section
		/// snippet found under base name plus section plus extension with dots replaced: for
		/// "fit.h", Implements is looked up as "fitImplements_h".
		/// </summary>
		public void Write(string path, string template) {
			using StreamWriter streamWriter = new StreamWriter(path);
			Set("Path", path);
			AddResource("Implements", path);
			AddResource("PublicDefinitions", path);
			AddResource("PrivateDefinitions", path);
			AddResource("PublicVariables", path);
			AddResource("ProtectedVariables", path);
			AddResource("PrivateVariables", path);
			AddResource("PublicFunctionPrototypes", path);
			AddResource("PrivateFunctionPrototypes", path);
			AddResource("PublicFunctions", path);
			AddResource("PrivateFunctions", path);
			AddResource("Properties", path);
			streamWriter.Write(Parse(template));
		}
		/// <summary>
		/// Copies literal text up to each tag, renders the tag, then resumes after it, copying the
		/// rest once no tag remains. A tag without a body renders each value's ToString. The body
		/// is parsed before options run, so getters reached by nested tags execute even when TRUE,
		/// IS or Header then blank the output.
		/// </summary>
		public string Parse(string template) {
			StringBuilder sb = new StringBuilder();
			Element element;
			int lastIndex = 0;
			if(template.Length == 0)
				return "";
			while(true) {
				element = new Element(template, lastIndex);
				if(element.length == 0) {
					sb.Append(template.Substring(lastIndex, template.Length - lastIndex));
					break;
				}
				sb.Append(template.Substring(lastIndex, element.index - lastIndex));
				List<object> values = GetValues(element.name);
				for(int i = 0; i < values.Count; i++) {
					string content = element.content;
					if(content.Length == 0)
						content = values[i].ToString();
					if(element.name.Length > 0 && element.name[element.name.Length - 1] == '.')
						content = new CodeBuilder(values[i]).Parse(content);
					else
						content = Parse(content);
					// Options apply left to right. Format with a value uses it as the format for
					// the content; without one, the content is the format for the value. Index
					// formats with the iteration number, Header keeps only the first value, ","
					// adds a comma after each non-empty value but the last; TRUE and FALSE test
					// only bool values, IS and ! only string, int or float ones.
					foreach(Option option in element.options) {
						switch(option.name) {
						case "F":
						case "Format":
							if(option.value != null)
								content = string.Format(option.value.ToString(), content);
							else
								content = string.Format(content, values[i]);
							break;
						case "U":
						case "Upper":
							content = content.ToUpper();
							break;
						case "L":
						case "Lower":
							content = content.ToLower();
							break;
						case "LI":
						case "LowerIntercaps":
							content = content.ToLowerInterCaps();
							break;
						case "UI":
						case "UpperIntercaps":
							content = content.ToUpperInterCaps();
							break;
						case "C":
						case "CodeName":
							if(content.Length > 0 && Char.IsDigit(content[0]))
								content = content.Insert(0, "_");
							break;
						case "FileName":
							content = Path.GetFileNameWithoutExtension(content);
							break;
						case "Ext":
						case "Extension":
							content = Path.GetExtension(content);
							break;
						case "TRUE":
							if(values[i] is bool && (bool)values[i] == false)
								content = "";
							break;
						case "FALSE":
							if(values[i] is bool && (bool)values[i])
								content = "";
							break;
						case "IS":
							if((values[i] is string && !values[i].Equals(option.value)) || (values[i] is int && (int)values[i] != Convert.ToInt32(option.value)) || (values[i] is float && (float)values[i] != Convert.ToSingle(option.value)))
								content = "";
							break;
						case "!":
							if((values[i] is string && values[i].Equals(option.value)) || (values[i] is int && (int)values[i] == Convert.ToInt32(option.value)) || (values[i] is float && (float)values[i] == Convert.ToSingle(option.value)))
								content = "";
							break;
						case "H":
						case "Header":
							if(i > 0)
								content = "";
							break;
						case "I":
						case "Index":
							content = string.Format(content, i);
							break;
						case ",":
							if(content != "" && i != values.Count - 1)
								content += ",";
							break;
						}
					}
					sb.Append(content);
				}
				lastIndex = element.index + element.length;
			}
			return sb.ToString();
		}
		/// <summary>
		/// An empty name yields one null value, so a nameless block renders once. Otherwise the
		/// values of every non-null root and of every named value matching the first dotted segment
		/// are concatenated.
		/// </summary>
		private List<object> GetValues(string name) {
			List<object> values = new List<object>();
			if(name == "")
				values.Add(null);
			else {
				foreach(object obj in this)
					if(obj != null)
						values.AddRange(GetValues(name, obj));
				if(namedObjects.Count > 0) {
					string[] splitName = name.Split(new char[] {'.'}, 2);
					foreach(NamedObject o in namedObjects)
						if(splitName[0] == o.name)
							if(splitName.Length == 1)
								values.AddRange(GetValues(o.value));
							else
								values.AddRange(GetValues(splitName[1], o.value));
				}
			}
			return values;
		}
		/// <summary>
		/// Matches the first segment against readable public property names; a throwing getter is
		/// logged and skipped, a null value yields nothing, and a trailing dot as in "Fields." ends
		/// the path so the collection is expanded.
		/// </summary>
		private List<object> GetValues(string name, object o) {
			List<object> values = new List<object>();
			string[] splitName = name.Split(new char[] {'.'}, 2);
			if(o == null)
				return null;
			foreach(PropertyInfo p in o.GetType().GetProperties())
				if(p.CanRead && splitName[0] == p.Name) {
					object v;
					try {
						v = p.GetValue(o, null);
					} catch(Exception e) {
						Console.Error.Write("ERROR geting property value {0} of object {1}.\n{2}\n", p.Name, o.GetType().Name, e.ToString());
						continue;
					}
					if(v == null)
						break;
					if(splitName.Length > 1 && splitName[1] != "")
						values.AddRange(GetValues(splitName[1], v));
					else
						values.AddRange(GetValues(v));
					break;
				}
			return values;
		}
		/// <summary>
		/// Flattens a collection one level into its elements; strings are not ICollection, so they
		/// stay whole.
		/// </summary>
		private List<object> GetValues(object o) {
			List<object> values = new List<object>();
			if(o is System.Collections.ICollection) {
				System.Collections.IEnumerator ie = ((System.Collections.ICollection)o).GetEnumerator();
				while(ie.MoveNext())
					values.Add(ie.Current);
			} else
				values.Add(o);
			return values;
		}

		private void AddResource(string name, string path) {
			string contents = GetResource((Path.GetFileNameWithoutExtension(path) + name + Path.GetExtension(path)).Replace('.', '_'));
			if(contents != null)
				Add(name, contents);
		}
		private string GetResource(string name) {
			System.Collections.IDictionaryEnumerator ide = rs.GetEnumerator();
			while(ide.MoveNext())
				if((string)ide.Key == name)
					return (string)ide.Value;
			return null;
		}

		private class Element {
			public int index;
			public int length;
			public string name = "";
			public List<Option> options = new List<Option>();
			public string content = "";
			/// <summary>
			/// Finds the next opening tag, skipping closing tags; with none, length stays 0 and
			/// Parse stops. Leading '&lt;' and '%' and trailing '/', '%' and '&gt;' are trimmed,
			/// and the rest splits on ':' into name and options, each "key" or "key=value". A tag
			/// ending in '/%&gt;' has no body; otherwise same-named openings before each closing
			/// tag raise the nesting, so "&lt;%A%&gt;x&lt;%A%&gt;y&lt;%/A%&gt;z&lt;%/A%&gt;" gets
			/// the body "x&lt;%A%&gt;y&lt;%/A%&gt;z".
			/// </summary>
			public Element(string s, int startIndex) {
				int index0;
				int index1 = startIndex;
				do {
					index0 = s.IndexOf("<%", index1);
					if(index0 < 0)
						return;
					index1 = s.IndexOf("%>", index0);
					if(index1 < 0)
						return;
					index1 += 2;
				} while(s[index0 + 2] == '/');
				string[] args = s.Substring(index0, index1 - index0).TrimStart(new char[] {'<', '%'}).TrimEnd(new char[] {'/', '%', '>'}).Split(new char[] {':'});
				if(args.Length == 0)
					return;
				name = args[0];
				for(int i = 1; i < args.Length; i++) {
					string[] option = args[i].Split(new char[] {'='});
					if(option.Length < 2)
						options.Add(new Option(option[0], null));
					else
						options.Add(new Option(option[0], option[1]));
				}
				int index2 = index0;
				int index3 = index1;
				if(s[index3 - 3] != '/') {
					int nesting = 1;
					do {
						index2 = s.IndexOf(string.Format("<%/{0}%>", name), index3);
						if(index2 < 0) {
							Console.Error.Write("Missing closing tag <%/{0}%>.\n", name);
							return;
						}
						int i = index3;
						while(true) {
							int idx;
							if((idx = s.IndexOf(string.Format("<%{0}%>", name), i, index2 - i)) < 0)
								break;
							nesting++;
							i = idx + 2;
						}
						i = index3;
						while(true) {
							int idx0;
							int idx1;
							if((idx0 = s.IndexOf(string.Format("<%{0}:", name), i, index2 - i)) < 0)
								break;
							if((idx1 = s.IndexOf("%>", idx0)) < 0)
								break;
							idx1 += 2;
							if(s[idx1 - 3] != '/')
								nesting++;
							i = idx1;
						}
						index3 = s.IndexOf("%>", index2) + 2;
						nesting--;
					} while(nesting > 0 || (name != "" && s[index3 - 3] == '/'));
				}
				index = index0;
				length = index3 - index0;
				if(index2 > index1)
					content = s.Substring(index1, index2 - index1);
			}
		}
		private class Option {
			public string name;
			public object value;
			public Option(string name, object value) {
				this.name = name;
				this.value = value;
			}
		}
		private class NamedObject {
			public string name;
			public object value;
			public NamedObject(string name, object value) {
				this.name = name;
				this.value = value;
			}
		}
	}
}
