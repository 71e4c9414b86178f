// Windows Forms under Mono is not safe to drive from several test threads at once.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
