// WinForms tests crash Mono's libgdiplus when they run in parallel.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
