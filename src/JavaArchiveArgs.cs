/*
 * Turns options, an output path, a manifest, an optional entry and file wildcards into a list of
 * argument strings. Each string holds at most fifty matched files, found by searching each
 * pattern's directory top level on every read of ArgsList.
 */
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace FitGen
{
   internal class JavaArchiveArgs
   {
      public string Options
      { get; set; }
      public string Output
      { get; set; }
      public string Manifest
      { get; set; }
      public string Entry
      { get; set; }
      public string[] ClassPatterns
      { get; set; }

      public List<string> ArgsList
      {
         get
         {
            List<string> List = new List<string>();

            StringBuilder Args = new StringBuilder();

            int FileCount = 0;

            StringBuilder OptionArgs = new StringBuilder();

            OptionArgs.AppendFormat("u{0} \"{1}\" ", this.Options, this.Output);

            Args.AppendFormat("cm{0} \"{1}\" \"{2}\" ", this.Options, this.Manifest, this.Output);

            if (!string.IsNullOrEmpty(this.Entry))
            {
               OptionArgs.AppendFormat("{0} ", this.Entry);
               Args.AppendFormat("{0} ", this.Entry);
            }

            if (this.ClassPatterns != null)
            {
               foreach (string ClassPattern in this.ClassPatterns)
               {
                  string ClassPatternDir = Path.GetDirectoryName(ClassPattern);
                  string ClassPatternName = Path.GetFileName(ClassPattern);

                  foreach (string FileName in Directory.GetFiles(ClassPatternDir, ClassPatternName, SearchOption.TopDirectoryOnly))
                  {
                     Args.AppendFormat("{0} ", FileName);
                     FileCount++;

                     // A batch closes after its fiftieth file, so 120 matches give strings of 50,
                     // 50 and 20 files. Later strings start with u and the output instead of cm,
                     // manifest and output, and repeat Entry.
                     if (FileCount > 49)
                     {
                        List.Add(Args.ToString());
                        Args.Clear();
                        FileCount = 0;

                        Args.AppendFormat("{0} ", OptionArgs);
                     }
                  }
               }

               // With exactly 50 matches, the buffer then holds only restart options and FileCount
               // is 0, so no second string is added. Null or unmatched patterns give an empty
               // list.
               if (FileCount > 0)
               {
                  List.Add(Args.ToString());
               }
            }

            return List;
         }
      }
   }
}
