/*
 * Builds a one-product profile by hand in the static Program.Profile, then reads config strings
 * into file, message and field configs. It checks what each cell sets: counts, RAM variables,
 * capabilities, alternate definitions and per-record init values. The last test loads a BASE
 * config sheet over the profile and checks the errors it raises. Each test calls NewProfile first,
 * which replaces whatever profile an earlier test left.
 */
using System;
using System.Collections.Generic;
using FitGen;
using Xunit;

namespace FitGen.Tests
{
    public class ProductCellTests
    {
        // A profile of one product with a file 'device' (named 'dev') and a message file_id of three fields
        private static Mesg NewProfile()
        {
            // The product and definition indices are static too, so both are reset to the first
            // entry.
            Program.Profile = new Profile();
            Program.Profile.Configs.Add(new ProfileConfig("Watch a=2 p"));
            Program.Config.ProductIndex = 0;
            Program.Config.MesgIndex = 0;
            FitGen.File device = Program.Profile.Files.AddFileWithType("device");
            // The cell gives count 2, 'r' for RAM, the name dev, and a capability of read, write
            // and erase flags with directory Device, as the first test shows.
            device.Config.Read("2,r n=dev c=rwe,Device");
            Mesg mesg = new Mesg { Name = "file_id" };
            foreach (string name in new[] { "type", "serial_number", "name" })
            {
                Field field = new Field(mesg, new FitGen.Type(name == "name" ? Fit.BASE_TYPE_STRING : Fit.BASE_TYPE_UINT32Z)) { Name = name, Num = mesg.fields.Count };
                field.Array = name == "name" ? 0 : -1;
                mesg.fields.Add(field);
            }
            Program.Profile.Mesgs.Add(mesg);
            return mesg;
        }

        [Fact]
        public void FileCellsGiveCountRamNameAndCapability()
        {
            NewProfile();
            FitGen.File device = Program.Profile.Files[0];
            Assert.Equal((2, true, "dev", "rwe", "Device"), (device.Count, device.Ram, device.Name, device.Config.Capability.Flags, device.Config.Capability.Directory));
            Assert.Equal("FIT_FILE_FLAGS_READ | FIT_FILE_FLAGS_WRITE | FIT_FILE_FLAGS_ERASE", device.Config.Capability.FlagsInit);
            Assert.Equal((0, ""), (device.GetMesgCount(new Mesg()), device.GetMesgConfigName(new Mesg()))); // No messages for the product
            // The name ends at the first whitespace, a newline included. Alignment defaults to 1
            // and may be written as a=2 or alignment=2.
            Assert.Equal((1, 2, true), (new ProfileConfig("Sensor\np").Alignment, new ProfileConfig("x alignment=2").Alignment, new ProfileConfig("x pad").Pad));
        }

        [Fact]
        public void MesgCellsGiveDefinitionsCapabilitiesFilesAndRam()
        {
            Mesg mesg = NewProfile();
            // 'd' names two alternate definitions and 'c' a capability with file name, count type
            // and count. 'f' names a file with record count, definition and RAM variable, and 'r'
            // a RAM count and definition.
            mesg.Config.Read("d=short,long c=dev,max_per_file,3 f=dev,2,short,fit_ram_file_id r=4,long");

            Assert.Equal(new[] { "short", "long" }, mesg.Config.AltMesgDefConfigNames);
            // Three definitions: the default plus short and long.
            Assert.Equal(3, mesg.Config.ConfigCount);
            // FileType "device" is found from the file named dev.
            Assert.Equal(("dev", "device", "max_per_file", 3), (mesg.Capabilities[0].FileName, mesg.Capabilities[0].FileType, mesg.Capabilities[0].CountType, mesg.Capabilities[0].Count));
            FileMesg fileMesg = Program.Profile.Files[0].GetFileMesg("file_id");
            Assert.Equal((2, "short", "fit_ram_file_id", true), (fileMesg.Count, fileMesg.ConfigName, fileMesg.Ram, fileMesg.IsAltConfig));
            Assert.Equal((4, true, "long", true), (mesg.RamCount, mesg.RamIsArray, mesg.RamConfigName, mesg.RamIsAltConfig));

            // Read again with 'f=all', the message becomes the all-files entry; 'f=nofile' names
            // no file and throws nothing.
            mesg.Config.Read("f=all,1 f=nofile,1");
            Assert.Same(mesg, FitGen.File.GetAllFilesMesg("file_id").Mesg);
            Assert.Equal(2, Program.Profile.Files[0].FileMesgs.Count);
            Assert.Same(Program.Profile.Files[0], FitGen.File.GetAllFilesMesg("file_id").File);
        }

