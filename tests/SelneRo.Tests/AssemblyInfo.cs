// Gloabal's catalogues and the test servers are shared state: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
