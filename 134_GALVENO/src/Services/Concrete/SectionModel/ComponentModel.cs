#region ReSharper settings

// ReSharper disable UseStringInterpolation

#endregion


using GALVENO.Common;
using CI.Geometry;
using GALVENO.Geometry2D;
using CI.Math;
using GALVENO.Services.Concrete.ReinforcedSection;
using GALVENO.Services.Concrete.SectionModel;
using GALVENO.Services.NonConformity;
using GALVENO.Services.Setup;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Libraries.Material;
using SyneLin.OpenModel.Concrete;
using PrideZa.Translation;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Windows;

namespace GALVENO.Services.Concrete.SectionModel
{
  /// <summary>
  /// Identifiers of components of CSS model. To distinguish components, every component is
  /// expected to have at least 10,000 components created before it.
  /// To make sure that component inside 10 000 range can be only one, no other identifiers
  /// than identifiers above should be set to components. 
  /// </summary>
  public static class BaseComponenetId
  {
    /// <summary>
    /// Base identifiers are 10000 apart, so a component id falls in the band of its kind; for
    /// example id 20015 lies in the bar band 20000 to 29999.
    /// </summary>
    public const int IdConcrete = 0; // Base Id for concrete polygons
    /// <summary>
    /// Tendon ducts take this band; tendon mid points are placed at multiples of 10000 such as
    /// 20000 and 30000.
    /// </summary>
    public const int IdTendon = 10000; // Base Id for tendons ducts, actually mid points of tendons arranged as 20000,30000...
    /// <summary>
    /// Bars use ids from 20000 to 29999; more than 10000 bars would spill into the stirrup band.
    /// </summary>
    public const int IdBar = 20000; // Base Id for bars
    /// <summary>
    /// Stirrups start at 30000; the band above them is not bounded by a further base id.
    /// </summary>
    public const int IdStirrup = 30000; // Base Id for stirrup bars

    // Segment between base ids is reserved for inner use only.
  }

  /// <summary>
  /// Status of capacity diagram calculation and check.
  /// </summary>
  public enum DiagramCapacityStatus
  {
    /// <summary>
    /// Results of capacity diagram calculation and of the force check against it; the 'e' prefix is
    /// kept on every member.
    /// </summary>
    eDiagCalcFailed,
    eDiagCalcPassed,
    eCalculationInProgress,
    eErrorInteractionDiagram,
    eCheckForcePassed,
    eCheckForceFailed,
    eDiagramNotPlanar,
    eError
  }

  /// <summary>
  /// Covers interface for all bar components used in CSS model.
  /// </summary>
  public interface IBarComponent : ISectCompModel, ICloneable
  {
    /// <summary>
    /// Gets area of bar.
    /// </summary>
    double As { get; }

    /// <summary>
    /// Gets centre position of bar.
    /// </summary>
    Point CenterPoint { get; }
    /// <summary>
    /// Gets cover of bar.
    /// </summary>
    double Cover { get; }

    /// <summary>
    /// Gets diameter of bar.
    /// </summary>
    double Diameter { get; }

    /// <summary>
    /// Gets plane of deformation which has been used for initiation of bar.
    /// </summary>
    PlaneDeformation InitialPlane { get; }

    /// <summary>
    /// Gets parent component.
    /// </summary>
    ISectCompModel Owner { get; }

    /// <summary>
    /// Gets equivalent diameter of bar.
    /// </summary>
    double EquivalentDiameter { get; }

    /// <summary>
    /// Gets database diameter of bar.
    /// </summary>
    double DatabaseDiameter { get; }    

    /// <summary>
    /// Gets cover with given parameters.
    /// </summary>
    /// <param name="dirX">Unit direction vector of x-axis on 2D plane with orientation of section.</param>
    /// <returns>Bar cover.</returns>
    double GetCoverWithParams(Point dirX);

    ///<summary>
    /// Gets current temperature of bar.
    /// </summary>
      double Temperature { get; }    
  }

  /// <summary>
  /// Covers interface for all bent up components used in CSS model.
  /// </summary>
  public interface IBentUpComponent : ISectCompModel, ICloneable
  {
    /// <summary>
    /// Gets area of bent up.
    /// </summary>
    double As { get; }

    /// <summary>
    /// Gets distance.
    /// </summary>
    double Distance { get; }

    /// <summary>
    /// Gets centre position of bent up.
    /// </summary>
    Point CenterPoint { get; }

