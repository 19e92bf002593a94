// The test classes run one after another: Mono's libgdiplus lays out text through pango, which is not
// thread-safe, and windows built by two classes at once crash the runner.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
