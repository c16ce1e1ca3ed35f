/*
 * Simple mutable bolt-grade material that satisfies IMprlMaterialBoltGrade and its base interfaces
 * with plain auto-properties. Every value is set directly by the caller. None of the setters calls
 * RaisePropertyChanged, so changes produce no notifications.
 */
namespace GALVENO.MPRL.MprlModel_v2.Material.Other
{
  using System;
  using SyneLin.MprlModel;
  using SyneLin.MprlModel.Material;

  public sealed class MaterialBoltGradeSimple : IMprlMaterialBoltGrade
  {
    #region Implementation of IMprlMaterialBoltGrade

    /// <summary>
    /// Fub and Fyb keep whatever value is assigned and are not checked against each other.
    /// </summary>
    public double Fub { get; set; }

    public double Fyb { get; set; }

    public double Elongation { get; set; }

    #endregion

    #region Implementation of IMprlElement

    public string Name { get; set; }

    public Guid DatabaseTableUniqueId { get; set; }

    public Guid UniqueElementId { get; set; }

    #endregion

    #region Implementation of IMprlMaterial

    public double E { get; set; }

    public double G { get; set; }

    public double Poisson { get; set; }

    public double UnitMass { get; set; }

    /// <summary>
    /// The thermal properties are never set inside this class, so they stay 0 unless a caller
    /// assigns them.
    /// </summary>
    public double SpecificHeat { get; set; }

    public double ThermalExpansion { get; set; }

    public double ThermalConductivity { get; set; }

    /// <summary>
    /// Unassigned enum properties hold their enum's zero value.
    /// </summary>
    public MaterialType MaterialType { get; set; }

    public CountryCode CountryCode { get; set; }

    public void RaisePropertyChanged(string name)
    {
      throw new NotImplementedException();
    }

    #endregion
  }
}
