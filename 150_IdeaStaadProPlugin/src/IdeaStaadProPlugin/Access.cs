using System.Runtime.CompilerServices;

// The link's program IdeaStaadProPlugin (its start, Application, is compiled into its own exe)
// starts the internal client of this part.
[assembly: InternalsVisibleTo("IdeaStaadProPlugin")]
