using Xunit;

// One Lua state and one engine stand-in serve every test, and Lua is single-threaded.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