        [Fact]
        public void FieldCellsGiveCountsPerDefinitionCapabilitiesAndFileValues()
        {
            Mesg mesg = NewProfile();
            // Two definitions, default and short, and two records in the dev file.
            mesg.Config.Read("d=short f=dev,2");
            Field type = mesg.GetField("type"), serial = mesg.GetField("serial_number"), name = mesg.GetField("name");

            // Counts are per definition, 1 for default and 0 for short; the f cell sets the init
            // of record 1 only.
            type.Config.Read("1,0 f=dev,1,FIT_FILE_SETTINGS", mesg.Config);
            // 'd=1' gives the short definition a count of 1. In the f cell, record 0 gets the RAM
            // variable serial, and p marks it as a pointer.
            serial.Config.Read("5 d=1 c=dev,num_per_file,1 f=dev,0,,serial,p", mesg.Config);
            name.Config.Read("16", mesg.Config);
            Assert.Equal(new List<int> { 1, 0 }, type.Config.Counts);
            Assert.Equal(new List<int> { 1, 1 }, serial.Config.Counts); // A field that is no array counts once
            Assert.Equal(new List<int> { 16, 0 }, name.Config.Counts);
            Assert.True(serial.Type.Enabled);
            Assert.Equal(("dev", "device", 1), (serial.Capabilities[0].FileName, serial.Capabilities[0].FileType, serial.Capabilities[0].Count));

            FileMesg fileMesg = Program.Profile.Files[0].GetFileMesg("file_id");
            // Record 0's type falls back to the file's own type, record 1 takes the configured
            // FIT_FILE_SETTINGS, and an unconfigured uint32z field gets its invalid value.
            Assert.Equal(("FIT_FILE_DEVICE", "FIT_FILE_SETTINGS", "FIT_UINT32Z_INVALID"), (fileMesg.FileMesgValues[0].FileFields[0].Init, fileMesg.FileMesgValues[1].FileFields[0].Init, fileMesg.FileMesgValues[1].FileFields[1].Init));
            FileField serialValue = fileMesg.FileMesgValues[0].FileFields[1];
            Assert.Equal(("serial", true, "serial"), (serialValue.RamVariable, serialValue.RamPointer, serialValue.Ram));
        }

        [Fact]
        public void BaseConfigAddsDefinitionsRaisesCountsAndRefusesUnknownMessages()
        {
            Mesg mesg = NewProfile();
            mesg.GetField("name").Config.Read("8", mesg.Config);
            BaseConfig baseConfig = new BaseConfig(Program.Profile);
            // The file_id row adds the compact definition; the field rows give counts per
            // definition.
            baseConfig.LoadBaseConfig("Message Name,Field Name,Comment,BASE\nfile_id,,,d=compact\n,name,,\"4,2\"\n,type,,\"1,1\"\n");
            baseConfig.ApplyBaseConfigToProfile();

            Assert.Equal(new[] { "compact" }, mesg.Config.AltMesgDefConfigNames);
            Assert.Equal(new List<string> { "default", "dive" }, BaseMesg.ParseProductHeader("d=dive"));
            // The larger count wins: the 8 read earlier stays over the BASE 4, and the compact
            // definition takes 2.
            Assert.Equal(new List<int> { 8, 2 }, mesg.GetField("name").Config.Counts);
            Assert.Equal(new List<int> { 1, 1 }, mesg.GetField("type").Config.Counts);

            // An unknown message, an unknown field, or a header without the Comment column each
            // throw; a missing file makes LoadBaseConfigFile return false instead.
            Assert.Throws<Exception>(() => new BaseConfig(Program.Profile).LoadBaseConfig("Message Name,Field Name,Comment,BASE\nrecord,,,\n"));
            Assert.Throws<Exception>(() => new BaseConfig(Program.Profile).LoadBaseConfig("Message Name,Field Name,Comment,BASE\nfile_id,,,\n,speed,,1\n"));
            Assert.Throws<Exception>(() => new BaseConfig(Program.Profile).LoadBaseConfig("Message Name,Field Name,BASE\nfile_id,,\n"));
            Assert.False(new BaseConfig(Program.Profile).LoadBaseConfigFile(Run.Example("Missing.csv")));
        }
    }
}
