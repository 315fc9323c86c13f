using System.Collections.Generic;

namespace FitGen {
    #region Class Mesgs
    // This class represents all of the messages of the profile
    public class Mesgs : List<Mesg> {
		#region Properties
		// Capabilities of every message for the current product, in profile order
		public List<MesgCapability> Capabilities {
			get {
				List<MesgCapability> capabilities = new List<MesgCapability>();
				foreach (Mesg mesg in this) {
					capabilities.AddRange(mesg.Capabilities);
				}
				return capabilities;
			}
		}

		// Capabilities of every field for the current product, in profile order
		public List<FieldCapability> FieldCapabilities {
			get {
				List<FieldCapability> capabilities = new List<FieldCapability>();
				foreach (Mesg mesg in this) {
					foreach (Field field in mesg.fields) {
						capabilities.AddRange(field.Capabilities);
					}
				}
				return capabilities;
			}
		}
		#endregion

		#region Methods
		public Mesg Get(string name) {
			foreach (Mesg mesg in this) {
				if (mesg.Name == name)
					return mesg;
			}
			return null;
		}
		#endregion
	}
    #endregion
}
