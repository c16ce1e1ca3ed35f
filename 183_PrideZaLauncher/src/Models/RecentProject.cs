/*
 * Record pairing a project location with its type through init-only properties; the explicit
 * Deconstruct allows positional unpacking as a positional record would.
 */
namespace PrideZa.Launcher.Models
{
    public record RecentProject
    {
        public RecentProject(Uri Path, ProjectType Type)
        {
            this.Path = Path;
            this.Type = Type;
        }

        public Uri Path { get; init; }

        public ProjectType Type { get; init; }

        public void Deconstruct(out Uri Path, out ProjectType Type)
        {
            Path = this.Path;
            Type = this.Type;
        }
    }
}
