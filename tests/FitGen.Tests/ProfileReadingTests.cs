/*
 * Drives the command line through Run.FitGen and reads the static Program.Profile it leaves
 * behind. The first test checks product configs, field counts per product and alternate definition
 * with the BASE config applied, and a custom sheet merged over Messages.csv. It also checks
 * components, subfield maps and file messages. The second test feeds bad arguments and checks for
 * exit code 1 and the message written to standard error.
 */
using System.IO;
using System.Linq;
using FitGen;
using Xunit;

namespace FitGen.Tests
{
    public class ProfileReadingTests
    {
        /// <summary>
        /// Reads a field count for one product and definition by setting the static indices first;
        /// MesgIndex is put back to 0, but ProductIndex keeps the new value.
        /// </summary>
        private static int Count(Mesg mesg, string field, int product, int mesgIndex)
        {
            Program.Config.ProductIndex = product;
            Program.Config.MesgIndex = mesgIndex;
            int count = mesg.GetField(field).Count;
            Program.Config.MesgIndex = 0;
            return count;
        }

        [Fact]
        public void CommandLineReadsTheExampleWithProductsBaseConfigAndAMergedSheet()
        {
            string custom = Path.Combine(Run.NewFolder(), "Custom.csv");
            // Its record rows change heart_rate's units and add power, with a Products column for
            // Watch only.
            System.IO.File.WriteAllText(custom,
                "Message Name,Field Def #,Field Name,Field Type,Array,Components,Scale,Offset,Units,Bits,Accumulate,Ref Field Name,Ref Field Value,Comment,Products:,Watch\n" +
                "record,,,,,,,,,,,,,,,\n" +
                ",3,heart_rate,uint8,,,,,beats/min,,,,,,,1\n" +
                ",7,power,uint16,,,,,watts,,,,,,,1\n");
            string error;
            // Sheets come after all options; the custom sheet follows Messages.csv, which it is
            // merged into.
            Assert.Equal(0, Run.FitGen(out error, "-version", "21.188", "-out", Run.NewFolder(), "-lang", "py", "-product", "Sensor",
                "-base", Run.Example("BaseConfig.csv"), Run.Example("Types.csv"), Run.Example("Messages.csv"), custom));
            Profile profile = Program.Profile;
            // Sensor is the second config, so ProductIndex is 1.
            Assert.Equal((1, 0), (Program.Config.ProductIndex, Program.Config.MesgIndex));

            Assert.Equal(new[] { "Watch", "Sensor" }, profile.Configs.Select(config => config.Name));
            Assert.Equal((1, false, 4, true), (profile.Configs[0].Alignment, profile.Configs[0].Pad, profile.Configs[1].Alignment, profile.Configs[1].Pad));
            Assert.Equal("105", profile.Types.Get("mesg_num").GetValue("pad").Value);
            Assert.DoesNotContain(profile.Mesgs, mesg => mesg.Name.Contains(" "));

            // Field counts per product and per alternate definition, with the BASE config applied
            Mesg deviceSettings = profile.Mesgs.Get("device_settings");
            Assert.Equal(new[] { "short" }, deviceSettings.Configs[0].AltMesgDefConfigNames);
            // For Watch, time_offset counts 3 under the default definition and 0 under short,
            // where utc_offset counts 1.
            Assert.Equal((3, 0, 1), (Count(deviceSettings, "time_offset", 0, 0), Count(deviceSettings, "time_offset", 0, 1), Count(deviceSettings, "utc_offset", 0, 1)));
            // Sensor has only the default definition of device_settings, so ConfigCount is 1.
            Assert.Equal((3, 1), (Count(deviceSettings, "time_offset", 1, 0), deviceSettings.Configs[1].ConfigCount));
            Mesg record = profile.Mesgs.Get("record");
            Assert.Equal(new[] { "compact" }, record.Configs[1].AltMesgDefConfigNames);
            Assert.Equal((1, 0, 1, 1), (Count(record, "heart_rate", 0, 1), Count(record, "speed", 0, 1), Count(record, "heart_rate", 1, 0), Count(record, "speed", 0, 0)));

            // The merged sheet: a field changed and a field added, with its product cell
            Assert.Equal(("beats/min", 7), (record.GetField("heart_rate").Units, record.fields.Count));
            // power gets 1 for Watch from the custom Products column and 0 for Sensor, which that
            // sheet has no column for.
            Assert.Equal((1, 0), (Count(record, "power", 0, 0), Count(record, "power", 1, 0)));

            // A field with components keeps no scale of its own; an accumulated field
            Field compressed = record.GetField("compressed_speed_distance");
            // The field with components reads a Scale of 1.0, while its second component keeps its
            // own scale of 16 over 12 bits.
            Assert.Equal((1.0, 3, "distance", 16.0, "m", 12, true), (compressed.Scale, compressed.Array, compressed.Components[1].Name, compressed.Components[1].Scale, compressed.Components[1].Units, compressed.Components[1].Bits, compressed.Components[1].IsAccumulated));
            Assert.Equal((100.0, true, 5.0, 500.0), (record.GetField("distance").Scale, record.GetField("distance").IsAccumulated, record.GetField("altitude").Scale, record.GetField("altitude").Offset));

            // A subfield map's reference field number and value
            SubField gearChange = profile.Mesgs.Get("event").GetField("data").GetSubField("gear_change_data");
            Assert.Equal(("event", 0, 43, 42), (gearChange.Maps[0].Name, gearChange.Maps[0].Num, gearChange.Maps[0].Value, gearChange.Maps[1].Value));

            // File messages: all files' file_id with its configured init and RAM variables, a file's alternate definition
            Program.Config.ProductIndex = 0;
            FileMesgValue fileId = FitGen.File.GetAllFilesMesg("file_id").FileMesgValues[0];
            Assert.Equal("FIT_MANUFACTURER_DEVELOPMENT", fileId.FileFields.Single(f => f.Field.Name == "manufacturer").Init);
            // serial_number's RAM reference carries an &; time_created's does not.
            Assert.Equal(("&device_serial", "time_created"), (fileId.FileFields.Single(f => f.Field.Name == "serial_number").Ram, fileId.FileFields.Single(f => f.Field.Name == "time_created").Ram));
            FitGen.File settings = profile.Files.GetFileWithName("settings");
            // settings uses device_settings's short definition and holds two user_profile records
            // in user_profile_ram.
            Assert.Equal(("short", 2, "user_profile_ram", true), (settings.GetFileMesg("device_settings").ConfigName, settings.GetMesgCount(profile.Mesgs.Get("user_profile")), settings.GetFileMesg("user_profile").Ram, settings.Ram));
            // The activity file is found by its name act and its type, and it is third in the file
            // list.
            Assert.Equal((5, "act"), (profile.Files.GetFileWithNameAndType("act", "activity").Count, profile.Files[2].Name));
            Assert.Equal((2, true, "", 4), (profile.Mesgs.Get("user_profile").RamCount, profile.Mesgs.Get("user_profile").RamIsArray, profile.Mesgs.Get("user_profile").RamConfigName, settings.RamCount));
        }

