/*
 * Holds a compiler argument string and expands source wildcards into file paths. Files splits each
 * pattern into directory and wildcard, searches only that directory's top level, rescans on every
 * read, and returns an empty list when SourcePatterns is null.
 */
using System.Collections.Generic;
using System.IO;

namespace FitGen
{
   internal class JavaCompileArgs
   {
      public string Args
      { get; set; }
      public string[] SourcePatterns
      { get; set; }

      public List<string> Files
      {
         get
         {
            List<string> Files = new List<string>();

            if (this.SourcePatterns != null)
            {
               foreach (string SourcePattern in this.SourcePatterns)
               {
                  string SourcePatternDir = Path.GetDirectoryName(SourcePattern);
                  string SourcePatternName = Path.GetFileName(SourcePattern);

                  foreach (string FileName in Directory.GetFiles(SourcePatternDir, SourcePatternName, SearchOption.TopDirectoryOnly))
                  {
                     Files.Add(FileName);
                  }
               }
            }

            return Files;
         }
      }
   }
}
