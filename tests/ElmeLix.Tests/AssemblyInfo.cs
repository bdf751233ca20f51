using Xunit;

// The library keeps its state in statics (DBHelper's column dictionaries, the OleGate, MySqlAdmin and
// NetClient singletons, Constant.DataSource), as the program does, and Mono's WinForms and libgdiplus are not
// safe on two test threads at once: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
