using Xunit;

// The engine stand-in's state is static: tests that run frames share one collection, run one at a time,
// and start from EngineLoop.Reset().
[CollectionDefinition("engine", DisableParallelization = true)]
public class EngineCollection { }
