/*
 * Holds the properties of one anchor grade as an immutable record. The constructor is the only
 * place values are set, and every property is getter-only. TableId ties the grade to the table it
 * came from.
 */
using System;

namespace GALVENO.MPRL.MprlModel_v2.GeneralAnchor
{
  public sealed class AnchorGradeModel
  {
    /// <summary>
    /// Stores each argument as given, without validation, so a null name or a zero or negative
    /// value is kept unchanged.
    /// </summary>
    public AnchorGradeModel(
      Guid id, 
      string name,
      double fUb,
      double fYb,
      double e,
      double g,
      double poisson,
      double unitMass,
      double elongation,
      string description,
      Guid tableId)
    {
      this.Id = id;
      this.Name = name;
      this.FUb = fUb;
      this.FYb = fYb;
      this.E = e;
      this.G = g;
      this.Poisson = poisson;
      this.UnitMass = unitMass;
      this.Elongation = elongation;
      this.Description = description;
      this.TableId = tableId;
    }

    public Guid Id { get; }

    public string Name { get; }

    public double FUb { get; }

    public double FYb { get; }

    public double E { get; }

    public double G { get; }

    public double Poisson { get; }

    public double UnitMass { get; }

    public double Elongation { get; }

    public string Description { get; }

    public Guid TableId { get; }
  }
}
