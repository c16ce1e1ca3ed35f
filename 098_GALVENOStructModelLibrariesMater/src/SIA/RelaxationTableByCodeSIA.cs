/*
 * Derives prestressing-steel relaxation from a single SIA relaxation curve, chosen by the
 * relaxation class of the attached steel. The two overrides divide a stress by the material's
 * comparative strength, bound the ratio and pass it to the internal Calculate methods.
 * CalculateFinalRelaxataion reads the curve, while CalculateRelativeDecreaseOfStress uses a
 * closed-form time factor. RelaxationTableByTableSIA builds its default rows from an instance of
 * this class.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using CI.Mathematics;

namespace GALVENO.StructModel.Libraries.Material.SIA
{
  public class RelaxationTableByCodeSIA : RelaxationTable, IRelaxationTableSIA
  {
    public RelaxationTableByCodeSIA()
    {
    }

    public RelaxationTableByCodeSIA(IMatPrestressSteel material)
      : base(material)
    {
    }

    [XmlIgnore]
    public RelaxationClassTypeSIA RelaxationClass
    {
      get
      {
        // Without a material, the class falls back to ClassOneInstantTension, so the curve lookups
        // still get a graph.
        if (Material == null)
          return RelaxationClassTypeSIA.ClassOneInstantTension;
        return (Material as IMatPrestressSteelSIA).RelaxationClass;
      }
      set
      {
      }
    }

    [XmlIgnore]
    public double Ro1000
    {
      get
      {
        // The curve value at ratio 0.8 is divided by 100, so a curve reading of 4.5 gives 0.045.
        return GetRo1000() / 100.0;
      }
      set
      {
      }
    }

    public double RoInfinity
    {
      get
      {
        if (Material == null)
          return 0.0;
        // The reference stress is 0.8·Fpk, and the result is final relaxation as a fraction of
        // that stress.
        double stress = 0.8 * (Material as IMatPrestressSteelSIA).Fpk;
        return GetFinalRelaxation(stress) / stress;
      }
    }

    protected override double GetFinalRelaxation(double stress)
    {
      if (Material == null)
        return 0.0;
      double totalStress = Material.RelaxationComparativeStrength();
      double ratio = stress / totalStress;
      // The ratio is bounded to [0, 1] before the curve lookup, so an overstressed tendon is
      // treated like one at full comparative strength.
      if ((ratio).IsGreater(1.0, 1E-10))
        ratio = 1.0;
      if ((ratio).IsLesser(0.0, 1E-10))
        ratio = 0.0;
      return CalculateFinalRelaxataion(ratio) * stress;
    }

    protected override double GetRelativeDecreaseOfStress(double stress, double deltat)
    {
      if (Material == null)
        return 0.0;
      double totalStress = Material.RelaxationComparativeStrength();
      double ratio = stress / totalStress;
      // Above the comparative strength, the whole stress decrease (1.0) is returned at once,
      // unlike GetFinalRelaxation, which clamps instead.
      if ((ratio).IsGreater(1.0, 1E-10))
        return 1.0;
      if ((ratio).IsLesser(0.0, 1E-10))
        ratio = 0.0;
      return CalculateRelativeDecreaseOfStress(ratio, deltat);
    }

    private double GetRo1000()
    {
      Graph relaxationDiagram = TableSIA.GetGraphRelaxation(RelaxationClass);
      List<GraphMessageItem> graphMessageItemList = new List<GraphMessageItem>();
      double? valueFromGraph = relaxationDiagram.GetValueFromGraph(0.8, graphMessageItemList);
      return valueFromGraph.HasValue ? valueFromGraph.Value : 0.0;
    }

    internal double CalculateFinalRelaxataion(double ratio)
    {
      if ((ratio).IsZero(1E-09))
        return 0.0;
      Graph relaxationDiagram = TableSIA.GetGraphRelaxation(RelaxationClass);
      List<GraphMessageItem> graphMessageItemList = new List<GraphMessageItem>();
      double? valueFromGraph = relaxationDiagram.GetValueFromGraph(ratio, graphMessageItemList);
      double percent = 100.0;
      // The curve reading is divided by 100 and then tripled, so a reading of 5 returns 0.15. A
      // failed lookup yields 0.
      return valueFromGraph.HasValue ? valueFromGraph.Value / percent * 3.0 : 0.0;
    }

    internal static double CalculateRelativeDecreaseOfStress(double ratio, double deltat)
    {
      if ((ratio).IsZero(1E-09) || (deltat).IsZero(1E-09))
        return 0.0;
      double factor = 1.0;
      // For ratio 0.7 and deltat = 3600·1000, the base is 1000/500000 = 0.002 and the exponent is
      // 0.75·0.3 = 0.225, so the factor is about 0.247. If the threshold test fails, the factor
      // stays 1.
      if ((deltat / 3600.0 - 500000.0).IsLesser(1.0, 1.0))
        factor = System.Math.Pow(deltat / 3600.0 / 500000.0, 0.75 * (1.0 - ratio));
      return factor;
    }
  }
}
