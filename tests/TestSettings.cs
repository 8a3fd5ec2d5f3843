using Xunit;

// WinForms controls under Mono are created on several test threads otherwise.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
