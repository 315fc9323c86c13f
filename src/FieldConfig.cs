/*
 * Holds one field's per-product configuration: a list of definition counts indexed by the shared
 * message-config index, plus a list of capabilities, all filled by parsing a configuration string
 * in Read. Read sets Program.Config.MesgIndex before each assignment to Count, because the Count
 * property reads and writes the slot at that global index rather than taking one as an argument,
 * and it resets the index to 0 afterwards. Assigning a positive count also enables the field's
 * type and its subfield types. The AllFilesField and FileFields getters switch the global product
 * index to this config's product before querying the profile's files, so they change shared state
 * for later callers.
 */
using System;
using System.IO;
using System.Collections.Generic;

namespace FitGen 
{
    #region class FieldConfig
    // This class represents the configuration of a field, that is a list of the
    // number of definitions per each fields in a message.
    public class FieldConfig
    {
        /// <summary>
        /// Stores the field this configuration belongs to and the product slot that the file
        /// lookups switch to.
        /// </summary>
        public FieldConfig( Field field, int productIndex )
        {
            this.field = field;
            this.ProductIndex = productIndex;
        }

        /// <summary>
        /// Reads or writes the count for the message config selected by Program.Config.MesgIndex.
        /// The list is first grown with zeros so that any index is valid, e.g. index 2 on an empty
        /// list yields [0, 0, 0].
        /// </summary>
        public int Count
        {
            get
            {
                // Message index for counting must be less than MesgConfig.ConfigCount
                while ( Program.Config.MesgIndex >= counts.Count )
                {
                    counts.Add( 0 );
                }
                int count = counts[Program.Config.MesgIndex];

                // A fixed array length replaces any positive count: a count of 1 with Array 4
                // returns 4, while a count of 0 stays 0 so the field remains undefined.
                if ( count > 0 && field.Array > 0 ) // Override count from array.
                    count = field.Array;
                return count;
            }
            set
            {
                // Message index for counting must be less than MesgConfig.ConfigCount
                while ( Program.Config.MesgIndex >= counts.Count )
                {
                    counts.Add( 0 );
                }
                counts[Program.Config.MesgIndex] = value;

                // A field that is not an array cannot have more than one definition, so a value of
                // 3 is stored as 1.
                if ( counts[Program.Config.MesgIndex] > 1 && !field.IsArray )
                    counts[Program.Config.MesgIndex] = 1;

                // Enable base and subfield types if def count is greater than 0:
                if ( counts[Program.Config.MesgIndex] > 0 )
                {
                    // Only a positive count enables types; setting 0 does not disable any type
                    // already enabled.
                    field.Type.Enable();
                    foreach ( SubField subField in field.SubFields )
                    {
                        subField.Type.Enable();
                    }
                }
            }
        }

        public List<int> Counts
        {
            get { return counts; }
        }

        /// <summary>
        /// Slot 0 holds the main configuration's count; 0 when no count has been read.
        /// </summary>
        public int MainFieldDefCount
        {
            get
            {
                if ( counts.Count > 0 )
                    return counts[0];
                return 0;
            }
        }

        /// <summary>
        /// Counts for the alternate configurations, slot 1 onward, as a new list built from that
        /// range; empty when there is one count or none.
        /// </summary>
        public List<int> AltFieldDefCounts
        {
            get
            {
                if ( counts.Count > 1 )
                    return counts.GetRange( 1, counts.Count - 1 );
                return new List<int>();
            }
        }

        public List<FieldCapability> Capabilities
        {
            get { return capabilities; }
        }

        // Return a FileField for all files that match this field if it exists.
        public FileField AllFilesField
        {
            get
            {
                // Switches the shared product index to this config's product before the lookup and
                // does not restore it, so later code sees this product as current.
                Program.Config.ProductIndex = ProductIndex;
                FileField allFilesField = field.Mesg.Profile.Files.GetAllFilesField( field );
                return allFilesField;
            }
        }

