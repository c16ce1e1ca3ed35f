/*
 * Holds slab data and exchanges it with an XElement through LorvaraHelper.Process, choosing which
 * fields take part from the slab type. The slab type is not stored on its own: it is read from and
 * written to the inherited Handle, so assigning SlabType before Process is what selects the field
 * set. Concrete and reinforcement fields apply to every type except NoSlab, deck geometry only to
 * Decking, and unit data only to the two precast types, with hollow-core units adding cell
 * dimensions. The opening collection is processed whatever the slab type.
 */
using System;
using System.Xml.Linq;
using Lorvara.TSDCellbeam.Helpers;

namespace Lorvara.TSDCellbeam.Model
{
    public class WBeamSlab : WBeamObject
    {
        #region Properties

        /// <summary>
        /// Views the inherited Handle as the slab type, so a slab's Handle and its type are the
        /// same number and changing one changes the other.
        /// </summary>
        public LorvaraSlabType SlabType
        {
            get
            {
                // Enum.Parse on the numeric text accepts any integer, so a Handle that matches no
                // LorvaraSlabType member still parses to an undefined enum value instead of throwing.
                return (LorvaraSlabType) Enum.Parse(typeof (LorvaraSlabType), Handle.ToString());
            }
            // Stores the enum's underlying integer, so setting Decking makes Handle equal to
            // (int)LorvaraSlabType.Decking, and the getter parses that number's text back to the
            // same member.
            set
            {
                Handle = (int) value;
            }
        }

        public double Depth { get; set; }
        public LorvaraConcreteType ConcreteType { get; set; }
        public double ConcreteWetDensity { get; set; }
        public double ConcreteDryDensity { get; set; }
        public double AlphaS { get; set; }
        public double AlphaL { get; set; }
        public string ConcreteGrade { get; set; }
        public double CubeStrength { get; set; }
        public double CylinderStrength { get; set; }
        public double Meshpy { get; set; }
        public double MeshArea { get; set; }
        public bool EnPlugType { get; set; }
        /// <summary>
        /// Child openings, created in the constructor; Process hands this collection to the helper
        /// for every slab type.
        /// </summary>
        public WBeamCollection SlabOpeningCollection { get; set; }
        public int DeckPublicId { get; set; }
        public int DeckCountryId { get; set; }
        public LorvaraCountry Country { get; set; }
        public string Name { get; set; }
        public bool ProppedDeck { get; set; }
        public bool StandardDeck { get; set; }
        public double SheetThickness { get; set; }
        public double CrestWidth { get; set; }
        public double TroughWidth { get; set; }
        public double TroughSpacing { get; set; }
        public double OverallDepthExcludingCrestStiffener { get; set; }
        public double OverallDepthIncludingCrestStiffener { get; set; }
        public double YieldingStrength { get; set; }
        public bool Continuous { get; set; }
        public bool IncludeAsReinf { get; set; }
        public bool DeckVoidsFilled { get; set; }
        public double Weight { get; set; }
        public int PublicId { get; set; }
        public string UnitName { get; set; }
        public string Manufacturer { get; set; }
        public double UnitWeight { get; set; }
        public double UnitDepth { get; set; }
        public double UnitBreadth { get; set; }
        public double CellBreadth { get; set; }
        public double CellPitch { get; set; }
        public double CellDepth { get; set; }
        public double EndShearRes { get; set; }
        public double CellEdgeDistance { get; set; }
        public double ConcreteInfillWidth { get; set; }
        public double BearingLength { get; set; }
        public bool Standard { get; set; }
        public double BarCentres { get; set; }
        public double BarDia { get; set; }
        public double BarYiled { get; set; }

        #endregion

        /// <summary>
        /// Unlike the other model classes here, this constructor does not set Handle, so the slab
        /// type stays at whatever the base class gives until SlabType is assigned. The opening
        /// collection is built from 1010, the names SlabOpening and Count, and WBeamSlabOpening as
        /// its only item type.
        /// </summary>
        public WBeamSlab()
        {
            SlabOpeningCollection = new WBeamCollection(
                1010, 
                "SlabOpening", 
                "Count", 
                new Type[]{typeof(WBeamSlabOpening)});
        }

