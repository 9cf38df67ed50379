using Xunit;

// The tests share one registry, one application data folder and one X display: run them one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
