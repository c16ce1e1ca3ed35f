/*
 * Stores relaxation as a user-editable table of rows keyed by stress ratio, each row holding a
 * final relaxation and a list of relative relaxations over deltat. The material constructor, or an
 * explicit CreateDefaultTable call, fills the rows by sampling a RelaxationTableByCodeSIA for the
 * same material at fixed ratios and times. Lookups clamp stress over comparative strength like the
 * code-based class, sort the rows, then interpolate linearly between neighbouring ratios and, for
 * stress decrease, between neighbouring times as well. Rows are sorted in place during every
 * lookup, so the exposed list order changes after a query.
 */
using System.Collections.Generic;

namespace GALVENO.StructModel.Libraries.Material.SIA
{
  public class RelaxationTableByTableSIA : RelaxationTable, IRelaxationTableSIA
  {
    /// <summary>
    /// The rows are exposed directly through RatioRelaxation. Lookups sort this list and then walk
    /// it expecting ascending Ratio.
    /// </summary>
    private readonly List<RatioRelaxationTable> ratioRelaxationTable = new List<RatioRelaxationTable>();

    public RelaxationTableByTableSIA()
    {
    }

    public RelaxationTableByTableSIA(IMatPrestressSteel material)
      : base(material)
    {
      // Only this constructor fills the table; the parameterless one leaves it empty, so every
      // lookup returns 0 until rows are added.
      this.CreateDefaultTable();
    }

    public List<RatioRelaxationTable> RatioRelaxation
    {
      get
      {
        return this.ratioRelaxationTable;
      }
    }

    public RelaxationClassTypeSIA RelaxationClass
    {
      get
      {
        if (this.Material == null)
          return RelaxationClassTypeSIA.ClassOneInstantTension;
        return (this.Material as IMatPrestressSteelSIA).RelaxationClass;
      }
      set
      {
      }
    }

    public double Ro1000
    {
      get
      {
        // This value is a fixed 0.045 and does not depend on the table rows.
        return 0.045;
      }
      set
      {
      }
    }

    public double RoInfinity
    {
      get
      {
        if (this.Material == null)
          return 0.0;
        double stress = 0.8 * (this.Material as IMatPrestressSteelSIA).Fpk;
        return this.GetFinalRelaxation(stress) / stress;
      }
    }

    public void CreateDefaultTable()
    {
      if (this.Material == null)
        return;
      // Rebuilding discards any edited rows. Without a material, the method returns early and the
      // existing rows are kept.
      this.ratioRelaxationTable.Clear();
      RelaxationTableByCodeSIA defaultTable = new RelaxationTableByCodeSIA(this.Material);
      double comparativeStrength = this.Material.RelaxationComparativeStrength();
      double[] numArray = new double[20]
      {
        0.0,
        120.0,
        180.0,
        300.0,
        600.0,
        1200.0,
        3600.0,
        18000.0,
        72000.0,
        360000.0,
        720000.0,
        1800000.0,
        3600000.0,
        8640000.0,
        31536000.0,
        86400000.0,
        315360000.0,
        864000000.0,
        1576800000.0,
        1800000000.0
      };
      // Index 0 gives ratio 0 and index k gives 1/k, so 11 rows are built at 0, 1, 0.5, 0.333…,
      // down to 0.1. They are inserted out of ratio order and rely on the later Sort.
      for (long ratioIndex = 0; ratioIndex < 11L; ++ratioIndex)
      {
        double ratio = 0.0;
        if (ratioIndex != 0L)
          ratio = 1.0 / (double) ratioIndex;
        RatioRelaxationTable relaxationTable = new RatioRelaxationTable();
        relaxationTable.Ratio = ratio;
        // The stored final relaxation is divided by the comparative strength, making it relative
        // to that strength rather than to the sampled stress.
        relaxationTable.FinalRelaxation = defaultTable.FinalRelaxation(comparativeStrength * ratio) / comparativeStrength;
        relaxationTable.DeltatTable.Clear();
        foreach (double num in numArray)
          relaxationTable.DeltatTable.Add(new RatioDeltatTable()
          {
            Deltat = num,
            RelativeRelaxation = defaultTable.RelativeDecreaseOfStress(comparativeStrength * ratio, num)
          });
        this.ratioRelaxationTable.Add(relaxationTable);
      }
    }

    protected override double GetFinalRelaxation(double stress)
    {
      if (this.Material == null)
        return 0.0;
      double totalStress = this.Material.RelaxationComparativeStrength();
      double ratio = stress / totalStress;
      if ((ratio).IsGreater(1.0, 1E-10))
        ratio = 1.0;
      if ((ratio).IsLesser(0.0, 1E-10))
        ratio = 0.0;
      return this.CalculateFinalRelaxataion(ratio) * stress;
    }

    protected override double GetRelativeDecreaseOfStress(double stress, double deltat)
    {
      if (this.Material == null)
        return 0.0;
      double totalStress = this.Material.RelaxationComparativeStrength();
      double ratio = stress / totalStress;
      if ((ratio).IsGreater(1.0, 1E-10))
        return 1.0;
      if ((ratio).IsLesser(0.0, 1E-10))
        ratio = 0.0;
      return this.CalculateRelativeDecreaseOfStress(ratio, deltat);
    }

