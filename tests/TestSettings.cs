// The program keeps its services as static singletons, so the tests run one after another.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