    /// <summary>
    /// Gets diameter of bent up.
    /// </summary>
    double Diameter { get; }

    /// <summary>
    /// Gets parent component.
    /// </summary>
    ISectCompModel Owner { get; }

    /// <summary>
    /// Gets angle between bar line and X-Z plane.
    /// </summary>
    double InclXZ { get; }

    /// <summary>
    /// Gets angle between bar line and Y-Z plane.
    /// </summary>
    double InclYZ { get; }
  }

  /// <summary>
  /// Covers interface for all duct components used in CSS model.
  /// </summary>
  public interface IDuctComponent : IBarComponent, ISectCompModel, ICloneable
  {
    /// <summary>
    /// Gets duct material of duct tube.
    /// </summary>
    MaterialDuct MaterialDuct { get; }

    /// <summary>
    /// Gets value indicated that is debonding tube.
    /// </summary>
    bool IsDebondingTube { get; }    
  }

  /// <summary>
  /// Covers interface for all geometric bent up components used in CSS geometric model.
  /// </summary>
  public interface IGeomBentUpComponent : IGeomSectCompModel, ICloneable
  {
    /// <summary>
    /// Gets area of bent up.
    /// </summary>
    double As { get; }

    /// <summary>
    /// Gets distance.
    /// </summary>
    double Distance { get; }

    /// <summary>
    /// Gets centre position of bent up.
    /// </summary>
    Point CenterPoint { get; }

    /// <summary>
    /// Gets diameter of bent up.
    /// </summary>
    double Diameter { get; }

    /// <summary>
    /// Gets parent component.
    /// </summary>
    IGeomSectCompModel Owner { get; }

    /// <summary>
    /// Gets angle between bar line and X-Z plane.
    /// </summary>
    double InclXZ { get; }

    /// <summary>
    /// Gets angle between bar line and Y-Z plane.
    /// </summary>
    double InclYZ { get; }   
  }

  /// <summary>
  /// Covers interface for all geometric bar components used in CSS geometric model.
  /// </summary>
  public interface IGeomBarComponent : IGeomSectCompModel, ICloneable
  {
    /// <summary>
    /// Gets area of bar.
    /// </summary>
    double As { get; }

    /// <summary>
    /// Gets centre position of bar.
    /// </summary>
    Point CenterPoint { get; }

    /// <summary>
    /// Gets cover.
    /// </summary>
    double Cover { get; }

    /// <summary>
    /// Gets edge.
    /// </summary>
    IEdge Edge { get; }

    /// <summary>
    /// Gets diameter.
    /// </summary>
    double Diameter { get; }

    /// <summary>
    /// Gets parent component.
    /// </summary>
    IGeomSectCompModel Owner { get; }

    /// <summary>
    /// Gets equivalent diameter.
    /// </summary>
    double EquivalentDiameter { get; }

    /// <summary>
    /// Gets database diameter.
    /// </summary>
    double DatabaseDiameter { get; }

    /// <summary>
    /// Initializes component.
    /// </summary>
    void InitializeComponent();

    /// <summary>
    /// Occurs when changed concrete cover.
    /// </summary>
    void ChangedConcreteCover();

    /// <summary>
    /// Get cover with given parameters.
    /// </summary>
    /// <param name="dirX">Unit direction vector of x-axis on 2D plane with orientation of section.</param>
    /// <returns>Bar cover.</returns>
    double GetCoverWithParams(Point dirX);
  }

  /// <summary>
  /// Covers interface for all geometric duct components used in CSS geometric model.
  /// </summary>
  public interface IGeomDuctComponent : IGeomBarComponent, IGeomSectCompModel, ICloneable
  {
    /// <summary>
    /// Gets duct material of duct tube.
    /// </summary>
    MaterialDuct MaterialDuct { get; }

    /// <summary>
    /// Gets value indicated that is debonding tube.
    /// </summary>
    bool IsDebondingTube { get; }    
  }

  /// <summary>
  /// Covers interface for all reinforcement components used in CSS geometric model.
  /// </summary>
  public interface IGeomReinforcementComponent : IGeomBarComponent, IGeomSectCompModel, ICloneable
  {
    /// <summary>
    /// Gets the type of component.
    /// </summary>
    ReinforcementAttribute Type { get; }
  }

  /// <summary>
  /// Covers interface for all geometric joint components used in CSS geometric model.
  /// </summary>
  public interface IGeomJointComponent : IGeomSectCompModel, ICloneable
  {
    /// <summary>
    /// Gets type of joint.
    /// </summary>
    CssJointType Type { get; }