    /// <summary>
    /// A ratio matching a row returns that row's value. A ratio strictly between two rows is
    /// interpolated linearly, so 0.75 between rows 0.5 and 1 gives factor 0.5 and the midpoint of
    /// their values. A ratio below the first row, or above the last, returns 0.
    /// </summary>
    private double CalculateFinalRelaxataion(double ratio)
    {
      if ((ratio).IsZero(1E-09))
        return 0.0;
      double result = 0.0;
      // The Sort uses the row type's own comparison; the walk below only works if that orders rows
      // by ascending Ratio.
      this.ratioRelaxationTable.Sort();
      double previousRatio = 0.0;
      double previousRelaxation = 0.0;
      bool isFirst = true;
      foreach (RatioRelaxationTable relaxationTable in this.ratioRelaxationTable)
      {
        double currentRatio = relaxationTable.Ratio;
        if ((ratio).IsEqual(currentRatio, 1E-09))
          return relaxationTable.FinalRelaxation;
        if (isFirst && (ratio).IsLesser(currentRatio, 1E-09))
          return 0.0;
        if (!isFirst && (ratio).IsGreater(previousRatio, 1E-09) && (ratio).IsLesser(currentRatio, 1E-09))
        {
          double factor = (ratio - previousRatio) / (currentRatio - previousRatio);
          return (relaxationTable.FinalRelaxation - previousRelaxation) * factor + previousRelaxation;
        }
        previousRatio = currentRatio;
        previousRelaxation = relaxationTable.FinalRelaxation;
        isFirst = false;
      }
      return result;
    }

    /// <summary>
    /// This is a two-step interpolation. First it finds either a row equal to the ratio or the pair
    /// of rows bracketing it, then interpolates each chosen row over deltat, then blends the two
    /// results by the ratio factor. A ratio outside the table yields 0.
    /// </summary>
    private double CalculateRelativeDecreaseOfStress(double ratio, double deltat)
    {
      if ((ratio).IsZero(1E-09) || (deltat).IsZero(1E-09))
        return 0.0;
      double result = 0.0;
      int equalIndex = -1;
      int upperIndex = -1;
      int currentIndex = -1;
      this.ratioRelaxationTable.Sort();
      double previousRatio = 0.0;
      double ratioFactor = 0.0;
      bool isFirstRatio = true;
      foreach (RatioRelaxationTable relaxationTable in this.ratioRelaxationTable)
      {
        ++currentIndex;
        double currentRatio = relaxationTable.Ratio;
        if ((ratio).IsEqual(currentRatio, 1E-09))
        {
          equalIndex = currentIndex;
          upperIndex = -1;
          break;
        }
        if (isFirstRatio && (ratio).IsLesser(currentRatio, 1E-09))
          return 0.0;
        if (!isFirstRatio && (ratio).IsGreater(previousRatio, 1E-09) && (ratio).IsLesser(currentRatio, 1E-09))
        {
          upperIndex = currentIndex;
          ratioFactor = (ratio - previousRatio) / (currentRatio - previousRatio);
          break;
        }
        previousRatio = currentRatio;
        isFirstRatio = false;
      }
      // Neither an equal row nor a bracketing pair was found, so the ratio lies outside the row
      // range.
      if (equalIndex < 0 && upperIndex < 0)
        return 0.0;
      // For a bracketing pair, the lower row is the one just before the upper row in the sorted
      // list, so one or two rows are read.
      int lowerIndex = equalIndex >= 0 ? equalIndex : upperIndex - 1;
      int tableCount = upperIndex > -1 ? 2 : 1;
      double lowerValue = 0.0;
      double upperValue = 0.0;
      for (int index = 0; index < tableCount; ++index)
      {
        // Each row's times are sorted ascending before the walk, mirroring the ratio walk above.
        int tableIndex = index == 0 ? lowerIndex : upperIndex;
        (this.ratioRelaxationTable[tableIndex].DeltatTable as List<IRatioDeltatTable>).Sort();
        double currentDeltat = 0.0;
        double previousDeltat = 0.0;
        double previousRelaxation = 0.0;
        double value = 0.0;
        bool isFirstDeltat = true;
        foreach (RatioDeltatTable deltatTable in this.ratioRelaxationTable[tableIndex].DeltatTable)
        {
          currentDeltat = deltatTable.Deltat;
          if ((deltat).IsEqual(currentDeltat, 1E-09))
          {
            value = deltatTable.RelativeRelaxation;
            break;
          }
          // A time before the first entry leaves value at 0 for this row; past the last one it holds
          // the last entry's value.
          if (isFirstDeltat && (deltat).IsLesser(currentDeltat, 1E-09))
            break;
          if (!isFirstDeltat && (deltat).IsGreater(previousDeltat, 1E-09) && (deltat).IsLesser(currentDeltat, 1E-09))
          {
            double deltatFactor = (deltat - previousDeltat) / (currentDeltat - previousDeltat);
            value = (deltatTable.RelativeRelaxation - previousRelaxation) * deltatFactor + previousRelaxation;
            break;
          }
          previousDeltat = currentDeltat;
          previousRelaxation = value = deltatTable.RelativeRelaxation;
          isFirstDeltat = false;
        }
        if (index == 0)
          lowerValue = value;
        else
          upperValue = value;
      }
      // With lower 0.2, upper 0.4 and ratio factor 0.5, the blended result is 0.3. With an exact
      // ratio match only the lower value is used.
      result = lowerValue;
      if (upperIndex > -1)
        result = (upperValue - lowerValue) * ratioFactor + lowerValue;
      return result;
    }
  }
}
