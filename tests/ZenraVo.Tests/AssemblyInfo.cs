// The program keeps its state in static classes (GlobalData, the plugins' Global): tests run one after another.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
