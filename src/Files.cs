/*
 * Collects every File of the profile and answers questions across them: message counts and maxima,
 * sizes, RAM files, lookups by name, type or message, and the file fields that refer to a given
 * field. Each per-file value is read for the current global product index, so results change when
 * that index changes.
 */
using System.Collections.Generic;
using System.IO;

namespace FitGen {
    #region Class Files
    // This class represents the entire set of files
    public class Files : List<File> {
		#region Properties
		// Total number of messages that are enabled accross all files:
		public int MesgCount {
			// Each file's FileMesgs includes the all-files messages, so those messages are counted
			// once per file.
			get {
				int count = 0;
				foreach (File file in this) {
					count += file.FileMesgs.Count;
				}
				return count;
			}
		}

		public int MaxMesgCount {
			get {
				int maxCount = 0;
				foreach (File file in this) {
					maxCount = System.Math.Max(maxCount, file.FileMesgs.Count);
				}
				return maxCount;
			}
		}

		public int RamCount {
			get {
				int count = 0;
				foreach (File file in this) {
					if (file.Ram) {
						count++;
					}
				}

				return (count);
			}
		}

		/// <summary>
		/// Largest Size over all files, or 0 for an empty collection; each Size is recomputed here.
		/// </summary>
		public uint MaxSize {
			get {
				uint max = 0;
				foreach (File file in this) {
					max = System.Math.Max(max, file.Size);
				}
				return max;
			}
		}
		#endregion

		#region Methods
		public File AddFileWithType(string fileType) {
			File file = new File(fileType);
			this.Add(file);
			return file;
		}

		/// <summary>
		/// Compares the name from each file's current product config and returns the first match,
		/// or null.
		/// </summary>
		public File GetFileWithName(string fileName) {
			foreach (File file in this) {
				if (file.Name == fileName)
					return file;
			}
			return null;
		}

		public File GetFileWithNameAndType(string fileName, string fileType) {
			foreach (File file in this) {
				if (file.Name == fileName && file.Type == fileType) {
					return file;
				}
			}
			return null;
		}

		// Return list of files that contain the specified message
		public List<FileMesg> GetFilesByMesg(string mesgName) {
			List<FileMesg> fileMesgs = new List<FileMesg>();

			foreach (File file in this) {
				List<FileMesg> mesgs = file.GetFileMesgs(mesgName);
				fileMesgs.AddRange(mesgs);
			}
			return fileMesgs;
		}

		// Return the fileField when we find the matching one from a file's message
		public FileField GetAllFilesField(Field field) {
			// Looks only in the shared all-files message for the current product, matching by
			// message name and field name, and returns the first hit or null.
			FileMesg allFilesMesg = File.GetAllFilesMesg(field.Mesg.Name);
			if (allFilesMesg != null) {
				foreach (FileMesgValue fileMesgVal in allFilesMesg.FileMesgValues) {
					if (fileMesgVal.FileMesg.Mesg.Name == field.Mesg.Name) {
						foreach (FileField fileField in fileMesgVal.FileFields) {
							if (fileField.Field.Name == field.Name) {
								return fileField;
							}
						}
					}
				}
			}
			return null;
		}

		// Return a list of matching FileFields for this field
		public List<FileField> GetFileFields(Field field) {
			// Searches each file's first message with the field's message name and collects every
			// matching file field across its values, so one field can yield several results.
			List<FileField> fileFields = new List<FileField>();

			foreach (File file in this) {
				FileMesg fileMesg = file.GetFileMesg(field.Mesg.Name);
				if (fileMesg != null) {
					foreach (FileMesgValue fileMesgVal in fileMesg.FileMesgValues) {
						if (fileMesgVal.FileMesg.Mesg.Name == field.Mesg.Name) {
							foreach (FileField fileField in fileMesgVal.FileFields) {
								if (fileField.Field.Name == field.Name) {
									fileFields.Add(fileField);
								}
							}
						}
					}
				}
			}
			return fileFields;
		}

		public List<FileCapability> Capabilities {
			get {
				List<FileCapability> capabilities = new List<FileCapability>();
				foreach (File file in this) {
					// A file's current-product capability is included only when its Flags string
					// is not empty.
					if (file.Config.Capability.Flags != "") {
						capabilities.Add(file.Config.Capability);
					}
				}
				return capabilities;
			}
		}
		#endregion
	}
    #endregion
}
