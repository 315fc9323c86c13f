/*
 * Lists the fixed files bundled for the JavaScript output, grouped as root, source, test and test
 * data files. Each method builds a new FitProfileResource on every call. Every entry is tagged
 * AllProfiles, so GetFiles on any of these resources returns the whole list, in the order added,
 * whatever profile name is given.
 */
namespace FitGen
{
    class FitProfileResourceJavaScript
    {
        /// <summary>
        /// Root-level package files. The names must differ, because AddResourceFile throws on a
        /// repeated name when this method runs.
        /// </summary>
        public static FitProfileResource RootFiles()
        {
            FitProfileResource profileResource = new FitProfileResource();

            profileResource.AddResourceFile(new FitProfileResourceFile("package.json", new string[] { "AllProfiles" }));
            profileResource.AddResourceFile(new FitProfileResourceFile("LICENSE.txt", new string[] { "AllProfiles" }));

            return profileResource;
        }

        /// <summary>
        /// Source files. Adding a library file here makes GetFiles return it for every profile, and
        /// reusing an existing name throws when the method is called instead of being ignored.
        /// </summary>
        public static FitProfileResource SrcFiles()
        {
            FitProfileResource profileResource = new FitProfileResource();

            profileResource.AddResourceFile(new FitProfileResourceFile("accumulator.js", new string[] { "AllProfiles" }));
            profileResource.AddResourceFile(new FitProfileResourceFile("bit-stream.js", new string[] { "AllProfiles" }));
            profileResource.AddResourceFile(new FitProfileResourceFile("crc-calculator.js", new string[] { "AllProfiles" }));
            profileResource.AddResourceFile(new FitProfileResourceFile("decoder.js", new string[] { "AllProfiles" }));
            profileResource.AddResourceFile(new FitProfileResourceFile("fit.js", new string[] { "AllProfiles" }));
            profileResource.AddResourceFile(new FitProfileResourceFile("index.js", new string[] { "AllProfiles" }));
            profileResource.AddResourceFile(new FitProfileResourceFile("profile.js", new string[] { "AllProfiles" }));
            profileResource.AddResourceFile(new FitProfileResourceFile("stream.js", new string[] { "AllProfiles" }));
            profileResource.AddResourceFile(new FitProfileResourceFile("utils.js", new string[] { "AllProfiles" }));
            profileResource.AddResourceFile(new FitProfileResourceFile("utils-hr-mesg.js", new string[] { "AllProfiles" }));
            profileResource.AddResourceFile(new FitProfileResourceFile("utils-memo-glob.js", new string[] { "AllProfiles" }));
            profileResource.AddResourceFile(new FitProfileResourceFile("utils-internal.js", new string[] { "AllProfiles" }));
            profileResource.AddResourceFile(new FitProfileResourceFile("encoder.js", new string[] { "AllProfiles" }));
            profileResource.AddResourceFile(new FitProfileResourceFile("output-stream.js", new string[] { "AllProfiles" }));
            profileResource.AddResourceFile(new FitProfileResourceFile("mesg-definition.js", new string[] { "AllProfiles" }));

            return profileResource;
        }

        /// <summary>
        /// Test files, held in their own resource apart from SrcFiles. Duplicate checks run only
        /// within one resource, so a name here may also appear in another method's list.
        /// </summary>
        public static FitProfileResource TestFiles()
        {
            FitProfileResource profileResource = new FitProfileResource();

            profileResource.AddResourceFile(new FitProfileResourceFile("accumulator.test.js", new string[] { "AllProfiles" }));
            profileResource.AddResourceFile(new FitProfileResourceFile("bit-stream.test.js", new string[] { "AllProfiles" }));
            profileResource.AddResourceFile(new FitProfileResourceFile("crc.test.js", new string[] { "AllProfiles" }));
            profileResource.AddResourceFile(new FitProfileResourceFile("decoder.test.js", new string[] { "AllProfiles" }));
            profileResource.AddResourceFile(new FitProfileResourceFile("stream.test.js", new string[] { "AllProfiles" }));
            profileResource.AddResourceFile(new FitProfileResourceFile("utils.test.js", new string[] { "AllProfiles" }));
            profileResource.AddResourceFile(new FitProfileResourceFile("utils-hr-mesg.test.js", new string[] { "AllProfiles" }));
            profileResource.AddResourceFile(new FitProfileResourceFile("utils-memo-glob.test.js", new string[] { "AllProfiles" }));
            profileResource.AddResourceFile(new FitProfileResourceFile("encoder.test.js", new string[] { "AllProfiles" }));
            profileResource.AddResourceFile(new FitProfileResourceFile("output-stream.test.js", new string[] { "AllProfiles" }));
            profileResource.AddResourceFile(new FitProfileResourceFile("encode-activity-recipe.test.js", new string[] { "AllProfiles" }));

            return profileResource;
        }

        /// <summary>
        /// Data files for the tests, built as a resource separate from TestFiles; both entries are
        /// returned together for any profile.
        /// </summary>
        public static FitProfileResource TestDataFiles()
        {
            FitProfileResource profileResource = new FitProfileResource();

            profileResource.AddResourceFile(new FitProfileResourceFile("test-data-expand-hr-mesgs.js", new string[] { "AllProfiles" }));
            profileResource.AddResourceFile(new FitProfileResourceFile("test-data.js", new string[] { "AllProfiles" }));

            return profileResource;
        }
    }
}