    /// <summary>
    /// Gets geometry of component.
    /// </summary>
    IList<IPolygon2D> Geometry { get; }

    /// <summary>
    /// Set/Get value indicated that joint ownWeight.
    /// </summary>
    bool OwnWeight { get; set; }

    /// <summary>
    /// Gets list of lover components.
    /// </summary>
    IList<IGeomSectCompModel> LowerComponents { get; }

    /// <summary>
    /// Gets list of upper components.
    /// </summary>
    IList<IGeomSectCompModel> UpperComponents { get; }    
  }

  /// <summary>
  /// Covers interface for all geometric model components used in CSS geometric model.
  /// </summary>
  public interface IGeomSectCompModel : ICloneable
  {
    /// <summary>
    /// Gets attribute.
    /// </summary>
    CssCompModelAttribute Attribute { get; }

    /// <summary>
    /// Gets calculation characteristics.
    /// </summary>
    ISectModelCalcChar Chars { get; }

    /// <summary>
    /// Gets and sets identifier
    /// </summary>
    int Id { get; set; }   
    
    /// <summary>
    /// Gets and sets time in day.
    /// </summary>
    double Time { get; set; }

    /// <summary>
    /// Gets, sets phase identifier.
    /// </summary>
    int? Phase { get; set; }

    /// <summary>
    /// Gets parent component.
    /// </summary>
    Object ParentComponent { get; }

    /// <summary>
    /// Gets whether attributed by mask.
    /// </summary>
    /// <param name="mask">Mask.</param>
    /// <returns><c>true</c> if attributed by given mask; <c>false</c> otherwise. </returns>
    bool IsAttributedBy(int mask);

    /// <summary>
    /// Gets material.
    /// </summary>
    IMaterial Material { get; }
  }

  /// <summary>
  /// Defines interface for concrete diagram.
  /// </summary>
  public interface IConcreteDiagramData
  {    
    /// <summary>
    /// Gets whether is allowed to perform check for specific time.
    /// </summary>
    bool AllowCheckInAgeLess3Days(int index);

    /// <summary>
    /// Gets time axis.
    /// </summary>
    ITimeAxis GetTimeAxis(int index);
  }

  /// <summary>
  /// Fatigue: in agreement to EN 1992-2 6.8.8(3)
  /// </summary>
  public enum FatigueTypeOfReinforcement
  {
    /// <summary>
    /// Kinds of reinforcing steel used to choose fatigue parameters; stored integers depend on this
    /// order.
    /// </summary>
    Straight,
    BentBars,
    WeldedBars,
    WireFabrics,
    SplicingDevices
  }

  /// <summary>
  /// Fatigue: in agreement to EN 1992-2 6.8.8(3)
  /// </summary>
  public enum FatigueTypeOfPrestressingSteel
  {
    /// <summary>
    /// Kinds of prestressing steel used for fatigue; post-tensioned variants differ by duct type
    /// and tendon curvature.
    /// </summary>
    PostTensioningSingleStrandsInPlasticDucts,
    PostTensioningStraightTendonsOrCurvedTendonsInPlasticDucts,
    PostTensioningCurvedTendonsInSteelDucts,
    PostTensioningSplicingDevices,
    PreTensioning,
    ExternalTendon
  }

  /// <summary>
  /// Wraps data needed to be known before critical crack calculation.
  /// </summary>
  public interface IComponentInitial
  {
    /// <summary>
    /// Gets and sets current time plane.
    /// </summary>
    PlaneDeformation CurrentTimePlane { get; set; }
    
    /// <summary>
    /// Gets and sets check time plane.
    /// </summary>
    PlaneDeformation CheckTimePlane { get; set; }

    /// <summary>
    /// Gets and sets check time internal forces at the end of phase from which is the concrete
    /// component considered.
    /// </summary>
    InternalForce CheckInternalForce { get; set; }

    /// <summary>
    /// Gets and sets plane deformation in creep.
    /// </summary>
    PlaneDeformation CreepPlane { get; set; }

    /// <summary>
    /// Gets and sets elastic modulus - E.
    /// </summary>
    double E { get; set; }

    /// <summary>
    /// Gets and sets index of phase in which the component started.
    /// </summary>
    double Index { get; set; }
  }
  
