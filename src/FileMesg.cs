/*
 * Pairs a file with a message and builds count value slots, each holding one FileField per message
 * field. Several getters serve templates: SelectConfig and DeselectConfig change the global
 * Program.Config.MesgIndex and always return true, and the padding properties emit C initializer
 * text.
 */
using System;
using System.IO;
using System.Collections.Generic;

namespace FitGen {
	public class FileMesg {
		public Profile Profile { get { return Program.Profile; } }
		public File File { get; set; }
		public Mesg Mesg { get; set; }
		public List<FileMesgValue> FileMesgValues { get; set; }
		public string ConfigName { get; set; }
		public string Ram { get; set; }
		public int Count { get { return FileMesgValues.Count; } }
		/// <summary>
		/// Sets MesgIndex to one plus the position of the alternate config whose name matches
		/// ConfigName ignoring case, or to 0 when none matches; DeselectConfig restores 0.
		/// </summary>
		public bool SelectConfig {
			get {
				Program.Config.MesgIndex = 0;
				for(int i = 0; i < Mesg.Config.AltMesgDefConfigs.Count; i++)
					if(ConfigName.ToLower() == Mesg.Config.AltMesgDefConfigs[i].Name.ToLower()) {
						Program.Config.MesgIndex = i + 1;
						return true;
					}
				return true;
			}
		}
		public bool DeselectConfig { get { Program.Config.MesgIndex = 0; return true; } }
		public bool IsAltConfig {
			get {
				for(int i = 0; i < Mesg.Config.AltMesgDefConfigs.Count; i++)
					if(ConfigName.ToLower() == Mesg.Config.AltMesgDefConfigs[i].Name.ToLower())
						return true;
				return false;
			}
		}
		public string DefPadInit {
			get {
				// E.g. Alignment 4 with header size plus remainder summing to 2 gives pad 2 and "{
				// 0, 0 },"; a pad of 0 or less gives "".
				int pad = Profile.Config.Alignment - (Fit.RECORD_HDR_SIZE + (Mesg.DefSize % Profile.Config.Alignment));
				string str = "";
				if(pad > 0) {
					str += "{ ";
					for(int i = 0; i < pad - 1; i++)
						str += "0, ";
					str += "0 },";
				}
				return str;
			}
		}
		public string PrePadInit {
			get {
				string str = "";
				int pad = Profile.Config.Alignment - 1;
				if(pad > 0) {
					str += "{ 0";
					for(int i = 1; i < pad; i++)
						str += ", 0";
					str += " },";
				}
				return str;
			}
		}

		public FileMesg(File file, Mesg mesg, int count) {
			File = file;
			Mesg = mesg;
			ConfigName = "";
			Ram = "";
			FileMesgValues = new List<FileMesgValue>();
			for(int i = 0; i < count; i++) {
				FileMesgValues.Add(new FileMesgValue(this, i));
				foreach(Field field in mesg.Fields)
					FileMesgValues[i].FileFields.Add(new FileField(FileMesgValues[i], field));
			}
		}
	}
}
