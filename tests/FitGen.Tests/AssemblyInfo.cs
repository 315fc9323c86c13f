using Xunit;

// FitGen keeps its state in statics (Program.Config, Program.Profile, the all-files messages of File).
[assembly: CollectionBehavior(DisableTestParallelization = true)]
