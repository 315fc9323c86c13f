using System;
using System.Collections.Generic;

namespace FitGen {
	// A field that stands in for its main field where the reference fields hold the mapped values.
	public class SubField {
		private Type type;
		private string name = "";
		private double scale = 1.0;
		private double offset = 0;
		private string units = "";
		private List<FieldComponent> components = new List<FieldComponent>();
		private List<SubFieldMap> maps = new List<SubFieldMap>();

		public SubField(Type type) {
			this.type = type;
		}
		/// <summary>
		/// Copies everything but Name, which keeps its own value; the Components and Maps lists
		/// become shared with subField, not copied, so a later change through either object shows
		/// in both.
		/// </summary>
		public void Set(SubField subField) {
			type = subField.type;
			scale = subField.scale;
			offset = subField.offset;
			units = subField.units;
			components = subField.components;
			maps = subField.maps;
		}

		public Type Type { get { return type; } }
		public string Name { get { return name; } set { name = value; } }
		public double Scale { get { return scale; } set { scale = value; } }
		public double Offset { get { return offset; } set { offset = value; } }
		public string Units { get { return units; } set { units = value; } }
		public List<FieldComponent> Components { get { return components; } }
		public List<SubFieldMap> Maps { get { return maps; } }
	}

	// A reference field and the value it must hold for the subfield to apply.
	public class SubFieldMap {
		public string Name { get; set; } = "";
		public string ValueName { get; set; } = "";
		public int Num { get; set; } = Fit.INVALID_FIELD_NUM;
		public int Value { get; set; }
	}
}
