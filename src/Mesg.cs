/*
 * Represents one profile message and the facts generated code needs about it: its number, fields,
 * record sizes and the kinds of types it uses. Per-product settings are MesgConfig objects created
 * on demand for Program.Config.ProductIndex, and the RAM and capability properties delegate to the
 * current one. When the output uses byte alignment, Fields returns a reordered list with a pad
 * field, rebuilt on every access, so Size, DefSize and the type checks all see the aligned layout.
 * SetField builds the raw field list, merging a field into an existing one when the name is
 * already found.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace FitGen 
{
    #region class Mesg
    /** This class represents the message. A message has a num, name, and contains
     a list of fields. The fields are stored as a generic list.
     */
    public class Mesg
    {
		#region Constructor
		public Mesg() {
		}
		#endregion

		#region Properties
		public Profile Profile {
			get { return Program.Profile; }
		}

		// Returns the MesgConfig for this message and this product config
		public MesgConfig Config {
			// Creates missing configs up to the current product, each constructed with its own
			// index, so any product index is valid.
			get {
				while (Program.Config.ProductIndex >= configs.Count)
				{
					configs.Add(new MesgConfig(this,configs.Count));
				}

				return (configs[Program.Config.ProductIndex]);
			}
		}

		public List<MesgConfig> Configs {
			get { return configs; }
		}

		// Returns the list of capabilities for this message
		public List<MesgCapability> Capabilities {
			get { return Config.Capabilities; }
		}

		// Returns the number of ram entries for this mesg
		public int RamCount {
			get { return Config.RamCount; }
		}

		// Returns whether this mesg is a ram array type
		public bool RamIsArray {
			get { return Config.RamIsArray; }
		}

		// The configured name activates a union object
		public string RamConfigName {
			get { return Config.RamConfigName; }
		}

		public bool RamIsAltConfig {
			get { return Config.RamConfigName != ""; }
		}

	    public List<FieldCapability> FieldCapabilities {
		    get {
				List<FieldCapability> capabilities = new List<FieldCapability>();
				foreach (Field field in Fields) {
					capabilities.AddRange(field.Capabilities);
				}
				return capabilities;
		    }
	    }

	    public string Name { get { return this.name; } set { this.name = value; } }
        public string Comment { get { return this.comment; } set { this.comment = value; } }

        public bool IsPublic { get { return this.isPublic; } set { this.isPublic = value; } }
        private bool isPublic = false;

        // Searches Profile.Types to find the number of this message.
        public string Num {
            // Looks in the mesg_num type for a value named like this message and returns that
            // value's text, or "-1" when not found.
            get {
                foreach( Type type in Profile.Types ) {
                    if ( type.Name.Equals( "mesg_num" ) ) {
                        foreach ( TypeValue value in type.Values )
                            if ( value.Name.Equals( this.Name ) ) 
                                return value.Value;
                    }
                }
                return "-1";
            }
        }

		// Return fields from this message, and if this is a byte aligned output then there could be
		// differences between messages in said output.
		public List<Field> Fields {
			// The aligned list is built anew on each call, so its pad field is a new object every
			// time and changes to it are not kept.
			get {
				if (Program.Config.OutputUsesByteAlignment) {
					return GetByteAlignedFields(Program.Config.ProductIndex);
				}
				return fields;
			}
		}

		/// <summary>
		/// Sum of field sizes in the current layout, including the pad field when alignment is in
		/// use.
		/// </summary>
		public int Size {
            get {
                int size = 0;
                foreach ( Field field in Fields ) {
                    size += field.Size;
                }
                return size;
            }
        }

        /// <summary>
        /// Fields with Size 0 are treated as disabled and get no definition entry.
        /// </summary>
        public int EnabledFieldsCount {
            get {
                int count = 0;
                foreach ( Field field in Fields ) {
                    if ( field.Size != 0 )
                        count++;
                }
                return count;
            }
        }

        /// <summary>
        /// Example: 4 enabled fields give 5 + 4 * 3 = 17 bytes.
        /// </summary>
        public int DefSize {
            get {
                return Fit.EMPTY_MESG_DEF_SIZE + ( this.EnabledFieldsCount * Fit.FIELD_DEF_SIZE );
            }
        }

        public bool IsEvent {
            get {
                foreach ( Field field in Fields ) {
                    if ( field.Name == "event" )
                        return true;
                }
                return false;
            }
        }

        public bool HasComponents
        {
            get {
                foreach ( Field field in Fields )
                {
                    if (field.Components.Count > 0)
                        return true;
                    foreach (SubField subField in field.SubFields)
                    {
                        if (subField.Components.Count > 0)
                            return true;
                    }
                }
                return false;
            }
        }

        public bool HasSubFields {
            get {
                foreach ( Field field in Fields ) {
                    if (field.SubFields.Count > 0)
                            return true;
                }
                return false;
            }
        }

        // Tells us whether the type is Sint64, Uint64, or Uint64z
        public bool Has64BitIntegerType {
            get {
                foreach ( Field field in Fields ) {
                    if (field.Type.BaseType == Fit.BASE_TYPE_SINT64 ||
                        field.Type.BaseType == Fit.BASE_TYPE_UINT64 ||
                        field.Type.BaseType == Fit.BASE_TYPE_UINT64Z )
                        return true;
                }
                return false;
            }
        }

        public bool HasDateTimeType {
            get {
                foreach ( Field field in Fields ) {
                    if (field.Type.Name.CompareTo("date_time") == 0)
                            return true;
                    foreach ( SubField subField in field.SubFields ) {
                        if ( subField.Type.Name.CompareTo( "date_time" ) == 0)
                            return true;
                    }
                }
                return false;
            }
        }

        public bool HasStringType {
            get {
                foreach ( Field field in Fields ) {
                    if (field.Type.BaseType == Fit.BASE_TYPE_STRING)
                            return true;
                    foreach ( SubField subField in field.SubFields ) {
                        if ( subField.Type.BaseType == Fit.BASE_TYPE_STRING)
                            return true;
                    }
                }
                return false;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Merges another message's raw fields into this one through SetField, so fields with
        /// matching names are updated and new ones are added.
        /// </summary>
        public void Set(Mesg mesg)
        {
            foreach (Field field in mesg.fields)
            {
                SetField(field);
            }
        }

        //Searches fields for a matching field and returns it,
        //or null of not found.  It also treats subfields like fields
        public Field GetField(string fieldName)
        {
            // Returns the parent field when the name matches one of its subfields, so callers
            // cannot tell a field hit from a subfield hit.
            foreach (Field field in Fields)
            {
                if (field.Name == fieldName || field.GetSubField(fieldName) != null)
                    return field;
            }
            return null;
        }

        //Searches fields for a matching field and sets the value,
        // otherwise appends the field to the fields list.
        public void SetField(Field field)
        {
            // Because GetField also matches subfield names, a new field named like an existing
            // subfield is merged into that subfield's parent.
            Field existingField = GetField( field.Name );
            if ( existingField != null )
            {
                existingField.Set( field );
                return;
            }

            // In internal profiles, ordinary fields are inserted just before an existing checksum
            // field, keeping checksum last; checksum and pad fields themselves, or any field when
            // no checksum exists yet, are appended.
            if (Profile.IsInternal)
            {
                if (!field.Name.Equals("checksum") && !field.Name.Equals("pad"))
                {
                    Field checksumField = GetField( "checksum" );
                    if (checksumField != null)
                    {
                        int i = this.fields.IndexOf(checksumField);
                        this.fields.Insert(i, field);
                        return;
                    }
                }
            }

            this.fields.Add( field );
        }

        public bool IsSubField(string fieldName)
        {
            foreach (Field field in Fields)
            {
                if (field.GetSubField(fieldName) != null)
                    return true;
            }
            return false;
        }
        
        /// <summary>
        /// A subfield name resolves to its parent's number. An empty name returns 255 silently; an
        /// unknown name prints an error and also returns 255.
        /// </summary>
        public int GetFieldNum( string fieldName ) 
        {
            if (fieldName == "")
                return Fit.INVALID_FIELD_NUM;

            foreach (Field field in Fields)
            {
                if (field.Name == fieldName)
                    return field.Num;
                foreach (SubField subField in field.SubFields)
                {
                    if (subField.Name == fieldName)
                        return field.Num;
                }
            }
            Console.Error.Write( "ERROR - Could not find field {0} in message {1}.\n", fieldName, this.name );
            return Fit.INVALID_FIELD_NUM;
        }

        /// <summary>
        /// Matches main field numbers only and returns the type name, or an empty string after
        /// printing an error.
        /// </summary>
        public string GetFieldType(int fieldNum)
        {
            foreach ( Field field in Fields )
            {
                if (field.Num == fieldNum)
                    return field.Type.Name;
            }
            Console.Error.Write( "ERROR - Could not find field {0} in message {1}.\n",
                                 fieldNum, this.name );
            return "";
        }

        // This method will return a modified version of the fields list of fields that have been
        // padded to satisfy a byte alignment
        public List<Field> GetByteAlignedFields(int productIndex) {
            // Three passes: fields whose size is a multiple of the alignment are kept in order;
            // the rest are appended by descending TypeSize; then a byte pad brings the total to a
            // multiple of the alignment. Fields with Count 0 are left out. Example with Alignment
            // 4 and fields A uint32, B uint8, C uint16: result A, C, B, total 7, plus a pad of
            // Count 1.
            List<Field> byteAlignedFields = new List<Field>();
            int remaining = 0;
            List<bool> movedFields = new List<bool>();
            for (int i = 0; i < fields.Count; i++) {
                movedFields.Add(true);
                // Every slot starts true, so fields with Count 0 are never picked in the loop
                // below.
                if (fields[i].Count > 0) {
                    if ((fields[i].Size % this.Profile.Config.Alignment) == 0) {
                        byteAlignedFields.Add(fields[i]);
                    } else {
                        movedFields[i] = false;
                        remaining++;
                    }
                }
            }

            while (remaining > 0) {
                int maxByteSize = 0;
                int maxByteIndex = 0;
                for (int i = 0; i < fields.Count; i++) {
                    if (!movedFields[i]) {
                        // Strict greater-than means the earliest of several equal-sized fields is
                        // picked first.
                        if (fields[i].TypeSize > maxByteSize) {
                            maxByteSize = fields[i].TypeSize;
                            maxByteIndex = i;
                        }
                    }
                }
                byteAlignedFields.Add(fields[maxByteIndex]);
                movedFields[maxByteIndex] = true;
                remaining--;
            }

            // Pad is only used in internal files
            if (this.Profile.Config.Pad && (Name != "pad")) {
                // A message named pad gets no pad field added.
                int currentSize = 0;

                foreach( Field f in byteAlignedFields )
                {
                    currentSize += f.Size;
                }

                currentSize = (currentSize % this.Profile.Config.Alignment);
                if (currentSize > 0) {
                    // The pad is a byte field numbered PAD_FIELD_NUM whose Count fills the gap: a
                    // total of 7 with Alignment 4 gives Count 1.
                    Field field = new Field(this, new Type(Fit.BASE_TYPE_BYTE));
                    field.Name = "pad";
                    field.Num = Fit.PAD_FIELD_NUM;
                    field.Array = 0;
                    field.Count = this.Profile.Config.Alignment - currentSize;
                    byteAlignedFields.Add(field);
                }
            }
            return byteAlignedFields;
        }

        // Loop through all of the fields in the module and find mapping values.
        // This is used with field names for normalization.
        public void MapSubFields() {
            // For each subfield map, finds the message field named by the map, copies its number
            // and converts the named value of that field's type to an int. The first name match
            // wins, and a value that is not numeric makes Convert.ToInt32 throw.
            foreach ( Field field in this.Fields ) {
                foreach ( SubField subField in field.SubFields ) {
                    foreach ( SubFieldMap map in subField.Maps ) {
                        foreach ( Field refField in Fields ) {
                            if ( refField.Name == map.Name ) {
                                map.Num = refField.Num;
                                map.Value = Convert.ToInt32( refField.Type.GetValue( map.ValueName ).Value );
                                break;
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region Fields
        private string name = "";
        private string comment = "";
        /// <summary>
        /// Raw field list in definition order; Fields may return a reordered copy instead.
        /// </summary>
        public List<Field> fields = new List<Field>();
        public List<MesgConfig> configs = new List<MesgConfig>();
        #endregion
    }
    #endregion
}
