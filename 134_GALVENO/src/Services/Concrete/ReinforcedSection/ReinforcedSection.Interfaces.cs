using System;
using System.Collections.Generic;
using System.Linq;


using GALVENO.DataModel;
using GALVENO.Common;
using GALVENO.StructModel.Libraries.CrossSection;

using SyneLin.OpenModel.Concrete;
using GALVENO.Services.NonConformity;
using GALVENO.Services.Setup;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.Geometry2D;
using CI.Math;
using CI.Geometry;
using System.Windows.Media.Media3D;
using System.Windows;
using System.Security.Policy;

namespace GALVENO.Services.Concrete.ReinforcedSection
{
  /// <summary>
  /// Defines the way bars of a bar group are input.
  /// </summary>
  public enum TypeInputBars
  {
    /// <summary>
    /// Input bars are define as number of bars (bar group).
    /// </summary>
    Number = 0,

    /// <summary>
    /// Input bars are define distance between bars (bar group).
    /// </summary>
    Distance = 1
  }

  /// <summary>
  /// Position of a reinforcement layer in the thickness of a slab.
  /// </summary>
  public enum SlabReinfLayer
  {
    Upper,
    Lower,
    InAxis,
  }

  /// <summary>
  /// Way the distance of the first bar from the edge is chosen; it is paired with FirstBarEdgeDist,
  /// which holds the value for UserDistance.
  /// </summary>
  public enum TypeFirstBarEdgeDist
  {
    Automatic,
    HalfDiameter,
    UserDistance,
    Box,
    DistSides,
    Cover
  }

  /// <summary>
  /// Predefined cross-section shapes; General is the shape not bound to a template. Values are
  /// implicit, so inserting a member renumbers every later one and changes any stored integer.
  /// </summary>
  public enum ShapeType
  {
    General,
    BeamRectangle,
    BeamShapeT,
    BeamShapeTrev,
    BeamShapeTrev1,
    BeamShapeTrev2,
    BeamShapeI,
    BeamShapeLr,
    BeamShapeLl,
    BeamShapeTTopFlangeHaunch,
    BeamShapeTWallHaunch,
    BeamShapeTChamfer1,
    BeamShapeTChamfer2,
    BeamShapeTT,
    BeamShapeTT1,
    BeamShapeIGeneral,
    BeamRectangleHollow,
    BeamShapeU,
    BeamShapeTrapezoid,
    BeamShapeZ,
    BeamShapeS,
    ColumnRectangle,
    ColumnShapeO,
    ColumnShapeOHollow,
    ColumnShapeOval,
    SlabRectangle,
    TwoWayShellRectangle,
    BeamColumnShapeZ,
    BeamColumnShapeS,
    CellOne,
    CellTwo,
    ColumnOctagon,
    BeamShapeO,
    GeneralCSS,
    CompositeBeamBox,
    CompositeBeamBox1,
    CompositeBeamIgenT,
    CompositeBeamLLeft,
    CompositeBeamPlate,
    CompositeBeamRResT,
    CompositeBeamRResT1,
    CompositeBeamRT,
    CompositeBeamShapeChamf,
    CompositeBeamShapeChamfAssym,
    CompositeBeamShapeIgen,
    CompositeBeamShapeIT,
    CompositeBeamShapeITAssym,
    CompositeBeamShapeTT,
    CompositeBeamTLeft,
    CompositeBeamTrapezoid,
    CompositeBeamTresT,
    CompositeBeamTrev,
    CompositeBeamTrevResI,
    CompositeBeamTrevResI1,
    CompositeBeamTrevResR,
    CompositeBeamTrevResR1,
    CompositeBeamTrevT,
    BeamShapeBox,
    BeamShapeBox1,
    BeamShapeRevU,
    BeamShapeIHaunchChamferAssym,
    BeamShapeIHaunchChamfer,
    BeamShapeRectangleComposite,
    BeamShapeTrevChamferHaunchS,
    BeamShapeTrevChamferHaunchD,
    BeamShapeIrevDegen,
    BeamShapeIrevDegenAdd,
    BeamShapeTrevDegen,
    BeamShapeTrevDegenAdd,
    BeamShapeZDegen,
    BeamShapeIZDegen,
    BeamShapeLDegen,
    SlabRectOnTrapezoidSheet,
    SlabRectOnTrapezoidSheetNeg
  }