  /// <summary>
  /// Wraps characteristics of cross-section settings for calculation of cross-section
  /// characteristics.
  /// </summary>
  public interface ICSSCharsSettings
  {
    /// <summary>
    /// Gets and sets mask of section model components being processed.
    /// </summary>
    int ComponentMask { get; set; }

    /// <summary>
    /// Gets and sets mask of section model components to be subtracted.
    /// </summary>
    int SubtractMask { get; set; }

    /// <summary>
    /// Gets and sets characteristics to be processed by the section model component.
    /// </summary>
    TypeOfCharacteristics CharsType { get; set; }

    /// <summary>
    /// Gets and sets type of CSS components to work with.
    /// </summary>
    ModelCompSelection CssType { get; set; }

    /// <summary>
    /// Defines relation of parameters to CSS.
    /// </summary>
    CssCharacteristicsRelation Relation { get; set; }

    /// <summary>
    /// Gets and sets loading on component.
    /// </summary>
    ComponentLoading Loading { get; set; }

    /// <summary>
    /// Gets and sets set of component deformation values.
    /// </summary>
    PlaneDeformation Plane { get; set; }

    /// <summary>
    /// Gets and sets E - modulus.
    /// </summary>
    EModulusType Emodulus { get; set; }

    /// <summary>
    /// Gets or sets calculation point.
    /// </summary>
    IdaComPoint2D Point { get; set; }    
    
    /// <summary>
    /// Sets loading parameters for calculation.
    /// </summary>
    /// <param name="loading">Loading of component</param>
    /// <param name="plane">Set of component deformation values.</param>
    void SetLoadingParameters(ComponentLoading loading, PlaneDeformation plane);
  }

  /// <summary>
  /// Covers interface for all geometric shear stirrups components used in CSS geometric model.
  /// </summary>
  public interface IGeomStirrupCompModel : IGeomSectCompModel, ICloneable
  {
    /// <summary>
    /// Gets geometry.
    /// </summary>
    IPolyLine2D Geometry { get; }

    /// <summary>
    /// Gets parent component.
    /// </summary>
    IGeomSectCompModel Owner { get; }

    /// <summary>
    /// Gets diameter of stirrup.
    /// </summary>
    double Diameter { get; }

    /// <summary>
    /// Gets area of stirrup.
    /// </summary>
    double As { get; }

    /// <summary>
    /// Gets area coefficient.
    /// </summary>
    double AreaCoeff { get; }

    /// <summary>
    /// Gets whether calculated in shear.
    /// </summary>
    bool ShearCheck { get; }

    /// <summary>
    /// Gets whether calculated in torsion.
    /// </summary>
    bool TorsionCheck { get; }

    /// <summary>
    /// Gets distance measured in direction of stirrup normal vector.
    /// </summary>
    double Distance { get; }

    /// <summary>
    /// Gets diameter of inner mandrel of stirrup.
    /// </summary>
    double InnerDiameterOfMandrel { get; }
  }

  /// <summary>
  /// Covers interface for all geometric shear translate reinforcement components used in CSS geometric model.
  /// </summary>
  public interface IGeomTransBarCompModel : IGeomSectCompModel, ICloneable
  {
    /// <summary>
    /// Gets and sets geometry.
    /// </summary>
    IPolyLine2D Geometry { get; set; }

    /// <summary>
    /// Gets and sets parent component.
    /// </summary>
    IGeomSectCompModel Owner { get; set; }

    /// <summary>
    /// Gets and sets diameter of stirrup.
    /// </summary>
    double Diameter { get; set; }

    /// <summary>
    /// Gets area of stirrup.
    /// </summary>
    double As { get; }

    /// <summary>
    /// Gets and sets distance measured in direction of stirrup normal vector.
    /// </summary>
    double Distance { get; set; }
  }

  /// <summary>
  /// Covers interface for all prestressing tendon components used in CSS geometric model.
  /// </summary>
  public interface IGeomTendonComponent : IGeomBarComponent, IGeomSectCompModel, ICloneable
  {
    /// <summary>
    /// Gets parent component.
    /// </summary>
    IGeomSectCompModel DuctOwner { get; }

    /// <summary>
    /// Gets tendon inclination in xy plane
    /// </summary>
    double InclinationXY { get; }

    /// <summary>
    /// Gets tendon inclination in xz plane
    /// </summary>
    double InclinationXZ { get; }

    /// <summary>
    /// Gets tendon attribute with additional data (as anchors..)
    /// </summary>
    CssTendonModelAttribute TendonAttribute { get; }
  }
}
