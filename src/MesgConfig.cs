using System;
using System.Collections.Generic;

namespace FitGen
{
    // This class represents the configuration of a message for one product: its alternate
    // definitions, its capabilities, the files it stands in and its RAM variables.
    public class MesgConfig
    {
        private Mesg mesg;
        private List<MesgDefConfig> altMesgDefConfigs = new List<MesgDefConfig>();
        private List<MesgCapability> capabilities = new List<MesgCapability>();

        public MesgConfig(Mesg mesg, int productIndex)
        {
            this.mesg = mesg; // One configuration for each product index
        }

        public Mesg Mesg
        {
            get
            {
                return this.mesg;
            }
        }

        public List<MesgDefConfig> AltMesgDefConfigs
        {
            get
            {
                return this.altMesgDefConfigs;
            }
        }

        public List<string> AltMesgDefConfigNames
        {
            get
            {
                return this.altMesgDefConfigs.ConvertAll(config => config.Name);
            }
        }

        // The main definition and its alternates
        public int ConfigCount
        {
            get
            {
                return 1 + this.altMesgDefConfigs.Count;
            }
        }

        public List<MesgCapability> Capabilities
        {
            get
            {
                return this.capabilities;
            }
        }

        public int RamCount { get; set; }

        public bool RamIsArray { get; set; }

        public string RamConfigName { get; set; } = "";

        /// <summary>
        /// Entries are separated by line breaks or spaces, so a value cannot contain a space. Each
        /// entry is name=v1,v2. Entries without '=' are skipped and names ignore case. Repeated
        /// reads append definitions and capabilities.
        /// </summary>
        public void Read(string config)
        {
            foreach (string entry in config.Split('\n', ' '))
            {
                string[] nameValue = entry.Split(new char[] { '=' }, 2);
                if (nameValue.Length <= 1)
                    continue;

                string[] values = nameValue[1].Split(',');
                switch (nameValue[0].ToLower())
                {
                    case "d":
                    case "defs":
                        // Each name becomes an alternate definition. Its position plus 1 is the
                        // MesgIndex that selects it.
                        foreach (string name in values)
                        {
                            MesgDefConfig mesgDefConfig = new MesgDefConfig(this);
                            mesgDefConfig.Name = name;
                            this.altMesgDefConfigs.Add(mesgDefConfig);
                        }
                        break;

                    case "c":
                    case "capability":
                        // Needs a file name, a count type and a count. A count that is not an
                        // integer makes Convert throw.
                        if (values.Length < 3)
                            continue;
                        MesgCapability mesgCapability = new MesgCapability(this.mesg);
                        mesgCapability.FileName = values[0];
                        mesgCapability.CountType = values[1];
                        mesgCapability.Count = Convert.ToInt32(values[2]);
                        this.capabilities.Add(mesgCapability);
                        break;

                    case "f":
                    case "file":
                        if (values.Length < 2)
                            continue;
                        // f=file,count[,config[,ram]]. "all" goes to File.SetAllFilesMesg. An
                        // unknown file name is warned about and skipped.
                        FileMesg fileMesg = new FileMesg(null, this.mesg, Convert.ToInt32(values[1]));
                        if (values.Length > 2)
                            fileMesg.ConfigName = values[2];
                        if (values.Length > 3)
                            fileMesg.Ram = values[3];
                        if (values[0] == "all")
                        {
                            File.SetAllFilesMesg(fileMesg);
                            break;
                        }
                        fileMesg.File = this.mesg.Profile.Files.GetFileWithName(values[0]);
                        if (fileMesg.File != null)
                            fileMesg.File.SetFileMesg(fileMesg);
                        else
                            Console.Error.Write("WARNING Invalid file {0} specified for message {1}.\n", values[0], this.mesg.Name);
                        break;

                    case "r":
                    case "ram":
                        // r=count[,config]. RamIsArray holds only for a count above 1.
                        this.RamCount = Convert.ToInt32(values[0]);
                        this.RamIsArray = this.RamCount > 1;
                        this.RamConfigName = values.Length > 1 ? values[1] : "";
                        break;
                }
            }
        }
    }

    public class MesgDefConfig
    {
        private MesgConfig mesgConfig;
        private string name = "";

        public string Name
        {
            get
            {
                return this.name;
            }
            set
            {
                this.name = value;
            }
        }

        public MesgConfig Config
        {
            get
            {
                return this.mesgConfig;
            }
        }

        public Mesg Mesg
        {
            get
            {
                return this.mesgConfig.Mesg;
            }
        }

        public MesgDefConfig(MesgConfig mesgConfig)
        {
            this.mesgConfig = mesgConfig;
        }

        /// <summary>
        /// Selects this definition by the first alternate whose name matches case-insensitively, or
        /// the main definition when none does. It returns true in every case.
        /// </summary>
        public bool SelectConfig
        {
            get
            {
                Program.Config.MesgIndex = 0;

                for (int i = 0; i < this.Config.AltMesgDefConfigs.Count; i++)
                {
                    if (this.Name.ToLower() == this.Config.AltMesgDefConfigs[i].Name.ToLower())
                    {
                        Program.Config.MesgIndex = i + 1;
                        break;
                    }
                }

                return true;
            }
        }

        public bool DeselectConfig
        {
            get
            {
                Program.Config.MesgIndex = 0;

                return true;
            }
        }
    }
}