  /// <summary>
  /// Defines type of reinforcing bar diameter for calculations.
  /// </summary>
  public enum TypeBarDiameterFromLayer
  {
    /// <summary>
    /// Bar diameter is determined by first bar in the layer.
    /// </summary>
    FirstBar,

    /// <summary>
    /// Bar diameter is determined by last bar in the layer.
    /// </summary>
    LastBar,

    /// <summary>
    /// Bar diameter is determined by bar with maximum diameter in the layer.
    /// </summary>
    MaxDiameter
  }

  /// <summary>
  /// Defines the way the position of a reinforcement layer is input.
  /// </summary>  
  public enum LayerCoverType
  {
    /// <summary>
    /// Input data are describing eccentricity of first bar centre to edge of some additional
    /// geometry. Geometry is defined externally.
    /// </summary>
    CoverEdgeFromCss,

    /// <summary>
    /// Input data are describing eccentricity of first bar centre to section edge.
    /// Edge is defined externally by the distance from local y-axis in topological system
    /// of coordinates (with origin in upper left corner, x-axis directed rightwards, y-axis directed
    /// downwards).
    /// </summary>
    CoverEdge,

    /// <summary>
    /// Edge of reinforced section is defined externally by the distance from local y-axis
    /// in topological system of coordinates (with origin in upper left corner, x-axis
    /// directed rightwards, y-axis directed downwards).
    /// </summary>
    AxialEdgeDistance,

    /// <summary>
    /// Input data for layer defining axial distance from centre of gravity.
    /// </summary>
    AxialDistFromCentreGravity,

    /// <summary>
    /// Layer is on previous layer
    /// </summary>
    LayerOnPreviousLayer,

    /// <summary>
    /// Input data for layer defining cover from first or last bar of previous layer
    /// </summary>
    CoverFromPrevLayer,

    /// <summary>
    ///  Input data for layer defining axial distance from first or last bar of previous layer
    /// </summary>
    AxialDistFromPrevLayer
  }


  // ----------------------------------------------------------------------------
  // Interfaces

  /// <summary>
  /// Represents a group of bars within shear looped bars of
  /// concrete cross-section loaded by shear force and torsional
  /// moment.
  /// </summary>
  public interface IShearLoopedBars : IModelItem, IComparable, ICloneable, IDisposable
  {
    /// <summary>
    /// Gets list of individual looped bars.
    /// </summary>
    IList<IOneLoopedBar> Bars { get; }

    /// <summary>
    /// Gets or sets diameter of loop bar.
    /// </summary>
    double Diameter { get; set; }

    /// <summary>
    /// Gets or sets material for loop bar.
    /// </summary>
    IMatReinforcement Material { get; set; }

    /// <summary>
    /// Gets identifier of material referenced from material database.
    /// </summary>
    int? MaterialId { get; }

    /// <summary>
    /// Gets or sets diameter of mandrel.
    /// </summary>
    double DiameterOfMandrel { get; set; }

    /// <summary>
    /// Gets or sets inner diameter of mandrel.
    /// </summary>
    double InnerDiameterOfMandrel { get; set; }

    /// <summary>
    /// Gets or sets upper cover.
    /// </summary>
    double UpperCover { get; set; }

    /// <summary>
    /// Gets or sets lower cover.
    /// </summary>
    double LowerCover { get; set; }

    /// <summary>
    /// Gets or sets bars distance in first direction in case of slab reinforcement.
    /// </summary>
    double BarsDistanceFirstDir { get; set; }

    /// <summary>
    /// Gets or sets number bars in first direction in case of slab reinforcement.
    /// </summary>
    double NumBarsFirstDir { get; set; }

    /// <summary>
    /// Gets or sets bars distance in second direction in case of slab reinforcement.
    /// </summary>
    double BarsDistanceSecondDir { get; set; }

    /// <summary>
    /// Gets or sets distance of the first bar from edge.
    /// </summary>
    double EndEdgeLength { get; set; }


    /// <summary>
    /// Gets or sets type of input distance of first bar from edege.
    /// </summary>
    TypeFirstBarEdgeDist TypeFirstBarEdgeDist { get; set; }

    /// <summary>
    /// Gets or sets input distance of first bar from edege.
    /// </summary>
    double FirstBarEdgeDist { get; set; }

