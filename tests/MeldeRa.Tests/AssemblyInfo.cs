using Xunit;

// The settings under test live in the app domain and in one application-data folder.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
