/*
 * Registers two resource files with profile tags, then checks which file names GetFiles returns
 * for several profile selectors and that adding a second file with an existing name throws.
 */
using FitGen;
using Xunit;

namespace FitGen.Tests
{
    public class FitProfileResourceTests
    {
        [Fact]
        public void GetFilesSelectsAllProfilesNamedProfilesAndCustom()
        {
            FitProfileResource resource = new FitProfileResource();
            resource.AddResourceFile(new FitProfileResourceFile("All.java", new string[] { "AllProfiles" }));
            resource.AddResourceFile(new FitProfileResourceFile("Internal.java", new string[] { "Dorleren", "Internal" }));

            // The AllProfiles file comes back for every selector here. 'Internal', its lower-case
            // form and 'Dorleren+Custom' also pick the file tagged with those names, while "" and
            // an unmatched name add nothing.
            Assert.Equal(new[] { "All.java" }, resource.GetFiles(""));
            Assert.Equal(new[] { "All.java" }, resource.GetFiles("HealthSDK"));
            Assert.Equal(new[] { "All.java", "Internal.java" }, resource.GetFiles("Internal"));
            Assert.Equal(new[] { "All.java", "Internal.java" }, resource.GetFiles("Dorleren+Custom"));
            Assert.Equal(new[] { "All.java", "Internal.java" }, resource.GetFiles("internal"));
            Assert.Throws<System.Exception>(() => resource.AddResourceFile(new FitProfileResourceFile("All.java", new string[] { "Internal" })));
        }
    }
}
