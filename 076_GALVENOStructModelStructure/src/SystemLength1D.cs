/*
 * Groups consecutive parts of one or more members into one system length for buckling checks. It
 * holds the members, the parts with their coefficients, the nodes between them and the input type
 * chosen for each buckling case. A stored version number drives upgrades: OnStore stamps the
 * latest version, and OnLoad upgrades older data in place. The upgrade first splits
 * lateral-torsional values into upper-side and bottom-side values, then repairs node ids from
 * member geometry. Each changed node or part is marked modified so the upgrade is kept on the next
 * store.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using GALVENO.DataModel;
using GALVENO.StructModel;
using SyneLin.BriviDex;


namespace GALVENO.StructModel.Structure
{
    /// <summary>
    /// Member with fixed cross section from begining to end.
    /// One entire beam is divided into part, where each part is one SystemLength.
    /// System length has a fixed cross-section profile from the start to the end.
    /// </summary>
    [BriviDexIgnoreClass]
    public class SystemLength1D : ElementBase, ISystemLength1D
    {
        /// <summary>
        /// Format versions of stored data; OnLoad compares only against ver1 and ver2, and
        /// lastVersion is the value written on store.
        /// </summary>
        private enum Version : int
        {
            ver0 = 0,
            ver1 = 1,
            ver2 = 2,
            lastVersion = 3
        };
        List<MemberInSystemLength> membersInSysLength = new List<MemberInSystemLength>();
        List<ISystemLengthPart> parts = new List<ISystemLengthPart>();
        List<INodeOnSystemLength> nodes = new List<INodeOnSystemLength>();
        TypeOfInputBuckling typeOfInputBucklingMcrUpperSide, typeOfInputBucklingMcrBottomSide;
        TypeOfInputBuckling typeOfInputBucklingZZUpperSide, typeOfInputBucklingZZBottomSide;
        bool useTheSameBucklingSystemForZZandYZasLTB;
        /// <summary>
        /// New objects start at lastVersion, so OnLoad runs no upgrade for them; loaded objects
        /// carry whatever version was stored.
        /// </summary>
        int version = (int)Version.lastVersion;
        
        /// <summary>
        /// Options for buckling calculation
        /// </summary>
        public TypeOfInputBuckling TypeOfInputBucklingYY { get; set; }
        public TypeOfInputBuckling TypeOfInputBucklingZZ { get; set; }
        public TypeOfInputBuckling TypeOfInputBucklingMcr { get; set; }
        public TypeOfInputBuckling TypeOfInputBucklingMcrUpperSide 
        { 
            get 
            { 
                return typeOfInputBucklingMcrUpperSide; 
            }
            set
            {
                typeOfInputBucklingMcrUpperSide = value;
            }
        }

        public TypeOfInputBuckling TypeOfInputBucklingMcrBottomSide
        {
            get
            {
                return typeOfInputBucklingMcrBottomSide;
            }
            set
            {
                typeOfInputBucklingMcrBottomSide = value;
            }
        }
        public TypeOfInputBuckling TypeOfInputBucklingZZUpperSide
        {
            get
            {
                return typeOfInputBucklingZZUpperSide;
            }
            set
            {
                typeOfInputBucklingZZUpperSide = value;
            }
        }

        public TypeOfInputBuckling TypeOfInputBucklingZZBottomSide
        {
            get
            {
                return typeOfInputBucklingZZBottomSide;
            }
            set
            {
                typeOfInputBucklingZZBottomSide = value;
            }
        }

        public TypeOfInputBuckling TypeOfInputBucklingYZ { get; set; }       
        public bool UseTheSameBucklingSystemForZZandYZasLTB
        {
            get
            {
                return useTheSameBucklingSystemForZZandYZasLTB;
            }
            set
            {
                useTheSameBucklingSystemForZZandYZasLTB = value;
            }
        }
        public SystemLength1D()
        {
            // Every input type starts at LoadMax except YZ, which starts at LoadMin; the version-1
            // upgrade instead sets the ZZ side types to LoadMin.
            TypeOfInputBucklingMcr = TypeOfInputBuckling.LoadMax;
            TypeOfInputBucklingMcrUpperSide = TypeOfInputBuckling.LoadMax;
            TypeOfInputBucklingMcrBottomSide = TypeOfInputBuckling.LoadMax;
            TypeOfInputBucklingZZUpperSide = TypeOfInputBuckling.LoadMax;
            TypeOfInputBucklingZZBottomSide = TypeOfInputBuckling.LoadMax;
            TypeOfInputBucklingYY = TypeOfInputBuckling.LoadMax;
            TypeOfInputBucklingZZ = TypeOfInputBuckling.LoadMax;
            TypeOfInputBucklingYZ = TypeOfInputBuckling.LoadMin;
        }

        /// <summary>
        /// All members in the system length.
        /// </summary>
        public IList<MemberInSystemLength> Members
        {
            get
            {
                return this.membersInSysLength;
            }
        }

        public IList<IMember1D> Members1D
        {
            get
            {
                // Builds a new list on each call with each entry's Member in order, null members
                // included, so changes to the result do not affect Members.
                IList<IMember1D> res = new List<IMember1D>();
                foreach (MemberInSystemLength member in membersInSysLength)
                {
                    res.Add(member.Member);
                }
                return res;
            }
        }

        /// <summary>
        /// All parts.
        /// </summary>
        public IList<ISystemLengthPart> Parts
        {
            get
            {
                return parts;
            }
        }

        /// <summary>
        /// All nodes.
        /// </summary>
        public IList<INodeOnSystemLength> Nodes
        {
            get
            {
                return nodes;
            }
        }

        public override void OnStore()
        {
            // Stamps the current version before storing, so loading this data later skips every
            // upgrade.
            version = (int)Version.lastVersion;
        }

        public override void OnLoad()
        {
            // The base load runs first; both upgrade blocks read the loaded nodes and parts lists.
            base.OnLoad();

            // Data older than ver1 had one lateral-torsional restraint and one coefficient set.
            // Each value is copied into both the upper-side and the bottom-side value, so both
            // sides start equal. Data older than ver1 also passes through the ver2 block below.
            if (version < (int)Version.ver1)
            {
                TypeOfInputBucklingMcrUpperSide = TypeOfInputBucklingMcr;
                TypeOfInputBucklingMcrBottomSide = TypeOfInputBucklingMcr;
                TypeOfInputBucklingZZUpperSide = TypeOfInputBuckling.LoadMin;
                TypeOfInputBucklingZZBottomSide = TypeOfInputBuckling.LoadMin;
                UseTheSameBucklingSystemForZZandYZasLTB = false;

                // The loops cast each node to NodeOnSystemLength and each part to
                // SystemLengthPart, so another implementation in these lists throws
                // InvalidCastException.
                foreach (NodeOnSystemLength node in nodes)
                {
                    node.Restraining.LtbBottomSide = node.Restraining.Ltb;
                    node.Restraining.LtbUpperSide = node.Restraining.Ltb;
                    node.Modify();
                }

                foreach (SystemLengthPart part in parts)
                {
                    part.BucklingCoefficients.Act_L0LTBBottomSide = part.BucklingCoefficients.act_L0LTB;
                    part.BucklingCoefficients.Act_L0LTBUpperSide = part.BucklingCoefficients.act_L0LTB;
                    part.BucklingCoefficients.KwBottomSide = part.BucklingCoefficients.Kw;
                    part.BucklingCoefficients.KwUpperSide = part.BucklingCoefficients.Kw;
                    part.BucklingCoefficients.KzzBottomSide = part.BucklingCoefficients.Kz_ltb;
                    part.BucklingCoefficients.KzzUpperSide = part.BucklingCoefficients.Kz_ltb;
                    part.BucklingCoefficients.McrBottomSide = part.BucklingCoefficients.Mcr;
                    part.BucklingCoefficients.McrUpperSide = part.BucklingCoefficients.Mcr;
                    part.Modify();
                }
            }

            // Data older than ver2 may hold 0 or a stale IdNode on part nodes. Parts are walked in
            // order, and position counts parts within the current member, serving as the index
            // into that member's Elements1D. For example, parts of members 5, 5, 7 get positions
            // 0, 1, 0, so the third part takes its node ids from element 0 of member 7.
            if (version < (int)Version.ver2)
            {
                // Starts at -1 when parts is empty or the first part has no member.
                int memberId = parts.Count > 0 && parts[0].Member != null ? parts[0].Member.Id : -1;
                int position = -1; // incremented at the beginning of the cycle so it begins by 0
                for (int index = 0; index < parts.Count; ++index)
                {
                    position++;
                    ISystemLengthPart part = parts[index];
                    // A part without a member keeps the current member id.
                    if (part.Member != null && memberId != part.Member.Id)
                    {
                        memberId = part.Member.Id;
                        // every new member starts the position count again
                        position = 0;
                    }
                    // this is the part that fixes old system lengths. IdNode was set to 0 for both nodes
                    if (part.Member != null)
                    {
                        // The begin node id is taken from the start point of the matching
                        // element's line segment. Both the node and the part are marked modified
                        // so the repaired id is stored.
                        if (part.BeginNode.IdNode == 0 || (part.Member.Elements1D[position].LineSegment.StartPoint as IModelItem).Id != part.BeginNode.IdNode)
                        {
                            ((NodeOnSystemLength)part.BeginNode).IdNode = (part.Member.Elements1D[position].LineSegment.StartPoint as IModelItem).Id;
                            ((NodeOnSystemLength)part.BeginNode).Modify();
                            ((SystemLengthPart)part).Modify();
                        }
                        // Same repair for the end node, using the end point of the same element.
                        if (part.EndNode.IdNode == 0 || (part.Member.Elements1D[position].LineSegment.EndPoint as IModelItem).Id != part.EndNode.IdNode)
                        {
                            ((NodeOnSystemLength)part.EndNode).IdNode = (part.Member.Elements1D[position].LineSegment.EndPoint as IModelItem).Id;
                            ((NodeOnSystemLength)part.EndNode).Modify();
                            ((SystemLengthPart)part).Modify();
                        }
                    }
                }
            }
        }
    }
}
