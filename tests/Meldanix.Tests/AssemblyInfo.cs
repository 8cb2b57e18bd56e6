using Xunit;

// The tests share the registry, the environment and the one WinForms thread of Mono.
[assembly: CollectionBehavior( DisableTestParallelization = true )]
