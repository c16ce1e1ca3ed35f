/*
 * Groups a list of undo vectors under a name and a client type.
 */
using System.Collections.Generic;

namespace SyneLin.Common
{
  internal class UrBox
  {
    internal List<IUrVector> Vectors;

    internal string Name { get; set; }

    internal UrClientType TypeClient { get; set; }
  }
}
