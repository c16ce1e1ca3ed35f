/*
 * Records which native items an import selected, one integer index set per kind of entity:
 * materials, cross-sections, members, trusses, ribs, domains, nodes and node connections. The
 * getters hand out the live sets, so callers fill the selection by adding indices directly. The
 * Import*Available checks then answer, for one index, whether that item takes part. When the all
 * flag is true, every check returns true. Materials and domains each have a second Tmp set, and an
 * index found in either set counts as selected.
 */
using GALVENO.Common;
using GALVENO.Geometry3D;
using SyneLin.OpenModel;
using SyneLin.OpenModel.ApplicationData;
using SyneLin.OpenModel.Connection;
using SyneLin.OpenModel.CrossSection;
using SyneLin.OpenModel.Geometry2D;
using SyneLin.OpenModel.Geometry3D;
using SyneLin.OpenModel.LoadEffect;
using SyneLin.OpenModel.Model;
using SyneLin.OpenModel.Result;
using PrideZa.Plugin;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System;

namespace ElroLiaToIOMLib
{
    public class ImportSelectionItems
    {
        /// <summary>
        /// Starts false, so the checks depend on the index sets.
        /// </summary>
        private bool all = false;
        private HashSet<int> materialIndex = new HashSet<int>();
        /// <summary>
        /// Second material set that ImportMaterialAvailable checks as well as MaterialIndex.
        /// </summary>
        private HashSet<int> materialIndexTmp = new HashSet<int>();
        private HashSet<int> cssIndex = new HashSet<int>();
        private HashSet<int> memberIndex = new HashSet<int>();
        private HashSet<int> trussIndex = new HashSet<int>();
        private HashSet<int> ribIndex = new HashSet<int>();
        private HashSet<int> domainIndex = new HashSet<int>();
        /// <summary>
        /// Second domain set that ImportDomainAvailable checks as well as DomainIndex.
        /// </summary>
        private HashSet<int> domainIndexTmp = new HashSet<int>();
        private HashSet<int> nodeIndex = new HashSet<int>();
        private HashSet<int> nodeConnectionIndex = new HashSet<int>();

        /// <summary>
        /// Returns the live set rather than a copy, so adding to it changes what the checks report.
        /// </summary>
        public HashSet<int> MaterialIndex
        {
            get
            {
                return materialIndex;
            }
        }
        public HashSet<int> MaterialIndexTmp
        {
            get
            {
                return materialIndexTmp;
            }
        }
        public HashSet<int> CssIndex
        {
            get
            {
                return cssIndex;
            }
        }
        public HashSet<int> MemberIndex
        {
            get
            {
                return memberIndex;
            }
        }
        public HashSet<int> TrussIndex
        {
            get
            {
                return trussIndex;
            }
        }
        public HashSet<int> RibIndex
        {
            get
            {
                return ribIndex;
            }
        }
        public HashSet<int> DomainIndex
        {
            get
            {
                return domainIndex;
            }
        }

        public HashSet<int> DomainIndexTmp
        {
            get
            {
                return domainIndexTmp;
            }
        }

        public HashSet<int> NodeIndex
        {
            get
            {
                return nodeIndex;
            }
        }
        public HashSet<int> NodeConnectionIndex
        {
            get
            {
                return nodeConnectionIndex;
            }
        }

        /// <summary>
        /// The bool goes back as a single byte (UnmanagedType.U1) for callers across the interop
        /// boundary.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool ImportMaterialAvailable(int index)
        {
            // Example: index 7 present only in materialIndexTmp gives true; index 7 in neither set
            // gives false.
            if (!all && !materialIndex.Contains(index) && !all && !materialIndexTmp.Contains(index))
            {
                return false;
            }
            return true;
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public bool ImportCssAvailable(int index)
        {
            // With all false, the answer is plain membership in cssIndex; an empty set rejects
            // every index.
            if (!all && !cssIndex.Contains(index))
            {
                return false;
            }
            return true;
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public bool ImportMemberAvailable(int index)
        {
            if (!all && !memberIndex.Contains(index))
            {
                return false;
            }
            return true;
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public bool ImportTrussAvailable(int index)
        {
            if (!all && !trussIndex.Contains(index))
            {
                return false;
            }
            return true;
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public bool ImportNodeAvailable(int index)
        {
            if (!all && !nodeIndex.Contains(index))
            {
                return false;
            }
            return true;
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public bool ImportNodeConnectionAvailable(int index)
        {
            if (!all && !nodeConnectionIndex.Contains(index))
            {
                return false;
            }
            return true;
        }


        [return: MarshalAs(UnmanagedType.U1)]
        public bool ImportDomainAvailable(int index)
        {
            // Same two-set rule as materials: membership in domainIndex or domainIndexTmp is
            // enough.
            if (!all && !domainIndex.Contains(index) && !all && !domainIndexTmp.Contains(index))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// General form of the single-set checks: all short-circuits to true, otherwise the answer
        /// is membership in the given table.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        private bool ImportAvailable(HashSet<int> table, int index)
        {
            if (!all)
            {
                return table.Contains(index);
            }
            return true;
        }

    }
}
