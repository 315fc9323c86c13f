/*
 * Runs FitGen on the example sheets for one language at a time through Run.OnExample, then
 * compares the written files with the files the language's resource lists name. Each run also
 * checks that the rendered profile contains expected text and, where a command is given, that the
 * language's own tool accepts it. The Java test also checks that the compiled classes and a
 * manifest were packed into fit.jar.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using FitGen;
using Xunit;

namespace FitGen.Tests
{
    public class BundleTests
    {
        // The files the language's resource lists name for the profile, as <list folder>/<file>
        private static string[] Listed(System.Type resources, string profile)
        {
            // Uses the same folder rule as WriteBundle, so the names match the relative paths
            // Written returns. Sorting makes Assert.Equal ignore the order in which the lists are
            // declared.
            return resources.GetMethods(BindingFlags.Public | BindingFlags.Static)
                .Where(method => method.ReturnType == typeof(FitProfileResource))
                .SelectMany(method => ((FitProfileResource)method.Invoke(null, null)).GetFiles(profile)
                    .Select(file => (method.Name == "RootFiles" || method.Name == "PackageFiles" ? "" : method.Name.Replace("Files", "") + "/") + file))
                .OrderBy(file => file).ToArray();
        }

        private static string[] Written(string folder)
        {
            // Paths use forward slashes on every platform. The classes folder and fit.jar are left
            // out because BuildJava creates them outside the resource lists.
            return Directory.GetFiles(folder, "*", SearchOption.AllDirectories)
                .Select(file => Path.GetRelativePath(folder, file).Replace('\\', '/'))
                .Where(file => !file.StartsWith("classes/") && file != "fit.jar")
                .OrderBy(file => file).ToArray();
        }

        /// <summary>
        /// Objective-C++ and Swift have no check command, so only their rendered text is checked.
        /// </summary>
        [Theory]
        [InlineData("cpp", typeof(FitProfileResourcesCpp), "Fit/fit_profile.hpp", "FIT_FLOAT32 speed;", "{ 5, \"distance\", \"uint32\", \"FLOAT32\", 100, 0, \"m\", -1, true,", "g++ -std=c++17 -fsyntax-only -Wall -Werror -x c++ Fit/fit_profile.hpp")]
        [InlineData("objcpp", typeof(FitProfileResourcesObjcpp), "ObjcHeader/FITMessage.h", "FITFloat32 *speed;", "@property(nonatomic, nullable) FITEvent *event;", null)]
        [InlineData("cs", typeof(FitProfileResourcesCSharp), "Fit/Profile.cs", "public Single @speed;", "Maps = new long[][] { new long[] { 0, 43 }, new long[] { 0, 42 } }", "dotnet build -nologo -v q")]
        [InlineData("swift", typeof(FitProfileResourcesSwift), "Profile/Profile.swift", "public var `speed`: Float64?", "public func getEvent() -> Event?", null)]
        [InlineData("js", typeof(FitProfileResourceJavaScript), "Src/profile.js", "num: 6, name: \"speed\", type: \"uint16\", baseType: \"uint16\", scale: 1000,", "export default Profile;", "node --input-type=module -e \"import p from './Src/profile.js'; if (p.messages[20].fields[6].scale !== 1000) process.exit(1);\"")]
        [InlineData("py", typeof(FitProfileResourcePython), "Src/profile.py", "'num': 6, 'name': 'speed', 'type': 'uint16', 'base_type': 'uint16', 'scale': 1000,", "'is_accumulated': True,", "python3 -c \"import runpy; assert runpy.run_path('Src/profile.py')['Profile']['messages'][20]['fields'][6]['scale'] == 1000\"")]
        public void EachLanguageWritesItsListedFilesAndRendersTheProfile(string language, System.Type resources, string profileFile, string scaledField, string detail, string check)
        {
            // The run uses HealthSDK+Custom while the expected list uses HealthSDK, so the test
            // passes only when both names list the same files.
            string folder = Path.Combine(Run.OnExample("-lang", language, "-profile", "HealthSDK+Custom"), language);

            Assert.Equal(Listed(resources, "HealthSDK"), Written(folder));
            string profile = System.IO.File.ReadAllText(Path.Combine(folder, profileFile));
            Assert.Contains("21.188", profile);
            Assert.Contains(scaledField, profile);
            Assert.Contains(detail, profile);
            Assert.DoesNotContain("<%", profile);
            if (check != null)
            {
                // The language's own tool reads the rendered profile
                string[] command = check.Split(' ', 2);
                Process process = Process.Start(new ProcessStartInfo(command[0], command[1]) { WorkingDirectory = folder, RedirectStandardOutput = true, RedirectStandardError = true });
                // Both streams are read to the end before waiting, and their text becomes the
                // failure message when the exit code is not 0.
                string output = process.StandardOutput.ReadToEnd() + process.StandardError.ReadToEnd();
                process.WaitForExit();
                Assert.True(process.ExitCode == 0, output);
            }
        }

        [Fact]
        public void JavaBundleIsCompiledAndPackedIntoFitJar()
        {
            string folder = Path.Combine(Run.OnExample("-lang", "java", "-profile", "Internal"), "java");

            Assert.Equal(Listed(typeof(FitProfileResourcesJava), "Internal"), Written(folder));
            // AccumField.java is listed for the Internal profile, and must be among the written
            // files.
            Assert.Contains("Fit/AccumField.java", Written(folder));
            string profile = System.IO.File.ReadAllText(Path.Combine(folder, "Fit", "Profile.java"));
            Assert.Contains("package com.garmin.fit;", profile);
            Assert.Contains("public Float speed;", profile);
            Assert.Contains("public MesgCount countType;", profile);

            // "jar tf" lists the archive entries, which prove that the classes were compiled and
            // packed, not only written as sources.
            Process jar = Process.Start(new ProcessStartInfo("jar", "tf \"" + Path.Combine(folder, "fit.jar") + "\"") { RedirectStandardOutput = true });
            string entries = jar.StandardOutput.ReadToEnd();
            jar.WaitForExit();
            Assert.Contains("com/garmin/fit/Profile.class", entries);
            Assert.Contains("com/garmin/fit/Profile$RecordMesg.class", entries);
            Assert.Contains("META-INF/MANIFEST.MF", entries);
        }
    }
}
