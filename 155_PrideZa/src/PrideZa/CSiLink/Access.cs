using System.Runtime.CompilerServices;

// The link's program IdeaETABSv1Plugin (its start, cPlugin, is compiled into its own exe) builds
// the link from the internal importers and model of this part.
[assembly: InternalsVisibleTo("IdeaETABSv1Plugin")]
