/*
 * Holds check limits and detailing values as settable properties. A Shared class holds values that
 * sit outside the tags, and one sealed class per KeyPrefix tag holds that tag's spacing,
 * edge-distance and braced-system options. None of the classes inherit from one another, so a tag
 * class does not contain the Shared values and the two are separate objects. Nothing here
 * validates the numbers, so an unset double stays 0 and an unset bool stays false.
 */
using PrideZa.SharedSettings.Attributes;

namespace PrideZa.ConnectionBasicTypes.SharedSettings.Models
{
    /// <summary>
    /// Holds paired warning and limit values for plastic strain, with a separate pair for
    /// high-strength steel, plus warning and optimal check levels. The class enforces no order
    /// between a warning value and its limit.
    /// </summary>
    [KeyPrefix("Shared")]
    public sealed class Checks
    {
        public double LimitPlasticStrain { get; set; }
        public double LimitPlasticStrainForHighStrengthSteel { get; set; }
        public double LocalDeformationLimit { get; set; }
        public double WarningPlasticStrain { get; set; }
        public double WarningPlasticStrainForHighStrengthSteel { get; set; }
        public double WarningCheckLevel { get; set; }
        public double OptimalCheckLevel { get; set; }
    }

    /// <summary>
    /// The EN class has the most entries of any tag: spacing and edge distances, a concrete block
    /// angle, a cut-thread reduction, a fatigue section offset and three bool switches.
    /// </summary>
    [KeyPrefix("EN")]
    public sealed class ChecksEN
    {
        public double DistanceBetweenBolts { get; set; }
        public double DistanceBetweenBoltsAndEdge { get; set; }
        public double AnchorDetailingMinimumPitch { get; set; }
        public double LoadDistributionAngleOfConcreteBlock { get; set; }
        public double DecreasingNRdsOfAnchorsCutThread { get; set; }
        public bool BracedSystem { get; set; }
        public bool BearingCheckWithAlphaB { get; set; }
        public bool ApplyBetapInfluenceInFvRd { get; set; }
        public double FatigueSectionOffset { get; set; }
    }

    [KeyPrefix("US")]
    public sealed class ChecksUS
    {
        public double DistanceBetweenBolts { get; set; }
        public double AnchorDetailingMinimumPitch { get; set; }
    }

    [KeyPrefix("CAN")]
    public sealed class ChecksCAN
    {
        public double DistanceBetweenBolts { get; set; }
        public double AnchorDetailingMinimumPitch { get; set; }
    }

    [KeyPrefix("AUS")]
    public sealed class ChecksAUS
    {
        public double DistanceBetweenBolts { get; set; }
        public double DistanceBetweenBoltsAndEdge { get; set; }
        public double AnchorDetailingMinimumPitch { get; set; }
    }

    [KeyPrefix("RU")]
    public sealed class ChecksRU
    {
        public bool BracedSystem { get; set; }
        public double DetailingAnchorSpacing { get; set; }
    }

    /// <summary>
    /// The CHN class splits edge distance into one value parallel to load and two perpendicular
    /// values, one for bearing and one for preloaded bolts. Other tags keep a single
    /// DistanceBetweenBoltsAndEdge or have no edge distance at all.
    /// </summary>
    [KeyPrefix("CHN")]
    public sealed class ChecksCHN
    {
        public double DistanceBetweenBolts { get; set; }
        public double BoltToEdgeDistanceParallelToLoad { get; set; }
        public double BoltToEdgeDistancePerpendicularToLoadBearing { get; set; }
        public double BoltToEdgeDistancePerpendicularToLoadPreloaded { get; set; }
        public bool BracedSystem { get; set; }
    }
    
    [KeyPrefix("IND")]
    public sealed class ChecksIND
    {
        public double DistanceBetweenBolts { get; set; }
        public double DistanceBetweenBoltsAndEdge { get; set; }
        public double BoltMaximumGripLength { get; set; }
        public bool BracedSystem { get; set; }
    }
    
    [KeyPrefix("HKG")]
    public sealed class ChecksHKG
    {
        public double DistanceBetweenBolts { get; set; }
        public bool BracedSystem { get; set; }
    }
}
