/*
 * Holds per-file settings (count, RAM flag, name and capability) and fills them from a short text
 * of tokens separated by spaces or newlines.
 */
using System;

namespace FitGen
{
    public class FileConfig
    {
        /// <summary>
        /// File
        /// </summary>
        public File File { get; set; }

        /// <summary>
        /// Name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Count
        /// </summary>
        public int Count { get; set; }

        /// <summary>
        /// Ram
        /// </summary>
        public bool Ram { get; set; }

        /// <summary>
        /// Capability
        /// </summary>
        public FileCapability Capability { get; set; }

        /// <summary>
        /// Defaults are a count of zero, not in RAM, and a name taken from the file's type.
        /// </summary>
        public FileConfig(File file)
        {
            File = file;
            Count = 0;
            Name = file.Type;
            Ram = false;
            Capability = new FileCapability(File);
        }

        /// <summary>
        /// Each token is "key=value" or a bare count. Only the first '=' splits, so a value may
        /// itself contain '='. Keys match case-insensitively: c/capability, r/ram and n/name.
        /// Example: "2,r c=rw,files n=log" gives Count 2, Ram true, Flags "rw", Directory "files"
        /// and Name "log". An empty string returns at once, and empty tokens from repeated
        /// separators are skipped.
        /// </summary>
        public void Read(string config)
        {
            if (config == "")
                return;

            var lines = config.Split('\n', ' ');
            foreach (var line in lines)
            {
                if (line == "")
                    continue;

                // Look for '=' split to separate key and value
                var data = line.Split(new Char[] { '=' }, 2);

                string key = data[0].ToLower();
                switch (key)
                {
                    case "c":
                    case "capability":
                        if (data.Length > 1)
                        {
                            // Flags come before the first comma and the directory after it; any
                            // further parts are ignored.
                            var values = data[1].Split(',');
                            if (values.Length >= 1)
                                Capability.Flags = values[0];
                            if (values.Length >= 2)
                                Capability.Directory = values[1];
                        }
                        break;

                    case "r":
                    case "ram":
                        Ram = true;
                        break;

                    case "n":
                    case "name":
                        if (data.Length > 1)
                            Name = data[1];
                        break;

                    // Any other token, including an unknown key with '=', is read as a number, so
                    // text that is not an integer makes Convert.ToInt32 throw. When several count
                    // tokens appear, the last one wins.
                    default:
                        // Just a number with optional ram indicator...
                        var d = line.Split(',');
                        Count = Convert.ToInt32(d[0]);
                        if (d.Length > 1)
                        {
                            if ((d[1].ToLower() == "r") || (d[1].ToLower() == "ram"))
                            {
                                Ram = true;
                            }
                        }
                        break;
                }
            }
        }
    }
}
