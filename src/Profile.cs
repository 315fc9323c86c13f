using System;
using System.Collections.Generic;

namespace FitGen
{
    #region Class Profile
    // This class holds the FIT profile read from the Types and Messages sheets: its types, messages,
    // files and the configuration of each product.
    public class Profile
    {
        public Mesgs Mesgs
        {
            get { return this.mesgs; }
        }

        public Types Types { get; private set; } = new Types();

        public Files Files { get; private set; } = new Files();

        public List<ProfileConfig> Configs { get; private set; } = new List<ProfileConfig>();

        // Returns the configuration of the current product
        public ProfileConfig Config
        {
            get { return this.Configs[Program.Config.ProductIndex]; }
        }

        public bool IsInternal { get; set; }

        public Version ProfileVersion { get; set; }

        #region Fields
        public Mesgs mesgs = new Mesgs();
        #endregion
    }
    #endregion

    #region Class ProfileConfig
    // The configuration of one product, read from its column header: the product's name,
    // then a=<n> (byte alignment) and p (messages padded to the alignment).
    public class ProfileConfig
    {
        public ProfileConfig( string header )
        {
            string[] entries = header.Split( new char[] { '\n', '\r', ' ' }, StringSplitOptions.RemoveEmptyEntries );
            this.Name = entries.Length > 0 ? entries[0] : "";
            for ( int i = 1; i < entries.Length; i++ )
            {
                string[] nameValue = entries[i].Split( new char[] { '=' }, 2 );
                switch ( nameValue[0].ToLower() )
                {
                    case "a":
                    case "alignment":
                        if ( nameValue.Length > 1 )
                            this.Alignment = Convert.ToInt32( nameValue[1] );
                        break;
                    case "p":
                    case "pad":
                        this.Pad = true;
                        break;
                }
            }
        }

        public string Name { get; private set; }

        public int Alignment { get; private set; } = 1;

        public bool Pad { get; private set; }
    }
    #endregion
}
