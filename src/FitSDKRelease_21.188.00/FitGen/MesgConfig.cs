using System;

namespace FitGen
{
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
