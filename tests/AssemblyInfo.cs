using Xunit;

// The programs under test read their working directory and environment, which are the process's.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
