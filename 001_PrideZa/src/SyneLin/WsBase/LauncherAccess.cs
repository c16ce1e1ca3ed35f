// The launcher (183, assembly PrideZa.Launcher) reads the licence through this part's internal
// CheckModules and StringEncoder, which it was built with.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("PrideZa.Launcher")]
