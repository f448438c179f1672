using Xunit;

// The tests share one server port and WinForms' single message loop, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
