namespace GALVENO.GraphlorlaNex.Strategy.RegionStrategy
{
  /// <summary>
  /// The draw strategies of this kind of item (StrategyFactory makes the strategy of each).
  /// </summary>
  public enum RegionStrategyTypes
  {
    Zero,
    BayGen,
    Block,
    Complete,
    CompleteOffsetStrategy,
    CompleteStrategy,
    ConvexHull,
    FemMesh,
    FilledArea,
    FilledAreaExtended,
    InternalForcePlane,
    Isoband1DTexture,
    Isobands,
    Isolines,
    LoadRegionStrategy,
    OffsetLine,
    OffsetStrategy,
    Outline,
    Region,
    Region3D,
    RegionArrows,
    RegionEntity,
    RegionEntitySolid,
    RegionEntitySolidNodeColor,
    RegionEntitySolidTransparent,
    RegionEntityTransparent,
    RegionEnvelope,
    RegionSolidStrategy,
    RegionStrategy,
    RegionTypeIsobands1DTexture,
    SOLIDSHADE,
    SOLIDSHADEEDGE,
    Solid,
    SolidStrategy,
    SolidWithMesh,
    SolidWithOpenings,
    WIREFRAME,
    WIREFRAMEEDGE,
  }
}