        // Return the list of field files that match this field definition
        public List<FileField> FileFields
        {
            get
            {
                // Same global product switch as AllFilesField; every product-indexed lookup after
                // this call uses ProductIndex.
                Program.Config.ProductIndex = ProductIndex;
                List<FileField> fileFields = field.Mesg.Profile.Files.GetFileFields( field );
                return fileFields;
            }
        }

        public int ProductIndex { get; set; }

        /// <summary>
        /// Parses tokens separated by spaces or newlines. A token starting with a digit is a comma
        /// list of counts written from slot 0; d= or defs= appends counts after those already
        /// present; c= or capability= adds a capability; f= or file= sets a file field's initial
        /// value. Tokens matching none of these are ignored. An empty config leaves counts empty,
        /// so no zero padding is applied at the end.
        /// </summary>
        public void Read( string config, MesgConfig mesgConfig )
        {
            if ( config == "" )
                return;

            string[] configNames = config.Split( new char[] { '\n', ' ' } );
            foreach ( string configName in configNames )
            {
                if ( configName == "" )
                    continue;

                // Example with ConfigCount 2: the token "1,0,3" stores 1 in slot 0 and 0 in slot
                // 1, then warns at the third value and drops it. A second digit token overwrites
                // again from slot 0. Convert.ToInt32 throws on a non-numeric part such as "1,x".
                if ( Char.IsDigit( configName[0] ) )
                {
                    Program.Config.MesgIndex = 0; // Start at first message index
                    string[] fieldCounts = configName.Split( new char[] { ',' } );
                    for ( int j = 0; j < fieldCounts.Length; j++ )
                    {
                        string fieldCount = fieldCounts[j];
                        if ( Program.Config.MesgIndex < mesgConfig.ConfigCount )
                        {
                            Count = Convert.ToInt32( fieldCount );
                            Program.Config.MesgIndex++;
                        }
                        else
                        {
                            Console.Error.Write( "WARNING Too many definitions for field {0} in message {1}.\n", field.Name, field.Mesg.Name );
                            break;
                        }
                    }
                    Program.Config.MesgIndex = 0;
                    continue;
                }
                // Splitting into at most two parts keeps any further '=' inside the value; a token
                // with no '=' has a single part and is skipped by the length checks below.
                string[] nameValue = configName.Split( new char[] { '=' }, 2 );
                string name = nameValue[0].ToLower();
                switch ( name )
                {
                    case "d":
                    case "defs":
                        if ( nameValue.Length <= 1 ) continue;
                        // Example: counts [1] and the token "d=2,0" with ConfigCount 3 write slots
                        // 1 and 2, giving [1, 2, 0].
                        Program.Config.MesgIndex = counts.Count; // Start appending to the current list of counts
                        string[] fieldDefs = nameValue[1].Split( new char[] { ',' } );
                        for ( int j = 0; j < fieldDefs.Length; j++ )
                        {
                            string fieldDef = fieldDefs[j];
                            if ( Program.Config.MesgIndex < mesgConfig.ConfigCount )
                            {
                                Count = Convert.ToInt32( fieldDef );
                                Program.Config.MesgIndex++;
                            }
                            else
                            {
                                Console.Error.Write( "WARNING Too many definitions for field {0} in message {1}.\n", field.Name, field.Mesg.Name );
                                break;
                            }
                        }
                        Program.Config.MesgIndex = 0;
                        continue;
                    case "capability":
                    case "c":
                        if ( nameValue.Length <= 1 ) continue;
                        string[] capabilityValues = nameValue[1].Split( new char[] { ',' } );
                        // Value layout is file name, count type, count. Tokens with fewer than
                        // three comma parts are skipped silently; a non-numeric third part makes
                        // Convert.ToInt32 throw.
                        if ( capabilityValues.Length < 3 ) continue;
                        FieldCapability fieldCapability = new FieldCapability( field );
                        fieldCapability.FileName = capabilityValues[0];
                        fieldCapability.CountType = capabilityValues[1];
                        fieldCapability.Count = Convert.ToInt32( capabilityValues[2] );
                        capabilities.Add( fieldCapability );
                        continue;
                    case "file":
                    case "f":
                        File file;
                        FileMesg fileMesg;
                        int fileMesgIndex;
                        // Value layout: a file name or "all", the index within that file message's
                        // values, the initial value, then an optional RAM variable and optional
                        // flag characters.
                        if ( nameValue.Length <= 1 ) continue;
                        string[] fileValues = nameValue[1].Split( new char[] { ',' } );
                        if ( fileValues.Length < 3 ) continue;
                        // The index is parsed before the file lookup, so a non-numeric index
                        // throws even when the file name is invalid.
                        fileMesgIndex = Convert.ToInt32( fileValues[1] );
                        // "all" targets the message shared by every file for the current product
                        // instead of a named file.
                        if ( fileValues[0] == "all" )
                        {
                            fileMesg = File.GetAllFilesMesg( field.Mesg.Name );
                        }
                        else
                        {
                            file = field.Mesg.Profile.Files.GetFileWithName( fileValues[0] );
                            if ( file != null )
                            {
                                fileMesg = file.GetFileMesg( field.Mesg.Name );
                            }
                            else
                            {
                                fileMesg = null;
                                Console.Error.Write( "WARNING Invalid file {0} specified for field {1} in message {2}.\n", fileValues[0], field.Name, field.Mesg.Name );
                            }
                        }
                        // We will locate the file and messages to reference an aggregate variable
                        // from one or more files.
                        if ( fileMesg != null && fileMesgIndex < fileMesg.FileMesgValues.Count )
                        {
                            // Only file fields whose Field is this exact object are updated. A
                            // missing file or an index past the end of FileMesgValues leads to the
                            // warning below instead.
                            foreach ( FileField fileField in fileMesg.FileMesgValues[fileMesgIndex].FileFields )
                            {
                                if ( fileField.Field == field )
                                {
                                    fileField.Init = fileValues[2];
                                    if ( fileValues.Length >= 4 )
                                    {
                                        fileField.RamVariable = fileValues[3];
                                    }
                                    if ( fileValues.Length >= 5 )
                                    {
                                        // Flags are scanned one character at a time; only 'p' has
                                        // an effect, marking the RAM variable as a pointer, and
                                        // other letters are ignored.
                                        char[] flags = fileValues[4].ToCharArray();
                                        for ( int j = 0; j < flags.Length; j++ )
                                        {
                                            if ( flags[j] == 'p' /* pointer */)
                                            {
                                                fileField.RamPointer = true;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                            Console.Error.Write( "WARNING Invalid message index {0} while setting value for field {1} in message {2} in file {3}.\n",
                                                 fileMesgIndex, field.Name, field.Mesg.Name, fileValues[0] );
                        continue;
                }
            }

            // If the def counts list is too short, fill out the
            // remaining counts with 0 and issue warning
            if ( counts.Count > 0 && counts.Count < mesgConfig.ConfigCount )
            {
                // A single count is padded without a warning: [2] with ConfigCount 3 becomes [2,
                // 0, 0] silently, while [2, 1] becomes [2, 1, 0] with a warning.
                if ( counts.Count > 1 )
                {
                    Console.Error.Write( "WARNING Not enough definitions for field {0} in message {1}.\n", field.Name, field.Mesg.Name );
                }
                Program.Config.MesgIndex = counts.Count;
                while ( Program.Config.MesgIndex < mesgConfig.ConfigCount )
                {
                    // Going through the setter keeps the list growth and clamping rules in one
                    // place; a zero count enables nothing.
                    Count = 0;
                    Program.Config.MesgIndex++;
                }
                Program.Config.MesgIndex = 0;
            }
        }

        public List<string> names = new List<string>();     // Names of this field
        public List<FieldCapability> capabilities = new List<FieldCapability>();
        public Field field;

        /// <summary>
        /// Indexed by message config index; slot 0 is the main definition and later slots are the
        /// alternate ones.
        /// </summary>
        private List<int> counts = new List<int>();        // Number of field definitions
    }
    #endregion
}
