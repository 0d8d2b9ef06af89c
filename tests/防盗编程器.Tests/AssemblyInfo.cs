using Xunit;

// The forms share MainForm's static state and the files beside the tests: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
