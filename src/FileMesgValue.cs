using System;
using System.Collections.Generic;

namespace FitGen
{
    /// <summary>
    /// FileMesgValue
    /// </summary>
    public class FileMesgValue
    {
        /// <summary>
        /// FileMesg
        /// </summary>
        public FileMesg FileMesg { get; set; }

        /// <summary>
        /// Index
        /// </summary>
        public int Index { get; set; }

        /// <summary>
        /// FileFields
        /// </summary>
        public List<FileField> FileFields { get; set; }

        /// <summary>
        /// List of all enabled file fields - byte aligned fields.
        /// The list is sorted by byte alignment of the FileField.
        /// </summary>
        public List<FileField> EnabledFileFields
        {
            // Order follows GetByteAlignedFields for the current ProductIndex, not the order of
            // FileFields. A FileField whose number is not in that list is left out.
            get
            {
                // Get byte alignment of fields which depends on the size of the mesg definition
                var fields = FileMesg.Mesg.GetByteAlignedFields(Program.Config.ProductIndex);
                List<FileField> fileFields = new List<FileField>();

                // Create the list of fileFields sorted by 'fields'. This is needed for byte alignment
                // as out of order fields will not align properly on the byte boundaries
                foreach (var field in fields)
                {
                    // Check for the pad field added for byte alignment
                    if (field.Num == Fit.PAD_FIELD_NUM)
                    {
                        // Pad fields have no entry in FileFields, so a fresh FileField is made for
                        // each one.
                        fileFields.Add(new FileField(this, field));
                        continue;
                    }

                    // Otherwise find the corresponding field
                    foreach (var fileField in FileFields)
                    {
                        if (field.Num == fileField.Field.Num)
                        {
                            fileFields.Add(fileField);
                        }
                    }
                }

                return fileFields;
            }
        }

        /// <summary>
        /// Index is the value FileField.Init emits for message_index and uses to pick capability
        /// entries.
        /// </summary>
        public FileMesgValue(FileMesg fileMesg, int index)
        {
            FileMesg = fileMesg;
            Index = index;
            FileFields = new List<FileField>();
        }
    }
}
