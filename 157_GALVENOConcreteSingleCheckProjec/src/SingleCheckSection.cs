/*
 * Holds one concrete cross section for checking, keeping its loads in an InputLoads object that is
 * serialized as the Loads element and also exposed as ILoadsInSection through LoadsInSection and
 * GetLoadsObject. CopyLoadsToObject pushes this section's internal forces into another InputLoads.
 */
using System;
using System.Linq;
using GALVENO.Analysis;
using GALVENO.Common;
using GALVENO.Geometry2D;

namespace GALVENO.Concrete.SingleCheckProject
{
    /// <summary>
    /// Single cross section for check
    /// </summary>
    public class SingleCheckSection : SingleCheckSectionBase
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public SingleCheckSection() : base()
        {
            // LoadsInSection dereferences LoadingInSection, so a loading must exist before that
            // getter is used.
            LoadingInSection = InputLoads.CreateSimpleLoadingInSection();

            PresentationSetting = new GALVENO.Concrete.SingleCheckProject.Protocol.CheckResultChapterSetting();
            ReportSetting = new GALVENO.Concrete.SingleCheckProject.Protocol.SectionReportSetting();

            // This is 28 days in seconds: 28 × 24 × 60 × 60 = 2,419,200.
            Time = 28 * 24 * 60 * 60;
        }

        /// <summary>
        /// Loadings in section
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public ILoadsInSection LoadsInSection
        {
            get
            {
                return LoadingInSection.LoadsInSection;
            }
        }
        /// <summary>
        /// Serialization load
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "Loads")]
        public InputLoads LoadingInSection { get; set; }

        /// <summary>
        /// Get set of loads V2
        /// </summary>
        public override object GetLoadsObject()
        {
            return LoadsInSection;
        }

        /// <summary>
        /// Copies from this section into copyLoads. Each InternalForce load's values go to the
        /// first load in copyLoads with the same CombiType and LoadType. Loads with no match are
        /// skipped, and no entries are added.
        /// </summary>
        public void CopyLoadsToObject(InputLoads copyLoads)
        {
            foreach (InputLoad load in LoadingInSection.Loads)
            {
                if (load.LoadImpulse is InternalForce)
                {
                    // This changes this section's own load, before the lookup, so an EnvelopeSLS
                    // load is matched against ResultingLoadHierarchy entries.
                    if (load.CombiType == CombinationType.EnvelopeSLS)
                    {
                        load.CombiType = CombinationType.ResultingLoadHierarchy;
                    }

                    InputLoad copyLoad = copyLoads.Loads.Where(l => l.CombiType == load.CombiType && l.LoadType == load.LoadType).FirstOrDefault();
                    if (copyLoad != null)
                    {
                        (copyLoad.LoadImpulse as InternalForce).Set(load.LoadImpulse as InternalForce);
                        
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
            // No relative position is ever given here.
            return null; 
        }

    }
}
