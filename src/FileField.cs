/*
 * Describes one field value in a generated file message and produces the C initializer text and
 * RAM reference for it. Init returns, in order of precedence: a configured InitConfig; for the
 * known capability messages, a value drawn from the file or message capabilities in
 * Program.Profile; the record index for message_index; and otherwise the invalid value of the
 * field's base type, repeated for each element. FileMesgValue.Index selects which capability entry
 * a value comes from.
 */
using System;
using System.Text;

namespace FitGen
{
    public class FileField
    {
        /// <summary>
        /// Setting Init stores into InitConfig, and setting it to an empty string brings back the
        /// computed value.
        /// </summary>
        public string Init
        {
            get
            {
                string init = "";

                if (InitConfig != "")
                {
                    return InitConfig;
                }

                // A field name not listed under its message falls out of the switch to the generic
                // code below.
                switch (Field.Mesg.Name)
                {
                    case "file_id":
                        switch (Field.Name)
                        {
                            case "type":
                                return "FIT_FILE_" + FileMesgValue.FileMesg.File.Type.ToUpper();
                        }
                        break;

                    case "file_capabilities":
                        switch (Field.Name)
                        {
                            case "type":
                                // FileMesgValue.Index is used as a position in the capability
                                // lists, so it must be within the list's range.
                                return "FIT_FILE_" + Program.Profile.Files.Capabilities[FileMesgValue.Index].File.Type.ToUpper();

                            case "flags":
                                return Program.Profile.Files.Capabilities[FileMesgValue.Index].FlagsInit;

                            case "directory":
                                return "\"" + Program.Profile.Files.Capabilities[FileMesgValue.Index].Directory + "\"";

                            case "max_count":
                                return Program.Profile.Files.Capabilities[FileMesgValue.Index].File.Count.ToString();
                        }
                        break;

                    case "mesg_capabilities":
                        switch (Field.Name)
                        {
                            case "file":
                                return "FIT_FILE_" + Program.Profile.Mesgs.Capabilities[FileMesgValue.Index].FileType.ToUpper();

                            case "mesg_num":
                                return "FIT_MESG_NUM_" + Program.Profile.Mesgs.Capabilities[FileMesgValue.Index].Mesg.Name.ToUpper();

                            case "count_type":
                                return "FIT_MESG_COUNT_" + Program.Profile.Mesgs.Capabilities[FileMesgValue.Index].CountType.ToUpper();

                            case "count":
                                return Program.Profile.Mesgs.Capabilities[FileMesgValue.Index].Count.ToString();
                        }
                        break;

                    case "field_capabilities":
                        switch (Field.Name)
                        {
                            case "file":
                                string fieldType = Program.Profile.Mesgs.FieldCapabilities[FileMesgValue.Index].FileType;
                                // An empty file type gives FIT_FILE_INVALID rather than the bare
                                // prefix FIT_FILE_.
                                if (fieldType != "")
                                {
                                    return "FIT_FILE_" + fieldType.ToUpper();
                                }
                                else
                                {
                                    return "FIT_FILE_INVALID";
                                }

                            case "mesg_num":
                                return "FIT_MESG_NUM_" + Program.Profile.Mesgs.FieldCapabilities[FileMesgValue.Index].Field.Mesg.Name.ToUpper();

                            case "field_num":
                                return "FIT_" + Program.Profile.Mesgs.FieldCapabilities[FileMesgValue.Index].Field.Mesg.Name.ToUpper() + "_FIELD_NUM_" + Program.Profile.Mesgs.FieldCapabilities[FileMesgValue.Index].Field.Name.ToUpper();

                            case "count":
                                return Program.Profile.Mesgs.FieldCapabilities[FileMesgValue.Index].Count.ToString();
                        }
                        break;
                }

                if (Field.Name == "message_index")
                {
                    return FileMesgValue.Index.ToString();
                }

                // Array brackets if needed
                if (Field.IsArray)
                    init += "{ ";

                // Example: an array field with Count 3 and base type name uint8 gives "{
                // FIT_UINT8_INVALID, FIT_UINT8_INVALID, FIT_UINT8_INVALID }". A non-array field
                // with Count 1 gives the name alone, and Count 0 gives an empty string, or "{  }"
                // for an array.
                for (int i = 0; i < Field.Count; i++)
                {
                    init += "FIT_" + Field.Type.BaseTypeName.ToUpper() + "_INVALID";
                    if (i < (Field.Count - 1))
                        init += ", ";
                }

                if (Field.IsArray)
                    init += " }";

                return init;
            }
            set
            {
                InitConfig = value;
            }
        }

        /// <summary>
        /// FileMesgValue
        /// </summary>
        public FileMesgValue FileMesgValue { get; set; }

        /// <summary>
        /// Field
        /// </summary>
        public Field Field { get; set; }

        /// <summary>
        /// InitConfig
        /// </summary>
        public string InitConfig { get; set; }

        /// <summary>
        /// RamPointer
        /// </summary>
        public bool RamPointer { get; set; }

        /// <summary>
        /// RamVariable
        /// </summary>
        public string RamVariable { get; set; }

        /// <summary>
        /// Empty when no variable is set. Otherwise it is the variable name, prefixed with '&amp;'
        /// unless RamPointer is true. Example: RamVariable "buf" gives "&amp;buf", or "buf" with
        /// RamPointer true.
        /// </summary>
        public string Ram
        {
            get
            {
                StringBuilder ram = new StringBuilder();

                if (string.IsNullOrEmpty(RamVariable))
                {
                    return ram.ToString();
                }
                if (!RamPointer)
                {
                    ram.Append("&");
                }
                ram.Append(RamVariable);

                return ram.ToString();
            }
        }

        /// <summary>
        /// InitConfig and RamVariable start empty, so Init is computed and Ram returns an empty
        /// string until they are set.
        /// </summary>
        public FileField(FileMesgValue fileMesgValue, Field field)
        {
            FileMesgValue = fileMesgValue;
            Field = field;
            InitConfig = "";
            RamVariable = "";
            RamPointer = false;
        }
    }
}
