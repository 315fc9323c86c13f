/*
 * Records, for one field, a count, count type and target file name; FileType looks that name up in
 * the global profile's files and yields "" when none matches.
 */
using System;

namespace FitGen {
	public class FieldCapability {
		private Field field;
		private int count = 0;
		private string countType = "";
		private string fileName = "";

		public FieldCapability(Field field) {
			this.field = field;
		}
		public Field Field { get { return field; } }
		public int Count { get { return count; } set { count = value; } }
		public string CountType { get { return countType; } set { countType = value; } }
		public string FileName { get { return fileName; } set { fileName = value; } }
		public string FileType {
			get {
				if(Program.Profile.Files.GetFileWithName(FileName) is File file)
					return file.Type;
				return "";
			}
		}
	}
}
