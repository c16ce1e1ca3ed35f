/*
 * Holds the full input for one beam element: span and support flags, nested restraint, automation,
 * stud and geometry objects, a collection of extra point and distributed loads, and a fixed set of
 * end loads for each load source. The constructor fills every object-valued property, so a fresh
 * instance has no null members and all end loads start at zero. Process passes each property,
 * nested objects included, to the shared XElement helper with the caller's pType. The same method
 * therefore serves whatever operation pType selects.
 */
using Lorvara.TSDCellbeam.Helpers;
using System;
using System.Xml.Linq;

namespace Lorvara.TSDCellbeam.Model
{
    /// <summary>
    /// Derives from WBeamObject, which supplies Handle and the Process method that this class
    /// overrides.
    /// </summary>
    public class WBeamData : WBeamObject
    {
        public double Span { get; set; }
        public bool EdgeElement { get; set; }
        public bool Propped { get; set; }
        public bool Cantilever { get; set; }
        public bool CompositeDesign { get; set; }
        public bool USFBPlugComposite { get; set; }
        public WBeamRestraintDetails Restraints { get; set; }
        public WBeamAutomateOptions AutomationOptions { get; set; }
        public WBeamStudArrangement StudArrangement { get; set; }
        public WBeamGeometryProfile GeometryProfile { get; set; }

        // additional (ie user defined) loads on element
        public WBeamCollection AdditionalLoadCollection { get; set; }

        public double SupportOffset { get; set; }

        #region uf loads
        /// <summary>
        /// Each load source has three fixed loads: a horizontal force created with
        /// LorvaraLoadType.Force, and left and right end moments created with
        /// LorvaraLoadType.Moment. Eight sources give 24 properties, all kept outside
        /// AdditionalLoadCollection.
        /// </summary>
        public WBeamPointLoad HorizForceDead { get; set; }
        /// <summary>
        /// Left and right moments of one source carry the same LoadSource value and the same
        /// location of 0, so only the property they sit in tells them apart.
        /// </summary>
        public WBeamPointLoad LeftEndMomentDead { get; set; }
        public WBeamPointLoad RightEndMomentDead { get; set; }

        public WBeamPointLoad HorizForceLive { get; set; }
        public WBeamPointLoad LeftEndMomentLive { get; set; }
        public WBeamPointLoad RightEndMomentLive { get; set; }

        public WBeamPointLoad HorizForceSuperdead { get; set; }
        public WBeamPointLoad LeftEndMomentSuperdead { get; set; }
        public WBeamPointLoad RightEndMomentSuperdead { get; set; }

        public WBeamPointLoad HorizForceNoramlSnow { get; set; }
        public WBeamPointLoad LeftEndMomentNoramlSnow { get; set; }
        public WBeamPointLoad RightEndMomentNormalSnow { get; set; }

        public WBeamPointLoad HorizForceExSnow { get; set; }
        public WBeamPointLoad LeftEndMomentExSnow { get; set; }
        public WBeamPointLoad RightEndMomentExSnow { get; set; }

        public WBeamPointLoad HorizForceConstruction { get; set; }
        public WBeamPointLoad LeftEndMomentConstruction { get; set; }
        public WBeamPointLoad RightEndMomentConstruction { get; set; }

        public WBeamPointLoad HorizForceWindup { get; set; }
        public WBeamPointLoad LeftEndMomentWindup { get; set; }
        public WBeamPointLoad RightEndMomentWindup { get; set; }

        public WBeamPointLoad HorizForceWinddown { get; set; }
        public WBeamPointLoad LeftEndMomentWinddown { get; set; }
        public WBeamPointLoad RightEndMomentWinddown { get; set; }
        #endregion


