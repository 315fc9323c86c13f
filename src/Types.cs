using System.Collections.Generic;

namespace FitGen {
    #region Class Types
    // This class represents the types of the profile
    public class Types : List<Type> {
		#region Methods
		public Type Get(string name) {
			foreach (Type type in this) {
				if (type.Name == name)
					return type;
			}
			return null;
		}
		#endregion
	}
    #endregion
}
