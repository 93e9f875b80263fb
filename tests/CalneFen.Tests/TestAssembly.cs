using Xunit;

// The app keeps its state in statics (Application.Current, settings in $HOME), so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
