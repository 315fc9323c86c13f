/*
 * Models one FIT file type for code generation: per-product settings (name, count, RAM) live in
 * FileConfig objects, and the messages the file contains live in a list per product, both selected
 * by the global Program.Config.ProductIndex. A separate static list, shared by every File, holds
 * messages included in all files, and FileMesgs merges these in front of the file's own messages.
 * From those messages the class derives the byte size of a generated file with optional alignment
 * padding, the 16-bit CRC of the file header, and C initializer text for pad bytes. Set the
 * product index before reading any of these properties, since each one reads it on access.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace FitGen 
{
    #region Class File
    // This class contains the profile attributes that indicate which files and messages are used
    // in a proper FIT protocol file. This is not to be confused with the Profile class which contains
    // the profile attributes which indicates the ranges of valid data values in a FIT protocol file.
    public class File
    {
        /// <summary>
        /// Starts with no per-product configs; Config creates them on demand.
        /// </summary>
        public File( string type )
        {
            this.Type     = type;
            this.Configs = new List<FileConfig>();
        }
        public string Type { get; set; }
        public List<FileConfig> Configs { get; set; }

        public Profile Profile
        {
            get { return Program.Profile; }
        }

        /// <summary>
        /// Sums, for each selected message, one definition record plus Count data records: header
        /// byte + DefSize + (header byte + Size) * Count. Example: DefSize 14, Size 6 and Count 2
        /// give 1 + 14 + 7 * 2 = 29 bytes. The total is kept in a long and cast to uint at the end.
        /// </summary>
        public uint Size
        {
            get
            {
                long size = 0;
                foreach ( FileMesg fileMesg in FileMesgs )
                {
                    if (fileMesg.SelectConfig)
                    {
                        size += Fit.RECORD_HDR_SIZE + fileMesg.Mesg.DefSize + ( Fit.RECORD_HDR_SIZE + fileMesg.Mesg.Size ) * fileMesg.Count;

                        // Alignment padding is added only when the output uses byte alignment and
                        // the profile enables pad fields; each data record then also takes
                        // Alignment - 1 extra bytes per count when Alignment exceeds 1.
                        if ( Program.Config.OutputUsesByteAlignment && this.Profile.Config.Pad )
                        {
                            size += ( Program.Profile.Config.Alignment - ( Fit.RECORD_HDR_SIZE + fileMesg.Mesg.DefSize % Program.Profile.Config.Alignment ) );
                            if ( Program.Profile.Config.Alignment > 1 )
                            {
                                size += ( Program.Profile.Config.Alignment - 1 ) * fileMesg.Count;
                            }
                        }
                    }
                    // The DeselectConfig getter is read for every message, selected or not, and
                    // its value is discarded.
                    _ = fileMesg.DeselectConfig;
                }
                // Example with Alignment 8: 20 % 8 = 4 adds 4, then 6 more, then (8 - 2 % 8) % 8 =
                // 6, for 16 bytes in total. With Alignment 4 only 6 and 2 are added.
                if ( Program.Config.OutputUsesByteAlignment && this.Profile.Config.Pad )
                {
                    // Add in CRC at byte alignment size
                    long remaining = 20 % Program.Profile.Config.Alignment;
                    if ( remaining > 0 )
                        size += Program.Profile.Config.Alignment - remaining;
                    size += 6;
                    long padding = Fit.FILE_CRC_SIZE % Program.Profile.Config.Alignment; // Pad to the end of the alignment
                    size += (Program.Profile.Config.Alignment - padding) % Program.Profile.Config.Alignment;
                }
                return (uint) size;
            }
        }

        /// <summary>
        /// Builds a C initializer holding as many zeros as the pad computed from 20 % Alignment:
        /// Alignment 8 gives 4 zeros and "{ 0, 0, 0, 0 },", while Alignment 4 or 1 gives an empty
        /// string.
        /// </summary>
        public string PadMesgDefPadInit
        {
            get
            {
                int padding = ( Program.Profile.Config.Alignment - ( 20 % Program.Profile.Config.Alignment ) );
                padding    %= Program.Profile.Config.Alignment; // In case remaining is 0 then padding will be 0 too
                string init = "";
                if ( padding > 0 )
                {
                    init += "{ ";
                    for ( int i = 0; i < padding - 1; i++ )
                        init += "0, ";
                    init += "0 },";
                }
                return init;
            }
        }

        /// <summary>
        /// Same pattern for the pad after the 2-byte CRC, ending in a newline: Alignment 4 gives "{
        /// 0, 0 }," and Alignment 2 gives (2 - 2) % 2 = 0 and an empty string. For Alignment 1 the
        /// C# remainder of -1 % 1 is 0, so the result is also empty.
        /// </summary>
        public string CrcPadInit
        {
            get
            {
                int padding = ( this.Profile.Config.Alignment - Fit.FILE_CRC_SIZE ) % this.Profile.Config.Alignment;
                string init = "";
                if ( padding > 0 )
                {
                    init = "{ ";
                    for ( int i = 0; i < padding - 1; i++ )
                        init += "0, ";
                    init += "0 },\n";
                }
                return init;
            }
        }

        #region FileConfig getters and setters
        /// <summary>
        /// Grows Configs with new FileConfig objects up to the current product index, so reading
        /// any product never fails. Each product's settings are independent, and Name, Count and
        /// Ram below delegate to the current one.
        /// </summary>
        public FileConfig Config
        {
            get
            {
                while ( Configs.Count <= Program.Config.ProductIndex )
                {
                    Configs.Add( new FileConfig( this ) );
                }
                return Configs[Program.Config.ProductIndex];
            }
        }

        public string Name
        {
            get { return this.Config.Name; }
            set { this.Config.Name = value; }
        }

        public int Count
        {
            get { return this.Config.Count; }
            set { this.Config.Count = value; }
        }

        public bool Ram
        {
            get { return this.Config.Ram; }
            set { this.Config.Ram = value; }
        }
        #endregion

        /// <summary>
        /// Counts RAM entries: one per message with a non-empty Ram, plus one per enabled file
        /// field with a non-empty Ram across all message values. All-files messages are included
        /// because FileMesgs includes them.
        /// </summary>
        public int RamCount
        {
            get
            {
                int count = FileMesgs.Count( mesg => !string.IsNullOrEmpty( mesg.Ram ) );  // First count the messages
                count    += FileMesgs.Sum( mesg => mesg.FileMesgValues.Sum( fileMesgVal => fileMesgVal.EnabledFileFields.Count( fileField => !string.IsNullOrEmpty( fileField.Ram ) ) ) ); // Now count all
                return count;
            }
        }

        // This method returns the indices from 0 up to the file count
        public List<int> FileIndices
        {
            // Returns 0 through Count - 1, e.g. [0, 1, 2] for Count 3; empty when Count is 0 or
            // negative.
            get
            {
                List<int> fileIndices = new List<int>();

                int j = 0;
                while ( j < this.Count )
                {
                    fileIndices.Add( j++ );
                }

                return fileIndices;
            }
        }

        /** Returns the messages of this file for the current product configuration,
         with the messages for all files placed first. */
        public List<FileMesg> FileMesgs
        {
            // The file's own messages for the product come first in order, then each all-files
            // message is inserted at position 0, so the all-files ones end up reversed: [X, Y]
            // plus own [A] gives [Y, X, A]. Each call also sets those shared messages' File to
            // this instance, so their owner is whichever file was asked last.
            get
            {
                List<FileMesg> fileMesgs = new List<FileMesg>();
                if ( Program.Config.ProductIndex < mesgs.Count )
                {
                    foreach ( FileMesg fileMesg in mesgs[Program.Config.ProductIndex] )
                    {
                        fileMesgs.Add( fileMesg );
                    }
                }
                if ( Program.Config.ProductIndex < allFilesMesgs.Count )
                {
                    foreach ( FileMesg fileMesg in allFilesMesgs[Program.Config.ProductIndex] )
                    {
                        fileMesg.File = this;
                        fileMesgs.Insert( 0, fileMesg );
                    }
                }
                return fileMesgs;
            }
        }


        #region HDR CRC
        /**
        * Calculates the CRC value over the first 12 bytes of a FIT File Header,
        * starting from a CRC of 0.
        */
        public ushort HdrCRC
        {
            // Feeds the header bytes in order: header size 14, protocol byte 0x10 from version
            // 1.0, then the profile version Major * 1000 + Minor in little-endian order (Major 2,
            // Minor 5 gives 2005 = 0x07D5, sent as 0xD5 then 0x07), then the data Size as four
            // little-endian bytes, then the ASCII ".FIT".
            get
            {
                ushort hdr_crc = 0;
                hdr_crc = CRC.Get16( hdr_crc, Fit.FILE_HDR_SIZE ); // 0 Size of header
                hdr_crc = CRC.Get16( hdr_crc, ( byte )( FileProtocolVersion.Major << 4 | FileProtocolVersion.Minor ) ); // 1 Protocol number

                hdr_crc = CRC.Get16( hdr_crc, ( byte )( this.Profile.ProfileVersion.Major * 1000 + this.Profile.ProfileVersion.Minor ) ); // 2-3 Profile version
                hdr_crc = CRC.Get16( hdr_crc, ( byte )( ( (this.Profile.ProfileVersion.Major * 1000) + this.Profile.ProfileVersion.Minor ) >> 8 ) );

                // Size is recomputed on each of the four reads, and its result depends on the
                // current product and alignment settings.
                hdr_crc = CRC.Get16( hdr_crc, ( byte )this.Size ); // 4-7 Size of data
                hdr_crc = CRC.Get16( hdr_crc, ( byte )( this.Size >> 8 ) );
                hdr_crc = CRC.Get16( hdr_crc, ( byte )( this.Size >> 16 ) );
                hdr_crc = CRC.Get16( hdr_crc, ( byte )( this.Size >> 24 ) );
                hdr_crc = CRC.Get16( hdr_crc, ( byte )'.' ); // 8-11 .FIT String
                hdr_crc = CRC.Get16( hdr_crc, ( byte )'F' );
                hdr_crc = CRC.Get16( hdr_crc, ( byte )'I' );
                hdr_crc = CRC.Get16( hdr_crc, ( byte )'T' );
                return hdr_crc;
            }
        }

        /// <summary>
        /// Low byte in uppercase hex without a leading zero; e.g. CRC 0x0A3F gives "0x3F" here and
        /// "0xA" from HdrCRCHigh.
        /// </summary>
        public string HdrCRCLow
        {
            get { return "0x" + ( ( byte )( this.HdrCRC ) ).ToString( "X" ); }
        }

        public string HdrCRCHigh
        {
            get { return "0x" + ( ( byte )( this.HdrCRC >> 8 ) ).ToString( "X" ); }
        }
        #endregion

        #region Methods
        /// <summary>
        /// First message with this name for the current product, or null when none exists or the
        /// product has no list yet. All-files messages are not searched.
        /// </summary>
        public FileMesg GetFileMesg( string mesgName )
        {
            if ( Program.Config.ProductIndex < mesgs.Count )
            {
                foreach ( FileMesg fileMesg in mesgs[Program.Config.ProductIndex] )
                {
                    if ( fileMesg.Mesg.Name == mesgName )
                        return fileMesg;
                }
            }
            return null;
        }

        /// <summary>
        /// Unlike GetFileMesg, this collects every message with the name, since SetFileMesg can
        /// store the same message under several config names.
        /// </summary>
        public List<FileMesg> GetFileMesgs( string mesgName )
        {
            List<FileMesg> mesgs = new List<FileMesg>();
            if ( Program.Config.ProductIndex < this.mesgs.Count )
            {
                foreach ( FileMesg fileMesg in this.mesgs[Program.Config.ProductIndex] )
                {
                    if ( fileMesg.Mesg.Name == mesgName )
                        mesgs.Add( fileMesg );
                }
            }
            return mesgs;
        }

        /// <summary>
        /// Replaces an existing entry with the same message name and config name in place, keeping
        /// its position; otherwise appends. The per-product list is created first if the product
        /// index is past the end.
        /// </summary>
        public void SetFileMesg( FileMesg fileMesg )
        {
            while ( Program.Config.ProductIndex >= mesgs.Count )
                mesgs.Add( new List<FileMesg>() );
            for ( int i = 0; i < mesgs[Program.Config.ProductIndex].Count; i++ )
            {
                if ( mesgs[Program.Config.ProductIndex][i].Mesg.Name == fileMesg.Mesg.Name &&
                     mesgs[Program.Config.ProductIndex][i].ConfigName == fileMesg.ConfigName )
                {
                    mesgs[Program.Config.ProductIndex][i] = fileMesg;
                    return;
                }
            }
            mesgs[Program.Config.ProductIndex].Add( fileMesg );
        }

        public static FileMesg GetAllFilesMesg( string mesgName )
        {
            if ( Program.Config.ProductIndex < allFilesMesgs.Count )
            {
                foreach ( FileMesg fileMesg in allFilesMesgs[Program.Config.ProductIndex] )
                {
                    if ( fileMesg.Mesg.Name == mesgName )
                        return fileMesg;
                }
            }
            return null;
        }

        /// <summary>
        /// Shared by all files. Entries are matched by message name only, so a second config of the
        /// same message replaces the first.
        /// </summary>
        public static void SetAllFilesMesg( FileMesg fileMesg )
        {
            while ( Program.Config.ProductIndex >= allFilesMesgs.Count )
                allFilesMesgs.Add( new List<FileMesg>() );
            for ( int i = 0; i < allFilesMesgs[Program.Config.ProductIndex].Count; i++ )
            {
                if ( allFilesMesgs[Program.Config.ProductIndex][i].Mesg.Name == fileMesg.Mesg.Name )
                {
                    allFilesMesgs[Program.Config.ProductIndex][i] = fileMesg;
                    return;
                }
            }
            allFilesMesgs[Program.Config.ProductIndex].Add( fileMesg );
        }

        /// <summary>
        /// Compares Mesg by reference and returns the first match's Count, or 0 when absent. The
        /// loop condition also guards against products that have no list.
        /// </summary>
        public int GetMesgCount( Mesg mesg )
        {
            for ( int i = 0; Program.Config.ProductIndex < mesgs.Count && i < mesgs[Program.Config.ProductIndex].Count; i++ )
            {
                if ( mesgs[Program.Config.ProductIndex][i].Mesg == mesg )
                    return mesgs[Program.Config.ProductIndex][i].Count;
            }
            return 0;
        }

        /// <summary>
        /// Same search as GetMesgCount, returning an empty string when absent.
        /// </summary>
        public string GetMesgConfigName( Mesg mesg )
        {
            for ( int i = 0; Program.Config.ProductIndex < mesgs.Count && i < mesgs[Program.Config.ProductIndex].Count; i++ )
            {
                if ( mesgs[Program.Config.ProductIndex][i].Mesg == mesg )
                    return mesgs[Program.Config.ProductIndex][i].ConfigName;
            }
            return "";
        }
        #endregion

        #region Fields
        // Messages used each Product configuration:
        List<List<FileMesg>> mesgs = new List<List<FileMesg>>();

        // Messages that are included for all file types
        static List<List<FileMesg>> allFilesMesgs = new List<List<FileMesg>>();
        /// <summary>
        /// Packed into the header's protocol byte with Major in the high four bits and Minor in the
        /// low four.
        /// </summary>
        private static readonly Version FileProtocolVersion = new Version(1, 0);
        #endregion
    }
    #endregion
}