    /// <summary>
    /// Updates bars shapes.
    /// </summary>
    /// <param name="reinfSection">Reinforced section.</param>
    /// <param name="concSetup">Concrete setup.</param>
    /// <param name="nonConformity">Non conformities in sections.</param>
    /// <returns>True if updated, otherwise false.</returns>
    bool UpdateBarShapes(IReinforcedSection reinfSection,
      ICalculationSetup concSetup,
      INonConformityInSection nonConformity);

    /// <summary>
    /// Adds events for looped bar selected layer change.
    /// </summary>
    void AddChangeActualSelectedLoopedBarEvent();

    /// <summary>
    /// Adds reinforced section events.
    /// </summary>
    /// <param name="reinfSectionObs">Reinforced section observer.</param>
    void AddLoopedBarEvents(IReinforcedSectionObserver reinfSectionObs);

    /// <summary>
    /// Removes reinforced section events.
    /// </summary>
    /// <param name="reinfSectionObs">Reinforced section observer.</param>
    void RemoveLoopedBarEvents(IReinforcedSectionObserver reinfSectionObs);

    /// <summary>
    /// Compares this instance with another looped bars.
    /// </summary>
    /// <param name="with">Another looped bars.</param>
    /// <returns>True if they are same, otherwise false.</returns>
    bool Compare(IShearLoopedBars with);

    /// <summary>
    /// Gets or sets slab width.
    /// </summary>
    double SlabWidth { get; set; }

    double Ratio { get; }

    double BarLength { get; }

    double Spacings { get; }

    double RebarSideCover { get; }

    double RebarRadius { get; }

    double RebarCover { get; }
    }

  /// <summary>
  /// Represents a group of bars within 2D shear looped bars of
  /// concrete cross-section loaded by shear force and torsional
  /// moment.
  /// </summary>
  public interface IShearLoopedBars2D : IShearLoopedBars, IModelItem, IComparable, ICloneable, IDisposable
  {
    /// <summary>
    /// Gets or sets layer angle.
    /// </summary>
    double LayerAngle { get; set; }
  }

  /// <summary>
  /// Represents a base class for a stirrup in concrete cross-section
  /// loaded by shear force and torsional moment.
  /// </summary>
  public interface IStirrupBase : IModelItem, IComparable, IDisposable
  {
    /// <summary>
    /// Gets stirrup input vertexes.
    /// </summary>
    IList<IInputVertexBase> InpVertexes { get; }

    /// <summary>
    /// Gets or sets stirrup diameter.
    /// </summary>
    double Diameter { get; set; }

    /// <summary>
    /// Gets or sets stirrup diameter total.
    /// </summary>
    double DiameterTotal { get; set; }

    /// <summary>
    /// Gets or sets stirrup material.
    /// </summary>
    IMatReinforcement Material { get; set; }

    /// <summary>
    /// Gets or sets phase from perspective of CSS phases.
    /// </summary>
    int IndexOfCssPhase { get; set; }

    /// <summary>
    /// Gets or sets distance measured in direction of stirrup normal vector.
    /// </summary>
    double BaseDistance { get; set; }

    /// <summary>
    /// Gets material identifier.
    /// </summary>
    int? MaterialId { get; }

    /// <summary>
    /// Updates stirrup vertexes.
    /// </summary>
    /// <param name="reinfSection">Reinforced section.</param>
    /// <param name="concSetup">Concrete setup.</param>
    /// <param name="nonConformity">Non conformities in sections.</param>
    /// <returns>True if updated, otherwise false.</returns>
    bool UpdateInputVertexes(IReinforcedSection reinfSection,
      ICalculationSetup concSetup,
      INonConformityInSection nonConformity);

    /// <summary>
    /// Sets stirrup diameter.
    /// </summary>
    /// <param name="newDiameter">New diameter.</param>
    void SetStirrupDiameter(double newDiameter);

    /// <summary>
    /// Adds events to stirrup.
    /// </summary>    
    void AddStirrupBaseEvents(IReinforcedSectionObserver reinfSectionObs);

    /// <summary>
    /// Removes events from stirrup.
    /// </summary>    
    void RemoveStirrupBaseEvents(IReinforcedSectionObserver reinfSectionObs);

    /// <summary>
    /// Sets back stirrup diameter.
    /// </summary>
    void SetBackDiameter();

