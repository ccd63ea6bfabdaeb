// Windows Forms tests share one display, one Mono Windows Forms driver and the settings file
// beside the exe, so the test classes run one after another.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
