// The game and its stand-ins keep static state (tables, engine loop, network): tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
