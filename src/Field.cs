/*
 * Holds one message field's profile data: type, number, scale, offset, units, components,
 * sub-fields and per-product configs. Set merges data from another Field, matching components and
 * sub-fields by name, and the type-name properties map the field to the names used by each
 * generated language. Config and everything read through it (Count, Size, Capabilities) depend on
 * the global Program.Config.ProductIndex, so that index must be set before they are read.
 */
using System;
using System.IO;
using System.Collections.Generic;

namespace FitGen {
	public class Field {
		/// <summary>
		/// One FieldConfig per product, indexed by Program.Config.ProductIndex.
		/// </summary>
		private List<FieldConfig> configs = new List<FieldConfig>();
		private Mesg mesg;
		private Type type;
		private string name = "";
		private int num = 0;
		private double scale = 1.0;
		private double offset = 0;
		private string units = "";
		private string comment = "";
		private bool isPublic = false;
		/// <summary>
		/// -1 means not an array; IsArray tests array &gt;= 0.
		/// </summary>
		private int array = -1;
		private bool isStringClassArray = false;
		private bool isAccumulated = false;
		private List<FieldComponent> components = new List<FieldComponent>();
		private List<SubField> subFields = new List<SubField>();

		public Field(Mesg mesg, Type type) {
			this.mesg = mesg;
			this.type = type;
			configs.Add(new FieldConfig(this, Program.Config.ProductIndex));
		}

		/// <summary>
		/// Merges into an existing sub-field of the same name, else appends, so names stay unique.
		/// </summary>
		public void SetSubfield(SubField subField) {
			SubField temp = GetSubField(subField.Name);
			if(temp != null)
				temp.Set(subField);
			else
				subFields.Add(subField);
		}
		/// <summary>
		/// Overwrites the field's own data but keeps mesg, configs, isPublic and isAccumulated; the
		/// comment is only replaced by a non-empty one, and components and sub-fields are merged by
		/// name rather than replaced.
		/// </summary>
		public void Set(Field field) {
			type = field.type;
			name = field.name;
			num = field.num;
			scale = field.Scale;
			offset = field.offset;
			units = field.units;
			if(field.Comment != "")
				comment = field.Comment;
			array = field.Array;
			isStringClassArray = field.isStringClassArray;
			foreach(FieldComponent fieldComponent in field.Components) {
				FieldComponent temp = GetComponent(fieldComponent.Name);
				if(temp != null)
					temp.Set(fieldComponent);
				else
					components.Add(fieldComponent);
			}
			foreach(SubField subField in field.SubFields)
				SetSubfield(subField);
		}
		public FieldComponent GetComponent(string componentName) {
			foreach(FieldComponent c in components)
				if(c.Name == componentName)
					return c;
			return null;
		}
		public SubField GetSubField(string subFieldName) {
			foreach(SubField s in subFields)
				if(s.Name == subFieldName)
					return s;
			return null;
		}

		/// <summary>
		/// Grows the list on demand so reading at the current product index never runs past the
		/// end.
		/// </summary>
		public FieldConfig Config {
			get {
				while(Program.Config.ProductIndex >= configs.Count)
					configs.Add(new FieldConfig(this, Program.Config.ProductIndex));
				return configs[Program.Config.ProductIndex];
			}
		}
		public List<FieldConfig> Configs { get { return configs; } }

		public List<FieldCapability> Capabilities { get { return Config.Capabilities; } }
		public Mesg Mesg { get { return mesg; } }
		public Type Type { get { return type; } }
		public string Name { get { return name; } set { name = value; } }
		public int Num { get { return num; } set { num = value; } }
		public double Scale { get { return scale; } set { scale = value; } }
		public double Offset { get { return offset; } set { offset = value; } }
		public string Units { get { return units; } set { units = value; } }
		public string Comment { get { return comment; } set { comment = value; } }
		public bool IsPublic { get { return isPublic; } set { isPublic = value; } }
		public int Array { get { return array; } set { array = value; } }
		public bool IsArray { get { return array >= 0; } }
		public bool IsArrayNotString { get { return array >= 0 && type.BaseType != Fit.BASE_TYPE_STRING; } }
		public bool IsString { get { return type.BaseType == Fit.BASE_TYPE_STRING; } }
		/// <summary>
		/// The flag only holds for string-typed fields: the setter stores false for other types and
		/// the getter rechecks the type.
		/// </summary>
		public bool IsStringClassArray { get { return isStringClassArray && type.BaseType == Fit.BASE_TYPE_STRING; } set { if(type.BaseType == Fit.BASE_TYPE_STRING) isStringClassArray = value; else isStringClassArray = false; } }
		public bool IsArrayNotStringOrIsStringClassArray { get { return IsArrayNotString || IsStringClassArray; } }
		public bool IsAccumulated { get { return isAccumulated; } set { isAccumulated = value; } }
		public int Count { get { return Config.Count; } set { Config.Count = value; } }
		public int TypeSize { get { return type.Size; } }
		/// <summary>
		/// Bytes for the current product's element count, e.g. a 2-byte type with Count 4 gives 8.
		/// </summary>
		public int Size { get { return TypeSize * Count; } }
		/// <summary>
		/// A scale other than 1 turns the value into a float; here, as in the C++, Objective-C and
		/// Swift profile types, an offset alone does not.
		/// </summary>
		public string JavaType {
			get {
				if(scale != 1)
					return "Float";
				return type.JavaType;
			}
		}
		/// <summary>
		/// A scale other than 1 or a non-zero offset makes the C# value a Single.
		/// </summary>
		public string CsType {
			get {
				if(scale != 1 || offset != 0)
					return "Single";
				return type.CsType;
			}
		}
		public string PrimativeCsType {
			get {
				if(scale != 1 || offset != 0)
					return "float";
				return type.PrimativeCsType;
			}
		}
		public string CppType {
			get {
				if(scale != 1)
					return "FIT_FLOAT32";
				if(type.BaseType == Fit.BASE_TYPE_STRING)
					return "FIT_WSTRING";
				return "FIT_" + type.Name.ToUpper();
			}
		}
		public string CppValueType {
			get {
				if(scale != 1)
					return "FLOAT32";
				return type.BaseTypeName.ToUpper();
			}
		}
		public string ObjCppType {
			get {
				if(scale != 1)
					return "FITFloat32";
				return type.ObjCppType;
			}
		}
		public string SwiftProfileType {
			get {
				if(scale != 1)
					return "Float64";
				return type.SwiftProfileType;
			}
		}
		public string SwiftBaseType { get { return type.SwiftBaseType; } }
		public string SwiftPrimativeType {
			get {
				if(scale != 1 || offset != 0)
					return "Float64";
				return type.SwiftPrimativeType;
			}
		}
		public string SwiftReturnType {
			get {
				if(scale != 1 || offset != 0)
					return "Float64";
				return type.SwiftReturnType;
			}
		}
		public List<FieldComponent> Components { get { return components; } }
		public List<SubField> SubFields { get { return subFields; } }

		/// <summary>
		/// Scans every profile file's entry for this field's message and collects the file fields
		/// that refer to this very instance.
		/// </summary>
		public List<FileField> FileFields {
			get {
				List<FileField> fileFields = new List<FileField>();
				foreach(File file in Mesg.Profile.Files) {
					foreach(FileMesgValue fileMesgValue in file.GetFileMesg(Mesg.Name).FileMesgValues)
						foreach(FileField fileField in fileMesgValue.FileFields)
							if(fileField.Field == this)
								fileFields.Add(fileField);
				}
				return fileFields;
			}
		}
	}
}
