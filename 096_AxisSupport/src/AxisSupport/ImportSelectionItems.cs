/*
 * Decides which indexed items an import includes. While All is true, as it is after construction,
 * every query returns true; once All is false, an index qualifies only if it is in the set for its
 * kind. Material and domain queries also accept indices from their Tmp sets. The sets have getters
 * only, so callers fill them in place.
 */
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using System;
using System.Runtime.InteropServices;

namespace AxisSupport {
  public class ImportSelectionItems {
    bool all;

    HashSet<int> materialIndex;
    HashSet<int> materialIndexTmp;
    HashSet<int> cssIndex;
    HashSet<int> memberIndex;
    HashSet<int> trussIndex;
    HashSet<int> ribIndex;
    HashSet<int> domainIndex;
    HashSet<int> domainIndexTmp;
    HashSet<int> nodeIndex;
    HashSet<int> nodeConnectionIndex;

    public ImportSelectionItems() {
      all = true;
      materialIndex = new HashSet<int>();
      materialIndexTmp = new HashSet<int>();
      cssIndex = new HashSet<int>();
      memberIndex = new HashSet<int>();
      trussIndex = new HashSet<int>();
      ribIndex = new HashSet<int>();
      domainIndex = new HashSet<int>();
      domainIndexTmp = new HashSet<int>();
      nodeIndex = new HashSet<int>();
      nodeConnectionIndex = new HashSet<int>();
    }

    public bool All {
      // U1 marshals the bool as a single byte across interop.
      [return: MarshalAs(UnmanagedType.U1)]
      get { return all; }
      [param: MarshalAs(UnmanagedType.U1)]
      set { all = value; }
    }
    public HashSet<int> MaterialIndex { get { return materialIndex; } }
    public HashSet<int> MaterialIndexTmp { get { return materialIndexTmp; } }
    public HashSet<int> CssIndex { get { return cssIndex; } }
    public HashSet<int> MemberIndex { get { return memberIndex; } }
    public HashSet<int> TrussIndex { get { return trussIndex; } }
    public HashSet<int> RibIndex { get { return ribIndex; } }
    public HashSet<int> DomainIndex { get { return domainIndex; } }
    public HashSet<int> DomainIndexTmp { get { return domainIndexTmp; } }
    public HashSet<int> NodeIndex { get { return nodeIndex; } }
    public HashSet<int> NodeConnectionIndex { get { return nodeConnectionIndex; } }

    /// <summary>
    /// For example, with All false, index 5 present only in MaterialIndexTmp returns true, and an
    /// index absent from both sets returns false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public bool ImportMaterialAvailable(int index) => (all || materialIndex.Contains(index)) || (all || materialIndexTmp.Contains(index)) ? true : false;

    [return: MarshalAs(UnmanagedType.U1)]
    public bool ImportCssAvailable(int index) => all || cssIndex.Contains(index);

    [return: MarshalAs(UnmanagedType.U1)]
    public bool ImportMemberAvailable(int index) => all || memberIndex.Contains(index);

    [return: MarshalAs(UnmanagedType.U1)]
    public bool ImportTrussAvailable(int index) => all || trussIndex.Contains(index);

    [return: MarshalAs(UnmanagedType.U1)]
    public bool ImportNodeAvailable(int index) => all || nodeIndex.Contains(index);

    [return: MarshalAs(UnmanagedType.U1)]
    public bool ImportNodeConnectionAvailable(int index) => all || nodeConnectionIndex.Contains(index);

    /// <summary>
    /// Follows the same rule as materials, using DomainIndex and DomainIndexTmp.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public bool ImportDomainAvailable(int index) => (all || domainIndex.Contains(index)) || (all || domainIndexTmp.Contains(index)) ? true : false;

    /// <summary>
    /// General form of the single-set queries: it returns on All before touching the set.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    private bool ImportAvailable(HashSet<int> table, int index) {
      if (all) {
        return true;
      } else {
        bool item = table.Contains(index);
        GC.KeepAlive(this);
        return item;
      }
    }
  }
}
