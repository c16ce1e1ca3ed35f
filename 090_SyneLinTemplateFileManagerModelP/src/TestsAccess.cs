// The template index (IndexTools) is internal: the service that creates it is in no part, so the
// tests (assembly Tests) reach it directly.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Tests")]
