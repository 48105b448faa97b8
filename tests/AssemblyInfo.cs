// The game keeps its state in statics: one test at a time.
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]
