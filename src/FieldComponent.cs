/*
 * Holds one component of a field as plain mutable data: its name, scale, offset, units, bit width
 * and accumulate flag. An unset component scales by 1 with no offset.
 */
using System;

namespace FitGen {
	// A field whose value is packed, in Bits bits, into the value of the field that holds it.
	public class FieldComponent {
		private string name = "";
		private double scale = 1.0;
		private double offset = 0;
		private string units = "";
		private int bits = 0;
		private bool isAccumulated = false;

		/// <summary>
		/// Copies every setting from the given component except Name, so the receiving component
		/// keeps its own name.
		/// </summary>
		public void Set(FieldComponent fieldComponent) {
			scale = fieldComponent.scale;
			offset = fieldComponent.offset;
			units = fieldComponent.units;
			bits = fieldComponent.bits;
			isAccumulated = fieldComponent.isAccumulated;
		}

		public string Name { get { return name; } set { name = value; } }
		public double Scale { get { return scale; } set { scale = value; } }
		public double Offset { get { return offset; } set { offset = value; } }
		public string Units { get { return units; } set { units = value; } }
		public int Bits { get { return bits; } set { bits = value; } }
		public bool IsAccumulated { get { return isAccumulated; } set { isAccumulated = value; } }
	}
}
