using Xunit;

// the tests share one ASP.NET host and its caches
[assembly: CollectionBehavior(DisableTestParallelization = true)]
