using Xunit;

// the engine stand-in is one global state: tests run one at a time
[assembly: CollectionBehavior(DisableTestParallelization = true)]