        /// <summary>
        /// Builds every nested object and end load here, so a new instance never holds an unset
        /// reference. Numeric and boolean properties keep their defaults of 0 and false.
        /// </summary>
        public WBeamData()
        {
            // Each model type sets its own Handle in its constructor: 1005 here, 1008 for the
            // additional load collection, and 1012 to 1015 for the load case, transverse beam,
            // point load and distributed load types.
            Handle = 1005;

            GeometryProfile = new WBeamGeometryProfile();

            StudArrangement = new WBeamStudArrangement();

            Restraints = new WBeamRestraintDetails();
            AutomationOptions = new WBeamAutomateOptions();

            // The collection gets its own number 1008, the two strings, and an array naming
            // WBeamPointLoad and WBeamDistributedLoad as its member types.
            AdditionalLoadCollection = new WBeamCollection(1008, "Load", "Count", new Type[] { typeof(WBeamPointLoad), typeof(WBeamDistributedLoad) });

            #region uf loads
            // Value and location both start at 0, so a beam with no end loads entered still
            // carries 24 zero loads rather than null ones.
            HorizForceDead = new WBeamPointLoad(0, 0, LorvaraLoadType.Force, LorvaraLoadSource.AxialDead);
            LeftEndMomentDead = new WBeamPointLoad(0, 0, LorvaraLoadType.Moment, LorvaraLoadSource.EndMomentDead);
            RightEndMomentDead = new WBeamPointLoad(0, 0, LorvaraLoadType.Moment, LorvaraLoadSource.EndMomentDead);

            // The live horizontal force uses AxialLiveOrVariable while its moments use
            // EndMomentLive; every category has separate axial and end-moment source members.
            HorizForceLive = new WBeamPointLoad(0, 0, LorvaraLoadType.Force, LorvaraLoadSource.AxialLiveOrVariable);
            LeftEndMomentLive = new WBeamPointLoad(0, 0, LorvaraLoadType.Moment, LorvaraLoadSource.EndMomentLive);
            RightEndMomentLive = new WBeamPointLoad(0, 0, LorvaraLoadType.Moment, LorvaraLoadSource.EndMomentLive);

            HorizForceSuperdead = new WBeamPointLoad(0, 0, LorvaraLoadType.Force, LorvaraLoadSource.AxialSuperImposedDead);
            LeftEndMomentSuperdead = new WBeamPointLoad(0, 0, LorvaraLoadType.Moment, LorvaraLoadSource.EndMomentSuperImposedDead);
            RightEndMomentSuperdead = new WBeamPointLoad(0, 0, LorvaraLoadType.Moment, LorvaraLoadSource.EndMomentSuperImposedDead);

            HorizForceNoramlSnow = new WBeamPointLoad(0, 0, LorvaraLoadType.Force, LorvaraLoadSource.AxialNormalSnow);
            LeftEndMomentNoramlSnow = new WBeamPointLoad(0, 0, LorvaraLoadType.Moment, LorvaraLoadSource.EndMomentNormalSnow);
            RightEndMomentNormalSnow = new WBeamPointLoad(0, 0, LorvaraLoadType.Moment, LorvaraLoadSource.EndMomentNormalSnow);

            HorizForceExSnow = new WBeamPointLoad(0, 0, LorvaraLoadType.Force, LorvaraLoadSource.AxialExceptionalSnow);
            LeftEndMomentExSnow = new WBeamPointLoad(0, 0, LorvaraLoadType.Moment, LorvaraLoadSource.EndMomentExceptionalSnow);
            RightEndMomentExSnow = new WBeamPointLoad(0, 0, LorvaraLoadType.Moment, LorvaraLoadSource.EndMomentExceptionalSnow);

            HorizForceConstruction = new WBeamPointLoad(0, 0, LorvaraLoadType.Force, LorvaraLoadSource.AxialConstruction);
            LeftEndMomentConstruction = new WBeamPointLoad(0, 0, LorvaraLoadType.Moment, LorvaraLoadSource.EndMomentConstruction);
            RightEndMomentConstruction = new WBeamPointLoad(0, 0, LorvaraLoadType.Moment, LorvaraLoadSource.EndMomentConstruction);

            HorizForceWindup = new WBeamPointLoad(0, 0, LorvaraLoadType.Force, LorvaraLoadSource.AxialWindUp);
            LeftEndMomentWindup = new WBeamPointLoad(0, 0, LorvaraLoadType.Moment, LorvaraLoadSource.EndMomentWindUp);
            RightEndMomentWindup = new WBeamPointLoad(0, 0, LorvaraLoadType.Moment, LorvaraLoadSource.EndMomentWindUp);

            HorizForceWinddown = new WBeamPointLoad(0, 0, LorvaraLoadType.Force, LorvaraLoadSource.AxialWindDown);
            LeftEndMomentWinddown = new WBeamPointLoad(0, 0, LorvaraLoadType.Moment, LorvaraLoadSource.EndMomentWindDown);
            RightEndMomentWinddown = new WBeamPointLoad(0, 0, LorvaraLoadType.Moment, LorvaraLoadSource.EndMomentWindDown);

            #endregion


        }

