/*
 * Groups the base field counts of one message by field name, and turns a message's product header
 * cell into the ordered list of definition names that its field rows are matched against.
 */
using System;
using System.Collections.Generic;

namespace FitGen
{
    public class BaseMesg
    {
        /// <summary>
        /// Name
        /// </summary>
        public string Name { get; set; } = "";

        /// <summary>
        /// Base fields by name
        /// </summary>
        public Dictionary<string, BaseField> Fields { get; private set; } = new Dictionary<string, BaseField>();

        public BaseMesg(string name)
        {
            Name = name;
        }

        /// <summary>
        /// The result always begins with "default". Entries split on newline or space that start
        /// with "d=" add their comma-separated names, and other entries are ignored. Example:
        /// "d=lap,record" gives [default, lap, record].
        /// </summary>
        public static List<string> ParseProductHeader(string header)
        {
            List<string> names = new List<string>();
            names.Add("default");

            if (string.IsNullOrWhiteSpace(header))
            {
                return names;
            }

            foreach (string entry in header.Split('\n', ' '))
            {
                if (entry.StartsWith("d="))
                {
                    names.AddRange(entry.Substring(2).Split(','));
                }
            }

            return names;
        }

        /// <summary>
        /// Gets or creates the field by name, and a new field keeps a back reference to this
        /// message.
        /// </summary>
        public BaseField BaseFieldForName(string fieldName)
        {
            if (!Fields.ContainsKey(fieldName))
            {
                Fields[fieldName] = new BaseField(fieldName, this);
            }
            return Fields[fieldName];
        }
    }
}
