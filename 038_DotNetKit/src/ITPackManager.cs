/*
 * Exposes a single query that returns the additional search paths as strings.
 */
using System.Collections.Generic;
using Trimble.Package.Manager;

namespace DotNetKit
{
    public interface ITPackManager
    {
        List<string> GetAdditionSearchPaths();
    }
}
