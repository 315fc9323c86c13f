/*
 * Reads CSV files that give, for profile messages and fields, how many instances of a field each
 * message definition needs, then raises the matching field counts in the profile.
 * LoadBaseConfigFile or LoadBaseConfigFiles must run before ApplyBaseConfigToProfile, because
 * parsing fills Mesgs and the apply step walks it. Parsing checks every message and field name
 * against Profile and stores the counts in BaseMesg and BaseField objects. Applying walks those
 * objects once per product config, setting the shared Program.Config product and message indexes
 * as it updates each FieldConfig.Count.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace FitGen
{
    public class BaseConfig
    {
        /// <summary>
        /// A header may have at most four columns, and BASE is required at index 3, which leaves
        /// room for one product column after the other three.
        /// </summary>
        private const int ExpectedHeaderColumns = 4;
        private const int ProductColumnIndex = 3;

        /// <summary>
        /// Profile the base configuration is applied to
        /// </summary>
        public Profile Profile { get; private set; }

        /// <summary>
        /// Base messages by name
        /// </summary>
        public Dictionary<string, BaseMesg> Mesgs { get; private set; } = new Dictionary<string, BaseMesg>();

        public BaseConfig(Profile profile)
        {
            Profile = profile;
        }

        /// <summary>
        /// Every file is attempted even after one fails, because &amp;= on bools always evaluates
        /// its right side. The result is true only if every load succeeded, and true for an empty
        /// list.
        /// </summary>
        public bool LoadBaseConfigFiles(List<string> filenames)
        {
            bool loaded = true;
            foreach (string filename in filenames)
            {
                loaded &= LoadBaseConfigFile(filename);
            }
            return loaded;
        }

        /// <summary>
        /// Failures are written to standard error and turned into false. This includes every
        /// exception thrown by LoadBaseConfig's checks, so callers get a bool rather than an
        /// exception.
        /// </summary>
        public bool LoadBaseConfigFile(string filename)
        {
            if (!System.IO.File.Exists(filename))
            {
                Console.Error.Write("ERROR reading " + filename + ".  The file does not exist.");
                return false;
            }

            try
            {
                Console.WriteLine("Parsing " + filename + "...");
                LoadBaseConfig(System.IO.File.ReadAllText(filename));
                return true;
            }
            catch (Exception ex)
            {
                Console.Error.Write("ERROR reading " + filename + "\n\t" + ex.Message + "\n");
                return false;
            }
        }

        /// <summary>
        /// Row 0 is the header. A later row with a message name makes that message current and
        /// reads its alternate definition names from the BASE cell. A row with a blank message name
        /// and a non-blank field name is a field row for the current message, and a row blank in
        /// both is skipped. An unknown message or field throws, and the messages parsed before it
        /// stay in Mesgs.
        /// </summary>
        public void LoadBaseConfig(string config)
        {
            CSVReader csv = new CSVReader();
            csv.Read(config);

            if (csv.GetRow(0).Count > ExpectedHeaderColumns)
            {
                throw new Exception("Header row contains more than one product. Only one product supported in BASE config files.");
            }

            int mesgCol = csv.FindCol("Message Name");
            int fieldCol = csv.FindCol("Field Name");
            int productCol = csv.FindCol("BASE");

            // FindCol results are used directly as indexes, so BASE must sit exactly at column 3,
            // and any other result is rejected.
            if (productCol != ProductColumnIndex)
            {
                throw new Exception("Missing 'BASE' product. The product 'BASE' was not found.");
            }

            BaseMesg baseMesg = null;
            List<string> altMesgNames = null;

            for (int row = 1; row < csv.Rows; row++)
            {
                string mesgName = csv.Get(row, mesgCol);

                if (!string.IsNullOrWhiteSpace(mesgName))
                {
                    if (!MesgExistsInProfile(mesgName))
                    {
                        throw new Exception("Message Does Not Exist In Profile. " + mesgName + " does not exist in the profile.");
                    }

                    baseMesg = BaseMesgForName(mesgName);
                    // The list starts with "default", followed by the names after "d=" in the
                    // cell. The field rows below pair their counts with this list by position.
                    altMesgNames = BaseMesg.ParseProductHeader(csv.Get(row, productCol));
                }
                else
                {
                    string fieldName = csv.Get(row, fieldCol);

                    if (!string.IsNullOrWhiteSpace(fieldName))
                    {
                        if (!FieldExistsInProfile(baseMesg.Name, fieldName))
                        {
                            throw new Exception("Field Does Not Exist In Profile. " + baseMesg.Name + " " + fieldName + " does not exist in the profile.");
                        }

                        // Repeated rows for the same field merge into one BaseField, which keeps
                        // the larger count for each definition name.
                        baseMesg.BaseFieldForName(fieldName).ParseProductConfig(csv.Get(row, productCol), altMesgNames);
                    }
                }
            }
        }

        /// <summary>
        /// For each stored field and each product config, every (definition name, count) pair
        /// selects a message index and raises FieldConfig.Count to at least the parsed count.
        /// Counts are never lowered.
        /// </summary>
        public void ApplyBaseConfigToProfile()
        {
            foreach (BaseMesg baseMesg in Mesgs.Values)
            {
                Mesg mesg = Profile.mesgs.Get(baseMesg.Name);
                if (mesg == null)
                {
                    throw new Exception("Message Does Not Exist In Profile. " + baseMesg.Name + " does not exist in the profile. (2)");
                }

                foreach (BaseField baseField in baseMesg.Fields.Values)
                {
                    Field field = mesg.GetField(baseField.Name);
                    if (field == null)
                    {
                        throw new Exception("Field Does Not Exist In Profile. " + baseMesg.Name + " " + baseField.Name + " does not exist in the profile. (2)");
                    }

                    for (int productIndex = 0; productIndex < Profile.Configs.Count; productIndex++)
                    {
                        // This is set before mesg.Config and field.Config are read, so those reads
                        // happen with this product index current. After the loop, the index stays
                        // at the last product.
                        Program.Config.ProductIndex = productIndex;
                        MesgConfig mesgConfig = mesg.Config;
                        FieldConfig fieldConfig = field.Config;

                        foreach (KeyValuePair<string, int> count in baseField.Counts)
                        {
                            int mesgIndex = 0;

                            // "default" maps to message index 0, and any other name maps to one
                            // past its position in AltMesgDefConfigNames. A name not yet present
                            // gets a new MesgDefConfig appended and is looked up again. Example:
                            // names ["lap"] and key "lap" give 0 + 1 = 1.
                            if (!string.Equals("default", count.Key))
                            {
                                mesgIndex = mesgConfig.AltMesgDefConfigNames.IndexOf(count.Key);
                                if (mesgIndex == -1)
                                {
                                    MesgDefConfig mesgDefConfig = new MesgDefConfig(mesgConfig);
                                    mesgDefConfig.Name = count.Key;
                                    mesgConfig.AltMesgDefConfigs.Add(mesgDefConfig);
                                    mesgIndex = mesgConfig.AltMesgDefConfigNames.IndexOf(count.Key);
                                }
                                mesgIndex++;
                            }

                            Program.Config.MesgIndex = mesgIndex;
                            // Taking the larger value means applying the same configuration twice
                            // leaves the counts unchanged.
                            fieldConfig.Count = Math.Max(fieldConfig.Count, count.Value);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This gets the existing message or creates it, so rows for the same message across
        /// several files add to one BaseMesg.
        /// </summary>
        private BaseMesg BaseMesgForName(string mesgName)
        {
            if (!Mesgs.ContainsKey(mesgName))
            {
                Mesgs[mesgName] = new BaseMesg(mesgName);
            }
            return Mesgs[mesgName];
        }

        private bool MesgExistsInProfile(string mesgName)
        {
            return Profile.Mesgs.Get(mesgName) != null;
        }

        /// <summary>
        /// Returns false rather than throwing when the message itself is missing.
        /// </summary>
        private bool FieldExistsInProfile(string mesgName, string fieldName)
        {
            if (!MesgExistsInProfile(mesgName))
            {
                return false;
            }
            return Profile.Mesgs.Get(mesgName).GetField(fieldName) != null;
        }
    }
}
