// The tests share the database, the printer and the program's static state: they run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
