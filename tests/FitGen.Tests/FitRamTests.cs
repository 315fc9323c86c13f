/*
 * Runs FitGen on the example profile and inspects the C data it builds for RAM-held FIT files. One
 * test checks the C bundle's file list and compiles fit_ram.c with gcc. Others check file sizes
 * and the header CRC against hand counts, capability record values, and field order and padding
 * under byte alignment. The File helper changes the static Program.Config around each run, so
 * Dispose turns byte alignment off again.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using FitGen;
using Xunit;

namespace FitGen.Tests
{
    public class FitRamTests : System.IDisposable
    {
        /// <summary>
        /// xUnit calls this after each test. Program.Config is static and shared, so leaving byte
        /// alignment on would change results in other tests.
        /// </summary>
        public void Dispose()
        {
            Program.Config.OutputUsesByteAlignment = false;
        }

        /// <summary>
        /// Returns the file of the given type after a Python run, with product selected, so that
        /// later size, pad and init reads use that product's settings. Alignment stays off during
        /// the run and is switched on only afterwards; the properties the tests read are computed
        /// then.
        /// </summary>
        private static FitGen.File File(string product, string type)
        {
            Program.Config.OutputUsesByteAlignment = false; // As at FitGen's start
            Run.OnExample("-lang", "py");
            Program.Config.ProductIndex = Program.Profile.Configs.FindIndex(config => config.Name == product);
            Program.Config.OutputUsesByteAlignment = true;
            return Program.Profile.Files.Single(file => file.Type == type);
        }

        /// <summary>
        /// Lists "field=init" for each enabled field of the record at index.
        /// </summary>
        private static string[] Inits(FileMesg fileMesg, int index)
        {
            return fileMesg.FileMesgValues[index].EnabledFileFields.Select(field => field.Field.Name + "=" + field.Init).ToArray();
        }

        [Theory]
        [InlineData("Watch", "FIT_UINT32_BYTES(195), '.', 'F', 'I', 'T',")]
        [InlineData("Sensor", "{ 0x40, 0, 0, (FIT_UINT8)(FIT_MESG_NUM_PAD & 0xFF), (FIT_UINT8)(FIT_MESG_NUM_PAD >> 8), 0 },")]
        public void CBundleRendersTheProductsFilesSoThatTheyCompile(string product, string expected)
        {
            string folder = Path.Combine(Run.OnExample("-lang", "c", "-product", product), "c", "Fit");

            // The output folder must hold exactly the files GetFiles("") selects, compared as
            // sorted name lists.
            Assert.Equal(FitProfileResourcesC.FitFiles().GetFiles("").OrderBy(name => name), Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(name => name));
            Assert.Contains(expected, System.IO.File.ReadAllText(Path.Combine(folder, "fit_ram.c")));
            // fit_ram.c asserts that each file's struct is as large as its header, File.Size and CRC
            Process gcc = Process.Start(new ProcessStartInfo("gcc", "-c -Wall -Werror fit_ram.c -o \"" + Path.Combine(folder, "fit_ram.o") + "\"") { WorkingDirectory = folder, RedirectStandardError = true });
            // Standard error is read to its end before waiting, so gcc cannot stall on a full
            // pipe; a non-zero exit fails with gcc's own messages.
            string errors = gcc.StandardError.ReadToEnd();
            gcc.WaitForExit();
            Assert.True(gcc.ExitCode == 0, errors);
        }

        [Fact]
        public void FileSizeAndHeaderCrcMatchTheBytesCountedByHand()
        {
            // Watch, unpadded: file_id 1 + 20 + 14; 3 file_capabilities 1 + 20 + 3 * 25; 3 mesg_capabilities 1 + 17 + 3 * 7; field_capabilities 1 + 17 + 7
            Assert.Equal(195u, File("Watch", "device").Size);
            // Watch settings: device_settings under its alternate definition 'short' (1 + 8 + 5), user_profile 1 + 14 + 2 * 5
            Assert.Equal(35u + 14 + 25, File("Watch", "settings").Size);
            // Sensor, aligned to 4 and padded: pad definition 6; file_id 24 + 16; 2 file_capabilities 24 + 2 * 28; mesg_capabilities 24 + 12; CRC pad 2
            FitGen.File device = File("Sensor", "device");
            // 6 + 40 + 80 + 36 + 2 = 164 bytes.
            Assert.Equal(6u + 40 + 80 + 36 + 2, device.Size);

            ushort crc = 0;
            // The header bytes carry the data size 164 asserted just above, least significant byte
            // first. The CRC runs over them one byte at a time, starting from 0.
            foreach (byte b in new byte[] { 14, 0x10, 21188 & 0xFF, 21188 >> 8, 164, 0, 0, 0, (byte)'.', (byte)'F', (byte)'I', (byte)'T' })
                crc = CRC.Get16(crc, b);
            Assert.Equal(crc, device.HdrCRC);
            // HdrCRCLow and HdrCRCHigh are the same CRC as hexadecimal strings, low byte first, in
            // upper case with no leading zeros.
            Assert.Equal(("0x" + (crc & 0xFF).ToString("X"), "0x" + (crc >> 8).ToString("X")), (device.HdrCRCLow, device.HdrCRCHigh));
            // Aligned to 2, the CRC needs no pad
            Program.Profile.Configs[1] = new ProfileConfig("Sensor a=2 p");
            Assert.Equal(("", 140u), (device.CrcPadInit, device.Size));
        }

        [Fact]
        public void CapabilitiesRecordsTakeTheirValuesFromTheirCapability()
        {
            FitGen.File device = File("Watch", "device");
            FileMesg files = device.GetFileMesg("file_capabilities"), mesgs = device.GetFileMesg("mesg_capabilities"), fields = device.GetFileMesg("field_capabilities");

            Assert.Equal(new[] { "type=FIT_FILE_ACTIVITY", "flags=FIT_FILE_FLAGS_READ | FIT_FILE_FLAGS_ERASE", "directory=\"Activity\"", "max_count=5", "max_size=FIT_UINT32_INVALID" }, Inits(files, 2));
            Assert.Equal(new[] { "file=FIT_FILE_SETTINGS", "mesg_num=FIT_MESG_NUM_DEVICE_SETTINGS", "count_type=FIT_MESG_COUNT_NUM_PER_FILE", "count=1" }, Inits(mesgs, 0));
            Assert.Equal(new[] { "file=FIT_FILE_ACTIVITY", "mesg_num=FIT_MESG_NUM_EVENT", "count_type=FIT_MESG_COUNT_MAX_PER_FILE", "count=500" }, Inits(mesgs, 2));
            Assert.Equal(new[] { "file=FIT_FILE_ACTIVITY", "mesg_num=FIT_MESG_NUM_RECORD", "field_num=FIT_RECORD_FIELD_NUM_HEART_RATE", "count=1" }, Inits(fields, 0));
            // A message_index field built on the record at index 1 takes that index, "1", as its
            // init.
            FileField messageIndex = new FileField(mesgs.FileMesgValues[1], new Field(mesgs.Mesg, new FitGen.Type(Fit.BASE_TYPE_UINT16)) { Name = "message_index" });
            Assert.Equal("1", messageIndex.Init);
        }

        [Fact]
        public void ByteAlignedFieldsAreOrderedBySizeAndPaddedToTheAlignment()
        {
            FitGen.File device = File("Sensor", "device");
            FileMesg fileId = device.FileMesgs[0];
            // Sizes 4 + 2 + 2 + 1 = 9 are sorted largest first, and a 3-byte pad brings the
            // message to 12, a multiple of Sensor's alignment of 4.
            Assert.Equal(new[] { "serial_number=4", "manufacturer=2", "product=2", "type=1", "pad=3" }, fileId.Mesg.Fields.Select(field => field.Name + "=" + field.Size));
            Assert.Equal(new[] { "serial_number=FIT_UINT32Z_INVALID", "manufacturer=FIT_MANUFACTURER_GARMIN", "product=FIT_UINT16_INVALID", "type=FIT_FILE_DEVICE", "pad={ FIT_BYTE_INVALID, FIT_BYTE_INVALID, FIT_BYTE_INVALID }" }, Inits(fileId, 0));
            // The 2-byte CRC pad here is the "CRC pad 2" counted in the size test.
            Assert.Equal(("{ 0, 0, 0 },", "{ 0, 0, 0 },", "", "{ 0, 0 },\n"), (fileId.DefPadInit, fileId.PrePadInit, device.PadMesgDefPadInit, device.CrcPadInit));
            // A message already aligned gets no pad
            Assert.Equal(new[] { "directory", "max_size", "max_count", "type", "flags" }, device.GetFileMesg("file_capabilities").Mesg.Fields.Select(field => field.Name));

            // Watch's file_id is not sorted by size: the 1-byte type comes first and no pad
            // follows.
            Assert.Equal(new[] { "type", "manufacturer", "product", "serial_number", "time_created" }, File("Watch", "device").FileMesgs[0].Mesg.Fields.Select(field => field.Name));
        }
    }
}
