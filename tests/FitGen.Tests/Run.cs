/*
 * Helpers that run FitGen's Program.Main inside the test process. They find example sheets in an
 * examples folder next to the test assembly, make a fresh output folder per run, run the example
 * with fixed options, and capture what Main writes to standard error.
 */
using System;
using System.IO;
using System.Linq;

namespace FitGen.Tests
{
    // Runs FitGen's command line in this process, on the example profile where asked.
    internal static class Run
    {
        public static readonly string Examples = Path.Combine(AppContext.BaseDirectory, "examples");

        public static string Example(string file)
        {
            return Path.Combine(Examples, file);
        }

        public static string NewFolder()
        {
            // A new GUID per call keeps each run's output apart from the others.
            string folder = Path.Combine(Path.GetTempPath(), "fitgen tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        // Runs FitGen on the example (with its BASE config) and returns the output folder
        public static string OnExample(params string[] args)
        {
            string folder = NewFolder();
            // The order is fixed version, output folder and BASE config, then the caller's
            // options, then the two sheets last.
            string[] all = new[] { "-version", "21.188", "-out", folder, "-base", Example("BaseConfig.csv") }
                .Concat(args).Concat(new[] { Example("Types.csv"), Example("Messages.csv") }).ToArray();
            string error;
            // A non-zero exit throws with the captured error text.
            Assert(FitGen(out error, all) == 0, error);
            return folder;
        }

        public static int FitGen(out string error, params string[] args)
        {
            TextWriter stderr = Console.Error;
            StringWriter writer = new StringWriter();
            Console.SetError(writer);
            try
            {
                // Standard error is restored and captured in finally, so error is set even if Main
                // throws, and later code writes to the real stream again.
                return Program.Main(args);
            }
            finally
            {
                Console.SetError(stderr);
                error = writer.ToString();
            }
        }

        private static void Assert(bool condition, string message)
        {
            if (!condition)
                throw new Exception("FitGen failed: " + message);
        }
    }
}
