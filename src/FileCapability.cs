/*
 * Holds the capability settings for one file, as read by FileConfig, and renders its flag letters
 * as C constant names joined by OR operators for generated code.
 */
using System;

namespace FitGen
{
    public class FileCapability
    {
        public File File { get; set; }

        /// <summary>
        /// Flags
        /// </summary>
        public string Flags { get; set; }

        /// <summary>
        /// Directory
        /// </summary>
        public string Directory { get; set; }

        /// <summary>
        /// The letters r, w and e, in any case, each add a constant; other characters are skipped
        /// and add no separator. Example: "rW" gives "FIT_FILE_FLAGS_READ | FIT_FILE_FLAGS_WRITE",
        /// and "" gives an empty string.
        /// </summary>
        public string FlagsInit
        {
            get
            {
                string flagsInit = "";

                for (int i = 0; i < Flags.Length; i++)
                {
                    if (flagsInit != "" && "rwe".IndexOf(Char.ToLower(Flags[i])) >= 0)
                        flagsInit += " | ";

                    switch (Char.ToLower(Flags[i]))
                    {
                        case 'r':
                            flagsInit += "FIT_FILE_FLAGS_READ";
                            break;

                        case 'w':
                            flagsInit += "FIT_FILE_FLAGS_WRITE";
                            break;

                        case 'e':
                            flagsInit += "FIT_FILE_FLAGS_ERASE";
                            break;
                    }
                }

                return flagsInit;
            }
        }

        /// <summary>
        /// Flags and Directory start empty, so FlagsInit works before any configuration is read.
        /// </summary>
        public FileCapability(File file)
        {
            File = file;
            Flags = "";
            Directory = "";
        }
    }
}
