/*
 * Keeps a list of extra file names, each tagged with the profiles it belongs to, and answers which
 * files a given profile should receive. Profile names are lowercased both when stored and when
 * looked up, so matching ignores case.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace FitGen
{
    /// <summary>
    /// Pairs one file name with the profile names it applies to. The names are stored lowercased,
    /// and Profiles hands out the list itself, so callers can change it.
    /// </summary>
    public class FitProfileResourceFile
    {
        private string file = null;
        private List<string> profiles = new List<string>();

        public FitProfileResourceFile(string fileName, string[] profileNames)
        {
            file = fileName;
            foreach (string profile in profileNames)
            {
                profiles.Add(profile.ToLower());
            }
        }

        public string FileName
        {
            get
            {
                return file;
            }
            set
            {
                file = value;
            }
        }

        public List<string> Profiles
        {
            get
            {
                return profiles;
            }
        }
    }

    /// <summary>
    /// Class to keep track of extra profile files to include in the FIT profile bundle for specific profiles.
    /// </summary>
    public class FitProfileResource
    {
        /// <summary>
        /// Kept in insertion order, which is the order GetFiles returns.
        /// </summary>
        private List<FitProfileResourceFile> ResourceFiles = new List<FitProfileResourceFile>();

        /// <summary>
        /// Add a dependancy file to a particular profile build.
        /// </summary>
        /// <param name="newFile"></param>
        public void AddResourceFile(FitProfileResourceFile newFile)
        {
            // File names are compared with ==, so names that differ only in case count as
            // different. A repeated name throws instead of being added twice.
            foreach (FitProfileResourceFile file in ResourceFiles)
            {
                if (file.FileName == newFile.FileName)
                {
                    throw new System.Exception("AddResourceFile:: File " + newFile.FileName + " was already added!");
                }
            }
            ResourceFiles.Add(newFile);
        }

        /// <summary>
        /// Get all files for a profile
        /// </summary>
        /// <param name="profile"></param>
        public string[] GetFiles(string profile)
        {
            List<string> files = new List<string>();

            // A trailing "+Custom" (seven characters) is removed first, so "Foo+Custom" matches
            // files tagged "Foo". Files tagged AllProfiles match every profile.
            if (profile.EndsWith("+Custom"))
            {
                profile = profile.Substring(0, profile.Length - 7);
            }

            foreach (FitProfileResourceFile file in ResourceFiles)
            {
                if (file.Profiles.Contains(profile.ToLower()) || file.Profiles.Contains("AllProfiles".ToLower()))
                {
                    files.Add(file.FileName);
                }
            }

            return files.ToArray();
        }
    }
}
