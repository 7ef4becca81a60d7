using Xunit;

// The game keeps its state in statics (GameEntry, the reference pool, the engine loop), so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
