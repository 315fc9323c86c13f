/*
 * Holds, for one field of one base message, the largest count seen for each message definition
 * name, filled from CSV product cells by ParseProductConfig.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace FitGen
{
    public class BaseField
    {
        /// <summary>
        /// Name
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// Message the field belongs to
        /// </summary>
        public BaseMesg BaseMesg { get; private set; }

        /// <summary>
        /// Field counts by message definition name
        /// </summary>
        public Dictionary<string, int> Counts { get; private set; } = new Dictionary<string, int>();

        public BaseField(string name, BaseMesg baseMesg)
        {
            Name = name;
            BaseMesg = baseMesg;
        }

        /// <summary>
        /// Strips every "d=" marker and splits on newline, space and comma, so the values line up
        /// by position with the names from BaseMesg.ParseProductHeader. Example: names [default,
        /// lap, record] and cell "2 d=3,4" give default=2, lap=3, record=4. A blank cell changes
        /// nothing, and a different number of values throws. A non-numeric value makes
        /// Convert.ToInt32 throw, and a repeated name makes ToDictionary throw.
        /// </summary>
        public void ParseProductConfig(string config, List<string> altMesgNames)
        {
            if (string.IsNullOrWhiteSpace(config))
            {
                return;
            }

            List<string> values = config.Replace("d=", "").Split('\n', ' ', ',').ToList();

            if (altMesgNames.Count != values.Count)
            {
                throw new Exception(string.Format("Message counts do not match for {0} ({1}) and {2} ({3})", BaseMesg.Name, altMesgNames.Count, Name, values.Count));
            }

            var parsedCounts = altMesgNames
                .Zip(values, (k, v) => new { Key = k, Value = v })
                .ToDictionary(x => x.Key, x => Convert.ToInt32(x.Value));

            foreach (KeyValuePair<string, int> parsed in parsedCounts)
            {
                // TryGetValue leaves existing at 0 for a new name, so a negative first value is
                // stored as 0.
                int existing;
                Counts.TryGetValue(parsed.Key, out existing);
                Counts[parsed.Key] = Math.Max(existing, parsed.Value);
            }
        }
    }
}