        [Fact]
        public void MistakesPrintAMessageAndExitOne()
        {
            string error;
            string types = Run.Example("Types.csv"), mesgs = Run.Example("Messages.csv");
            // Each call must exit with 1. Where checked, error holds the text from standard error,
            // which includes the usage text for an unreadable sheet.
            Assert.Equal(1, Run.FitGen(out error, "-version", "21.188", types, Path.Combine(Run.Examples, "Missing.csv")));
            Assert.Contains("cannot read", error);
            Assert.Contains("Usage: FitGen", error);
            Assert.Equal(1, Run.FitGen(out error, "-version", "21.188", "-colour", "red", types, mesgs));
            Assert.Contains("unknown option -colour", error);
            Assert.Equal(1, Run.FitGen(out error, "-version", "21.188", "-product", "Phone", "-lang", "py", types, mesgs));
            Assert.Contains("no product column names Phone", error);
            // A missing -version is reported by naming that option.
            Assert.Equal(1, Run.FitGen(out error, types, mesgs));
            Assert.Contains("-version", error);
            Assert.Equal(1, Run.FitGen(out error, "-version", "21.188", "-lang", "rust", types, mesgs));
            Assert.Equal(1, Run.FitGen(out error, "-version", "21.188", types));
            // Types.csv given to -base is read as a BASE config and fails with ERROR reading.
            Assert.Equal(1, Run.FitGen(out error, "-version", "21.188", "-base", types, types, mesgs));
            Assert.Contains("ERROR reading", error);
            // -out with no value and no sheets also fails.
            Assert.Equal(1, Run.FitGen(out error, "-version", "21.188", "-out"));
        }
    }
}
