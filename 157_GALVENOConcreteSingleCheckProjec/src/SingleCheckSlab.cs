/*
 * Holds one concrete slab for checking, with its loads kept in an InputLoadsSlab that is
 * serialized as the Loads element and exposed as ILoadsInPointOnMember2D via LoadsInSlab and
 * GetLoadsObject. CopyLoadsToObject writes this slab's 2D member forces and check directions into
 * another InputLoadsSlab. Matching is by combination type and load type.
 */
using System;
using System.Linq;
using GALVENO.Analysis;
using GALVENO.Common;
using GALVENO.ConcreteSetup.MemberSettings;
using GALVENO.Geometry2D;

namespace GALVENO.Concrete.SingleCheckProject
{
    /// <summary>
    /// Single slab for check
    /// </summary>
    public class SingleCheckSlab : SingleCheckSectionBase
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public SingleCheckSlab() : base()
        {
            // LoadsInSlab reads through LoadingInSlab, so this must be set before that property is
            // used.
            LoadingInSlab = InputLoadsSlab.CreateSimpleLoadingInPointMember2D();

            PresentationSetting = new GALVENO.Concrete.SingleCheckProject.Protocol.CheckResultChapterSetting();
            ReportSetting = new GALVENO.Concrete.SingleCheckProject.Protocol.SectionReportSetting();

            // This is 28 days in seconds, which is 2,419,200.
            Time = 28 * 24 * 60 * 60;
        }

        /// <summary>
        /// Loadings in slab
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public ILoadsInPointOnMember2D LoadsInSlab
        {
            get
            {
                return LoadingInSlab.LoadsInPointOnMember2D;
            }
 
        }

        /// <summary>
        /// Serialization Loadsing in Slab
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "Loads")]
        public InputLoadsSlab LoadingInSlab { get; set; }

        /// <summary>
        /// Get set of loads V2
        /// </summary>
        public override object GetLoadsObject()
        {
            return LoadsInSlab;
        }

        /// <summary>
        /// Only loads whose impulse is an InternalForceMember2D are copied, and only into an
        /// existing load in copyLoads with equal CombiType and LoadType. The first such load wins.
        /// Unmatched loads are dropped silently.
        /// </summary>
        public void CopyLoadsToObject(InputLoadsSlab copyLoads)
        {
            foreach (InputLoadSlab load in LoadingInSlab.Loads)
            {
                if (load.LoadImpulse is InternalForceMember2D)
                {
                    if (load.CombiType == CombinationType.EnvelopeSLS)
                    {
                        // This overwrites this slab's own combination type before matching, so
                        // afterwards the source no longer holds EnvelopeSLS either.
                        load.CombiType = CombinationType.ResultingLoadHierarchy;
                    }

                    InputLoadSlab copyLoad = copyLoads.Loads.Where(l => l.CombiType == load.CombiType && l.LoadType == load.LoadType).FirstOrDefault();
                    if (copyLoad != null)
                    {
                        (copyLoad.LoadImpulse as InternalForceMember2D).Set(load.LoadImpulse as InternalForceMember2D);
                        // Unlike the section version, the check direction settings travel with the
                        // forces.
                        copyLoad.TypeCheckDirection = load.TypeCheckDirection;
                        copyLoad.UserDirection = load.UserDirection;

                    }
                }
            }
        }
        /// <summary>
        /// Get relative position of section in zone
        /// </summary>
        /// <returns> Position</returns>
        public override double? GetPositionSectionInZone()
        {
            // This slab gives no relative zone position and always returns null.
            return null;
        }

    }
}
