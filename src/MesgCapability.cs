/*
 * Records, for one message, a count, count type and target file name; FileType resolves that name
 * through the global profile's files and returns "" when no file matches.
 */
using System;

namespace FitGen {
	public class MesgCapability {
		private Mesg mesg;
		private int count = 0;
		private string countType = "";
		private string fileName = "";

		public MesgCapability(Mesg mesg) {
			this.mesg = mesg;
		}
		public Mesg Mesg { get { return mesg; } }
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
