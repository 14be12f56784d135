// The modules' event threads and NVRAM files are shared by the whole process: one test at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
