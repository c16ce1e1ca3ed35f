namespace GALVENO.GraphlorlaNex.Strategy.PointStrategy
{
  /// <summary>
  /// The draw strategies of this kind of item (StrategyFactory makes the strategy of each).
  /// </summary>
  public enum PointStrategyTypes
  {
    Zero,
    Arrows,
    Arrows3D,
    BoltAssembly,
    Column,
    ConnectionCube3D,
    Cross,
    Cross3D,
    Cube,
    Cylinder,
    Cylinder3D,
    Economy,
    EconomySphere,
    FastenerStrategy,
    FixingDevice,
    HingeInPoint,
    LCS,
    LeaderLeft,
    LeaderLineForWeld,
    LeaderLineWithText,
    Notch,
    Opening,
    Pin,
    PinBolt,
    PlaneNormalArrow,
    PointArrow,
    PointArrowsXYZ,
    PointFlatArrowsXYZ,
    PointFlatArrowsXYZVectors,
    PointLoad,
    ReinforcementAnchor,
    RestraintPoint,
    Slider,
    Sphere,
    Support,
    SupportXYZ,
    Tensor,
    ThroughBolt,
  }
}