        #region helpers
        /// <summary>
        /// Calls the shared helper once per property with the same pType, with top-level values and
        /// nested objects first and then the 24 end loads. A new property is covered by Process
        /// only if a line for it is added here, because each lambda picks the property that call
        /// handles.
        /// </summary>
        internal override void Process(XElement xe, LorvaraProcessType pType)
        {

            xe.Process(this, _ => _.AutomationOptions, pType);
            xe.Process(this, _ => _.CompositeDesign, pType);
            xe.Process(this, _ => _.USFBPlugComposite, pType);
            xe.Process(this, _ => _.EdgeElement, pType);
            xe.Process(this, _ => _.Span, pType);
            xe.Process(this, _ => _.Cantilever, pType);
            xe.Process(this, _ => _.Propped, pType);
            // Restraints, GeometryProfile, AdditionalLoadCollection and StudArrangement are handed
            // over as whole objects, not field by field.
            xe.Process(this, _ => _.Restraints, pType);
            xe.Process(this, _ => _.GeometryProfile, pType);
            xe.Process(this, _ => _.SupportOffset, pType);
            xe.Process(this, _ => _.AdditionalLoadCollection, pType);
            xe.Process(this, _ => _.StudArrangement, pType);

            #region uf loads
            // Each end load is passed as a whole WBeamPointLoad, whose own Process override lists
            // Value, Location, LoadSourceId and LoadType.
            xe.Process(this, _ => _.HorizForceDead, pType);
            xe.Process(this, _ => _.LeftEndMomentDead, pType);
            xe.Process(this, _ => _.RightEndMomentDead, pType);

            xe.Process(this, _ => _.HorizForceLive, pType);
            xe.Process(this, _ => _.LeftEndMomentLive, pType);
            xe.Process(this, _ => _.RightEndMomentLive, pType);

            xe.Process(this, _ => _.HorizForceSuperdead, pType);
            xe.Process(this, _ => _.LeftEndMomentSuperdead, pType);
            xe.Process(this, _ => _.RightEndMomentSuperdead, pType);

            xe.Process(this, _ => _.HorizForceNoramlSnow, pType);
            xe.Process(this, _ => _.LeftEndMomentNoramlSnow, pType);
            xe.Process(this, _ => _.RightEndMomentNormalSnow, pType);

            xe.Process(this, _ => _.HorizForceExSnow, pType);
            xe.Process(this, _ => _.LeftEndMomentExSnow, pType);
            xe.Process(this, _ => _.RightEndMomentExSnow, pType);

            xe.Process(this, _ => _.HorizForceConstruction, pType);
            xe.Process(this, _ => _.LeftEndMomentConstruction, pType);
            xe.Process(this, _ => _.RightEndMomentConstruction, pType);

            xe.Process(this, _ => _.HorizForceWindup, pType);
            xe.Process(this, _ => _.LeftEndMomentWindup, pType);
            xe.Process(this, _ => _.RightEndMomentWindup, pType);

            xe.Process(this, _ => _.HorizForceWinddown, pType);
            xe.Process(this, _ => _.LeftEndMomentWinddown, pType);
            xe.Process(this, _ => _.RightEndMomentWinddown, pType);
            #endregion
        }
            
        #endregion
    }
}
