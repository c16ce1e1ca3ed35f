namespace GALVENO.StructModel.Libraries.Material.AUS
{
  using System.Runtime.InteropServices;
  using GALVENO.StructModel.Libraries.Material;
  using GALVENO.DataModel;

  /// <summary>
  /// Interface to MatReinforcement for Australian code (no alpha factor).
  /// </summary>
  [GuidAttribute("12DC307A-3027-4C04-863E-23E9ED0D178C")]
  [ComVisible(true)]
  public interface IMatReinforcementAUS : GALVENO.StructModel.Libraries.Material.IMatReinforcement
  {
    // Yield strength of reinforcement
    double Fsy { get; set; }

    // Ultimate strength of reinforcement   
    double Fsu { get; set; }

    // Limiting tensile strain
    double EpsilonSy { get; set; }

    // Limiting tensile elongation at maximum force
    double EpsilonSu { get; set; }

    // Ductility class - alpha factor
    DuctilityClassTypeAUS DuctilityClass { get; set; }
    
    // Diagram type
    ReinfDiagramType DiagramType { get; set; }
  }
}
