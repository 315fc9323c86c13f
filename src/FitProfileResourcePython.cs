/*
 * Lists the fixed files bundled for the Python output as root, source and test groups, each built
 * into a new FitProfileResource on every call. Every entry except one test file is tagged
 * AllProfiles. That file is limited to three listed profiles, so the test list GetFiles returns
 * depends on the profile.
 */
namespace FitGen
{
    class FitProfileResourcePython
    {
        /// <summary>
        /// Root-level files, returned for every profile in the order added.
        /// </summary>
        public static FitProfileResource RootFiles()
        {
            FitProfileResource profileResource = new FitProfileResource();

            profileResource.AddResourceFile(new FitProfileResourceFile("LICENSE.txt", new string[] { "AllProfiles" }));
            profileResource.AddResourceFile(new FitProfileResourceFile("pyproject.toml", new string[] { "AllProfiles" }));

            return profileResource;
        }

        /// <summary>
        /// Source files, all tagged AllProfiles. A repeated name would make AddResourceFile throw
        /// when this method runs.
        /// </summary>
        public static FitProfileResource SrcFiles()
        {
            FitProfileResource profileResource = new FitProfileResource();

            profileResource.AddResourceFile(new FitProfileResourceFile("profile.py", new string[] { "AllProfiles" }));
            profileResource.AddResourceFile(new FitProfileResourceFile("__init__.py", new string[] { "AllProfiles" }));
            profileResource.AddResourceFile(new FitProfileResourceFile("accumulator.py", new string[] { "AllProfiles" }));
            profileResource.AddResourceFile(new FitProfileResourceFile("bitstream.py", new string[] { "AllProfiles" }));
            profileResource.AddResourceFile(new FitProfileResourceFile("crc_calculator.py", new string[] { "AllProfiles" }));
            profileResource.AddResourceFile(new FitProfileResourceFile("decoder.py", new string[] { "AllProfiles" }));
            profileResource.AddResourceFile(new FitProfileResourceFile("fit.py", new string[] { "AllProfiles" }));
            profileResource.AddResourceFile(new FitProfileResourceFile("stream.py", new string[] { "AllProfiles" }));
            profileResource.AddResourceFile(new FitProfileResourceFile("util.py", new string[] { "AllProfiles" }));
            profileResource.AddResourceFile(new FitProfileResourceFile("hr_mesg_utils.py", new string[] { "AllProfiles" }));

            return profileResource;
        }

        /// <summary>
        /// Test files and their data modules; every entry but one goes to all profiles.
        /// </summary>
        public static FitProfileResource TestFiles()
        {
            FitProfileResource profileResource = new FitProfileResource();

            profileResource.AddResourceFile(new FitProfileResourceFile("data.py", new string[] { "AllProfiles" }));
            profileResource.AddResourceFile(new FitProfileResourceFile("test_accumulator.py", new string[] { "AllProfiles" }));
            profileResource.AddResourceFile(new FitProfileResourceFile("test_bitstream.py", new string[] { "AllProfiles" }));
            profileResource.AddResourceFile(new FitProfileResourceFile("test_crc_calculator.py", new string[] { "AllProfiles" }));
            profileResource.AddResourceFile(new FitProfileResourceFile("test_decoder.py", new string[] { "AllProfiles" }));
            // Returned only for the three listed profiles, including when their names end in
            // "+Custom", since GetFiles strips that suffix and compares lowercased names. Other
            // profiles get the test list without this file.
            profileResource.AddResourceFile(new FitProfileResourceFile("test_errors.py", new string[] { "Dorleren", "Internal", "HealthSDK" }));
            profileResource.AddResourceFile(new FitProfileResourceFile("test_stream.py", new string[] { "AllProfiles" }));
            profileResource.AddResourceFile(new FitProfileResourceFile("test_util.py", new string[] { "AllProfiles" }));
            profileResource.AddResourceFile(new FitProfileResourceFile("test_hr_mesg_utils.py", new string[] { "AllProfiles" }));
            profileResource.AddResourceFile(new FitProfileResourceFile("data_expand_hr_mesgs.py", new string[] { "AllProfiles" }));

            return profileResource;
        }
    }
}