    /// <summary>
    /// Changes outside vertex position.
    /// </summary>
    /// <param name="length">Length.</param>
    /// <param name="firstEdge">If set to <c>true</c> first edge.</param>
    void ChangeOutsideVertexPositon(double length, bool firstEdge);

    /// <summary>
    /// Determines whether input vertex is full CSS polygon.
    /// </summary>
    /// <returns><c>true</c> if is input vertex full CSS polygon; otherwise, <c>false</c>.</returns>
    bool IsInputVertexFullCssPoly();

    /// <summary>
    /// Updates CSS polygon identifier.
    /// </summary>
    /// <param name="oldId">Old identifier.</param>
    /// <param name="newId">New identifier.</param>
    void UpdateCssComponentId(int oldId, int newId);

    /// <summary>
    /// Updates CSS polygon identifier.
    /// </summary>
    /// <param name="compId">Component identifier.</param>
    /// <param name="oldId">Old identifier.</param>
    /// <param name="newId">New identifier.</param>
    void UpdateCssOpeningId(int compId, int oldId, int newId);

    /// <summary>
    /// Compares this instance with another stirrup base.
    /// </summary>
    /// <param name="with">Another stirrup base.</param>
    /// <returns>True if they are same, otherwise false.</returns>
    bool Compare(IStirrupBase with);

    /// <summary>
    /// Assigns a material from the given collection, with defaultMat as the fallback material.
    /// </summary>
    void SetMaterial(IEnumerable<IMaterial> materials, IMaterial defaultMat);
    }

  /// <summary>
  /// Represents a stirrup edge data. 
  /// </summary>
  public interface IStirrupEdgeData : ICloneable
  {
    /// <summary>
    /// Gets or sets stirrup edge index.
    /// </summary>
    int StirrupEdgeInx { get; set; }

    /// <summary>
    /// Gets or sets vertex in stirrup beginning.
    /// </summary>
    int StirrupVertBegInx { get; set; }

    /// <summary>
    /// Gets or sets vertex in stirrup end.
    /// </summary>
    int StirrupVertEndInx { get; set; }

    /// <summary>
    /// Gets list of CSS edges.
    /// </summary>
    IList<ICssEdgeData> CssEdges { get; }

    /// <summary>
    /// Compares this instance with another CSS edge data.
    /// </summary>
    /// <param name="with">Another CSS edge data.</param>
    /// <returns>True if they are same, otherwise false.</returns>
    bool Compare(IStirrupEdgeData with);
  }



  /// <summary>
  /// Represents a tapered reinforced section in the way of generic reinforced section.
  /// </summary>
  public interface ITaperedReinfSection : IReinforcedSection
  {
    /// <summary>
    /// Gets or sets user-defined cross section interpolated inside shape points.
    /// </summary>
    ICrossSection InterpolationCss { get; set; }

    /// <summary>
    /// Gets or sets user-defined position of interpolated cross section inside shape points.
    /// </summary>
    double InterpolationCssPos { get; set; }

    /// <summary>
    /// Gets collection of generated reinforced sections based on given positions.
    /// </summary>
    IEnumerable<KeyValuePair<double, IReinforcedSection>>
      GeneratedReinforcedSections { get; }

    /// <summary>
    /// Gets reinforced section at position.
    /// </summary>
    /// <param name="position">Position &lt;0,1&gt;.</param>
    /// <param name="save">If set to <c>true</c> save generated reinforced section.</param>
    /// <param name="concSetup">Concrete setup.</param>
    /// <param name="nonConfSect">Non conformities in sections.</param>
    /// <returns>Reinforced section.</returns>
    IReinforcedSection GetReinfSectionAtPos(double position,
      bool save = true,
      ICalculationSetup concSetup = null,
      INonConformityInSection nonConfSect = null,
      bool createAlways = false);

    /// <summary>
    /// Checks the reinforced section.
    /// </summary>
    /// <param name="position">Position &lt;0,1&gt;.</param>
    /// <param name="concSetup">Concrete setup.</param>
    /// <param name="nonConfSect">Non conformities in sections.</param>
    /// <returns>True if reinforced section is OK, otherwise false.</returns>
    bool CheckReinfSectionAtPos(double position,
      ICalculationSetup concSetup,
      INonConformityInSection nonConfSect);
  }
}
