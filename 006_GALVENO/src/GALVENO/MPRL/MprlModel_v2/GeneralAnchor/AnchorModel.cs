/*
 * Describes one anchor as an immutable record. The anchor grade and epoxy grade are held by id
 * rather than as objects, so a caller resolves them separately. The nut, washer and tension and
 * shear behaviour are held as nested model objects.
 */
using System;

namespace GALVENO.MPRL.MprlModel_v2.GeneralAnchor
{
  public sealed class AnchorModel
  {
    /// <summary>
    /// Copies every argument straight into its property with no checks or derivation. Area and
    /// TensileArea are stored as given and are not computed from Diameter, so the caller must keep
    /// them consistent.
    /// </summary>
    public AnchorModel(
      Guid id, 
      Guid epoxyGradeId, 
      Guid anchorGradeId, 
      string name,
      double diameter,
      double boreHole,
      NutModel nut,
      WasherModel washerAtHead,
      double area,
      double tensileArea,
      BehaviorInTensionModel behaviorInTension,
      BehaviorInShearModel behaviorInShear,
      bool crackedConcrete,
      string description,
      Guid tableId,
      Guid anchorGradeTableId)
    {
      this.Id = id;
      this.EpoxyGradeId = epoxyGradeId;
      this.AnchorGradeId = anchorGradeId;
      this.Name = name;
      this.Diameter = diameter;
      this.BoreHole = boreHole;
      this.Nut = nut;
      this.WasherAtHead = washerAtHead;
      this.Area = area;
      this.TensileArea = tensileArea;
      this.BehaviorInTension = behaviorInTension;
      this.BehaviorInShear = behaviorInShear;
      this.CrackedConcrete = crackedConcrete;
      this.Description = description;
      this.TableId = tableId;
      this.AnchorGradeTableId = anchorGradeTableId;
    }

    public Guid Id { get; }

    public Guid EpoxyGradeId { get; }

    /// <summary>
    /// Only the grade's id is kept; together with AnchorGradeTableId it identifies which table the
    /// grade lives in.
    /// </summary>
    public Guid AnchorGradeId { get; }

    public string Name { get; }

    public double Diameter { get; }

    public double BoreHole { get; }

    /// <summary>
    /// Held by reference, so a null nut or washer passed in stays null.
    /// </summary>
    public NutModel Nut { get; }
    
    public WasherModel WasherAtHead { get; }
    
    public double Area { get; }
    
    public double TensileArea { get; }
    
    public BehaviorInTensionModel BehaviorInTension { get; }

    public BehaviorInShearModel BehaviorInShear { get; }

    /// <summary>
    /// Stored as passed and never derived from the other values in this class.
    /// </summary>
    public bool CrackedConcrete { get; }
    
    public string Description { get; }

    public Guid TableId { get; }

    public Guid AnchorGradeTableId { get; }
  }
}
