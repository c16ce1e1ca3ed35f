/*
 * Describes input for designing layered points in a section: IDesignData groups its settings into
 * upper, lower and shear sets, each with the same five members, while IDesignPoint describes one
 * point of a layer, whose type, layer id, Sigma and AdditionalForce can be set and whose other
 * values are read-only.
 */
using GALVENO.Services.Concrete.ServicePoint.Calculations;
using System;

namespace GALVENO.ServiceTypes.Concrete
{
  public interface IDesignData
  {
    /// <summary>
    /// Flag that switches the upper set on; the lower and shear sets mirror this layout.
    /// </summary>
    bool UpperLayer { get;set; }
    int UpperLayerId { get; set; }
    GALVENO.Geometry2D.IdaComPoint2D UpperPosition { get; set; }
    double UpperDiameter { get; set; }
    GALVENO.StructModel.Libraries.Material.IMaterial UpperMaterial { get; set; }

    bool LowerLayer { get; set; }
    int LowerLayerId { get; set; }
    GALVENO.Geometry2D.IdaComPoint2D LowerPosition { get; set; }
    double LowerDiameter { get; set; }
    GALVENO.StructModel.Libraries.Material.IMaterial LowerMaterial { get; set; }

    bool ShearLayer { get; set; }
    int ShearLayerId { get; set; }
    GALVENO.Geometry2D.IdaComPoint2D ShearPosition { get; set; }
    double ShearDiameter { get; set; }
    GALVENO.StructModel.Libraries.Material.IMaterial ShearMaterial { get; set; }
  }

  public interface IDesignPoint
  {
    DesignLayerType Type { get; set; }
    int LayerId { get; set; }
    GALVENO.Geometry2D.IdaComPoint2D Position { get; }
    double Diameter { get; }
    GALVENO.StructModel.Libraries.Material.IMaterial Material { get; }
    double As { get; }
    double Distance { get; }
    double Eps { get; }
    double Sigma { get; set; }
    double AdditionalForce { get; set; }
    int Number { get; }
  }
}
