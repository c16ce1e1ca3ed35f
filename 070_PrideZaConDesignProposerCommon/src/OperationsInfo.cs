/*
 * Records which manufacturing operations a connection uses, with one nullable object per operation
 * kind. Each object has a Count, and some also have a type. CdiExtensions.GetFeatures emits an
 * operation's tag only when its object is non-null with Count above zero, while the group tags
 * need only a non-null object.
 */
namespace PrideZa.ConDesignProposer.Common
{
    public class OperationsInfo
    {
        public EndPlate EndPlate { get; set; }
        public ShiftedEndPlate ShiftedEndPlate { get; set; }
        public Stub Stub { get; set; }
        public PlateToPlate PlateToPlate { get; set; }
        public SplicePlate SplicePlate { get; set; }
        public GussetPlate GussetPlate { get; set; }
        public ConnectingPlate ConnectingPlate { get; set; }
        public FinPlate FinPlate { get; set; }
        public Cleat Cleat { get; set; }
        public Anchoring Anchoring { get; set; }
        public Opening Opening { get; set; }
        public GeneralPlate GeneralPlate { get; set; }
        public Stiffener Stiffener { get; set; }
        public BoltGrid BoltGrid { get; set; }
        public PinGrid PinGrid { get; set; }
    }

    /// <summary>
    /// GetFeatures reads only Count here. AnchoringType and AnchorsCount are not turned into tags.
    /// </summary>
    public class Anchoring
    {
        public int Count { get; set; }
        public AnchoringType AnchoringType { get; set; }
        public int AnchorsCount { get; set; }
    }

    public class BoltGrid
    {
        public int Count { get; set; }
    }

    public class Cleat
    {
        public int Count { get; set; }
    }
    /// <summary>
    /// GetFeatures ignores ConnectingPlateType. Whenever this object is present, it also triggers
    /// the fin plate group tag.
    /// </summary>
    public class ConnectingPlate
    {
        public int Count { get; set; }
        public MaterialType ConnectingPlateType { get; set; }
    }

    /// <summary>
    /// EndPlate with Count 2 yields both endplate and group_endplate. With Count 0 it yields only
    /// group_endplate.
    /// </summary>
    public class EndPlate
    {
        public int Count { get; set; }
    }

    public class FinPlate
    {
        public int Count { get; set; }
    }

    /// <summary>
    /// GeneralPlateType is stored alongside Count, but GetFeatures uses only Count.
    /// </summary>
    public class GeneralPlate
    {
        public int Count { get; set; }
        public GeneralPlateType GeneralPlateType { get; set; }
    }

    public class GussetPlate
    {
        public int Count { get; set; }
        public MaterialType GussetPlateType { get; set; }
    }

    public class Opening
    {
        public int Count { get; set; }
    }
    public class PinGrid
    {
        public int Count { get; set; }
    }

    public class PlateToPlate
    {
        public int Count { get; set; }
    }

    public class ShiftedEndPlate
    {
        public int Count { get; set; }
    }

    public class SplicePlate
    {
        public int Count { get; set; }
    }

    public class Stiffener
    {
        public int Count { get; set; }
    }

    public class Stub
    {
        public int Count { get; set; }
    }
}