        /// <summary>
        /// Each read of SlabType re-parses Handle. The blocks below are not exclusive: a Decking or
        /// precast slab runs the general block first and then its own, so the concrete fields
        /// always come before the type-specific ones.
        /// </summary>
        internal override void Process(XElement xe, LorvaraProcessType pType)
        {
            // Any value other than NoSlab enters here, including an undefined one parsed from an
            // unexpected Handle, which then gets only this block because it matches none of the
            // later checks.
            if(SlabType != LorvaraSlabType.NoSlab){
                LorvaraHelper.Process(xe, this, x => x.ConcreteGrade, pType);
                LorvaraHelper.Process(xe, this, x => x.CubeStrength, pType);
                LorvaraHelper.Process(xe, this, x => x.CylinderStrength, pType);
                LorvaraHelper.Process(xe, this, x => x.Depth, pType);
                LorvaraHelper.Process(xe, this, x => x.ConcreteWetDensity, pType);
                LorvaraHelper.Process(xe, this, x => x.ConcreteDryDensity, pType);
                LorvaraHelper.Process(xe, this, x => x.AlphaS, pType);
                LorvaraHelper.Process(xe, this, x => x.AlphaL, pType);
                LorvaraHelper.Process(xe, this, x => x.Meshpy, pType);
                LorvaraHelper.Process(xe, this, x => x.MeshArea, pType);
                LorvaraHelper.Process(xe, this, x => x.ConcreteType, pType);
                LorvaraHelper.Process(xe, this, x => x.EnPlugType, pType);
                LorvaraHelper.Process(xe, this, x => x.BearingLength, pType);
                LorvaraHelper.Process(xe, this, x => x.SlabOpeningCollection, pType);
                LorvaraHelper.Process(xe, this, x => x.BarDia, pType);
                LorvaraHelper.Process(xe, this, x => x.BarCentres, pType);
                LorvaraHelper.Process(xe, this, x => x.BarYiled, pType);
            }

            // Decking adds the profiled sheet data. For example, a Decking slab passes the 17
            // general fields above, then these 17 deck fields, and skips the precast block.
            if(SlabType == LorvaraSlabType.Decking){
                LorvaraHelper.Process(xe, this, x => x.DeckPublicId, pType);
                LorvaraHelper.Process(xe, this, x => x.DeckCountryId, pType);
                LorvaraHelper.Process(xe, this, x => x.Country, pType);
                LorvaraHelper.Process(xe, this, x => x.ProppedDeck, pType);
                LorvaraHelper.Process(xe, this, x => x.StandardDeck, pType);
                LorvaraHelper.Process(xe, this, x => x.Name, pType);
                LorvaraHelper.Process(xe, this, x => x.SheetThickness, pType);
                LorvaraHelper.Process(xe, this, x => x.YieldingStrength, pType);
                LorvaraHelper.Process(xe, this, x => x.Continuous, pType);
                LorvaraHelper.Process(xe, this, x => x.IncludeAsReinf, pType);
                LorvaraHelper.Process(xe, this, x => x.CrestWidth, pType);
                LorvaraHelper.Process(xe, this, x => x.TroughWidth, pType);
                LorvaraHelper.Process(xe, this, x => x.TroughSpacing, pType);
                LorvaraHelper.Process(xe, this, x => x.OverallDepthExcludingCrestStiffener, pType);
                LorvaraHelper.Process(xe, this, x => x.OverallDepthIncludingCrestStiffener, pType);
                LorvaraHelper.Process(xe, this, x => x.Weight, pType);
                LorvaraHelper.Process(xe, this, x => x.DeckVoidsFilled, pType);
            }

            // Both precast types share the id, standard flag, name, weight and depth, and
            // PCSolidUnit stops after these five.
            if(SlabType == LorvaraSlabType.PCHollowCoreUnit || SlabType == LorvaraSlabType.PCSolidUnit){
                LorvaraHelper.Process(xe, this, x => x.PublicId, pType);
                LorvaraHelper.Process(xe, this, x => x.Standard, pType);
                LorvaraHelper.Process(xe, this, x => x.UnitName, pType);
                LorvaraHelper.Process(xe, this, x => x.UnitWeight, pType);
                LorvaraHelper.Process(xe, this, x => x.UnitDepth, pType);

                // Only hollow-core units carry a manufacturer, a breadth and cell geometry, so
                // UnitBreadth is never processed for a PCSolidUnit slab.
                if(SlabType == LorvaraSlabType.PCHollowCoreUnit)
                {
                    LorvaraHelper.Process(xe, this, x => x.Manufacturer, pType);
                    LorvaraHelper.Process(xe, this, x => x.UnitBreadth, pType);
                    LorvaraHelper.Process(xe, this, x => x.CellBreadth, pType);
                    LorvaraHelper.Process(xe, this, x => x.CellDepth, pType);
                    LorvaraHelper.Process(xe, this, x => x.CellPitch, pType);
                    LorvaraHelper.Process(xe, this, x => x.EndShearRes, pType);
                    LorvaraHelper.Process(xe, this, x => x.CellEdgeDistance, pType);
                    LorvaraHelper.Process(xe, this, x => x.ConcreteInfillWidth, pType);
                }
            }

            // NoSlab skips every block above but still processes the openings, so the collection
            // is handled exactly once for any slab type.
            if (SlabType == LorvaraSlabType.NoSlab)
            {
                LorvaraHelper.Process(xe, this, x => x.SlabOpeningCollection, pType);
            }
        }
    }
}
