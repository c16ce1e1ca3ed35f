/*
 * Wraps an EndPlateData record so the connection script engine can work with it. Plain values such
 * as offsets, radii, thickness and the notch and backing-plate settings read and write straight
 * through to the record. Weld, anchoring and fastening records are each wrapped once in the
 * constructor, using the same engine. References to related members and the related plate are
 * resolved with EvaluateValue the first time they are read, then kept in private fields.
 */
using SyneLin.Connections.Data;
using SyneLin.Connections.Data.PlateEditor;
using SyneLin.Connections.Model;
using System.Collections.Generic;

namespace SyneLin.Connections.Wrapper
{
  public class EndPlateParamWrp : ConnectionParamWrapper<EndPlateData>, IEndPlateParam, IConnectionPartData
  {
    /// <summary>
    /// A child wrapper is built only when its record is non-null, so MemberWeld, MemberFlangesWeld,
    /// PlateWeld, Anchoring and Fastening return null when the matching data is absent.
    /// </summary>
    public EndPlateParamWrp(IConnectionScriptEngine engine, EndPlateData data) : base(engine, data)
    {            
      if(data.MemberWeld != null)
      {
        memberWeld = new WeldDataWrp(engine, data.MemberWeld);
      }
      if(data.MemberFlangesWeld != null)
      {
        memberFlangesWeld = new WeldDataWrp(engine, data.MemberFlangesWeld);
      }
      if(data.PlateWeld != null)
      {
        plateWeld = new WeldDataWrp(engine, data.PlateWeld);
      }

      if (data.Anchors != null)
      {
				anchoring = new AnchoringParamWrp(engine, data.Anchors);
			}
      if(data.Fastening != null)
      {
        fastening = new FasteningParamWrp(engine, data.Fastening);
      }

      // Init runs last, after every child field has been assigned, so all of them are already set
      // when it runs.
      this.Init();
    }

    /// <summary>
    /// Each of these properties reads or writes the same property on Data, with no validation or
    /// caching, so a set changes the wrapped EndPlateData at once.
    /// </summary>
    public ConnectionType ConnectionType { get => Data.ConnectionType; set => Data.ConnectionType = value; }
    public PlateSizeMethodTypes PlateSizeMethod { get => Data.PlateSizeMethod; set => Data.PlateSizeMethod = value; }
    public double OffsetTop { get => Data.OffsetTop; set => Data.OffsetTop = value; }
    public double OffsetBottom { get => Data.OffsetBottom; set => Data.OffsetBottom = value; }
    public double OffsetLeft { get => Data.OffsetLeft; set => Data.OffsetLeft = value; }
    public double OffsetRight { get => Data.OffsetRight; set => Data.OffsetRight = value; }
    public double OuterRadius { get => Data.OuterRadius; set => Data.OuterRadius = value; }
    public double InnerRadius { get => Data.InnerRadius; set => Data.InnerRadius = value; }
    public double HorizontalShift { get => Data.HorizontalShift; set => Data.HorizontalShift = value; }
    public double HeightOfWeldedEp { get => Data.HeightOfWeldedEp; set => Data.HeightOfWeldedEp = value; }
    public double WidthOfWeldedEp { get => Data.WidthOfWeldedEp; set => Data.WidthOfWeldedEp = value; }
    public double Thickness { get => Data.Thickness; set => Data.Thickness = value; }
    public string PlateMaterialName { get => Data.PlateMaterialName; set => Data.PlateMaterialName = value; }
    /// <summary>
    /// The wrapper passes the list reference through as is and does not copy it.
    /// </summary>
    public IList<PlateEditorData> ShapeData { get => Data.ShapeData; set => Data.ShapeData = value; }
    public int OperationId { get => Data.OperationId; set => Data.OperationId = value; }
    public string Name { get => Data.Name; set => Data.Name = value; }
    public bool IsActive { get => Data.IsActive; set => Data.IsActive = value; }

    /// <summary>
    /// Holds the resolved related member; null means it has not been evaluated yet.
    /// </summary>
    private IConnectedBeam relatedMember;
    /// <summary>
    /// Gets the related member (read only).
    /// </summary>
    public IConnectedBeam RelatedMember
    {
      get
      {
        // The value is evaluated on the first read and reused afterwards. Later changes to
        // Data.RelatedMember are not picked up once the field is set. If evaluation yields null,
        // it is tried again on the next read.
        if (relatedMember == null)
        {
          relatedMember = this.EvaluateValue<IConnectedBeam>(Data.RelatedMember);
        }
        return relatedMember;
      }
    }

    private IPlate relatedPlate;
    /// <summary>
    /// Gets the related plate (read only).
    /// </summary>
    public IPlate RelatedPlate
    {
      get
      {
        // Uses the same lazy pattern as RelatedMember: Data.RelatedPlate is resolved once, and the
        // IPlate result is cached.
        if (relatedPlate == null)
        {
          relatedPlate = this.EvaluateValue<IPlate>(Data.RelatedPlate);
        }
        return relatedPlate;
      }
    }

    private IConnectedBeam member1;
    /// <summary>
    /// Gets the Member1 member (read only).
    /// </summary>
    public IConnectedBeam Member1
    {
      get
      {
        // Member1 and Member2 each cache their own evaluated beam, independently of RelatedMember,
        // even if the underlying data points to the same member.
        if (member1 == null)
        {
          member1 = this.EvaluateValue<IConnectedBeam>(Data.Member1);
        }
        return member1;
      }
    }

    private IConnectedBeam member2;
    /// <summary>
    /// Gets the Member2 member (read only).
    /// </summary>
    public IConnectedBeam Member2
    {
      get
      {
        if (member2 == null)
        {
          member2 = this.EvaluateValue<IConnectedBeam>(Data.Member2);
        }
        return member2;
      }
    }

    /// <summary>
    /// IsWeld is a pass-through flag, and nothing here ties it to whether the weld wrappers exist.
    /// </summary>
    public bool IsWeld { get => Data.IsWeld; set => Data.IsWeld = value; }

    /// <summary>
    /// The weld wrappers have getters only and are fixed at construction, so replacing
    /// Data.MemberWeld afterwards does not change what MemberWeld returns.
    /// </summary>
    private IWeldDataParam memberWeld;
    /// <summary>
    /// Gets the MemberWeld member (read only).
    /// </summary>
    public IWeldDataParam MemberWeld
    {
      get => memberWeld;
    }

    private IWeldDataParam memberFlangesWeld;
    /// <summary>
    /// Gets the MemberFlangesWeld member (read only).
    /// </summary>
    public IWeldDataParam MemberFlangesWeld
    {
      get => memberFlangesWeld;
    }
    private IWeldDataParam plateWeld;
    /// <summary>
    /// Gets the PlateWeld member (read only).
    /// </summary>
    public IWeldDataParam PlateWeld
    {
      get => plateWeld;
    }

    /// <summary>
    /// Built from Data.Anchors in the constructor. Like the weld wrappers, it is fixed once
    /// created.
    /// </summary>
    private IAnchoring anchoring;
    /// <summary>
    /// Gets the Anchoring member (read only).
    /// </summary>
    public IAnchoring Anchoring
    {
      get => anchoring;
    }

    private IFastening fastening;
    /// <summary>
    /// Gets the Fastening member (read only).
    /// </summary>
    public IFastening Fastening
    {
      get => fastening;
    }
    
    /// <summary>
    /// The notch, remaining-part and backing-plate settings below are direct pass-throughs to Data,
    /// like the scalar properties above.
    /// </summary>
    public bool CreateNotch { get => Data.CreateNotch; set => Data.CreateNotch = value; }
    public double NotchOffset { get => Data.NotchOffset; set => Data.NotchOffset = value; }
    public AddedMemberPartCode RemainingPart1 { get => Data.RemainingPart1; set => Data.RemainingPart1 = value; }
    public bool IsBackingPlate { get => Data.IsBackingPlate; set => Data.IsBackingPlate = value; }
    public double BackingPlateThickness { get => Data.BackingPlateThickness; set => Data.BackingPlateThickness = value; }
    public double BackingPlateOffset { get => Data.BackingPlateOffset; set => Data.BackingPlateOffset = value; }
    public double BackingPlateOffsetTop { get => Data.BackingPlateOffsetTop; set => Data.BackingPlateOffsetTop = value; }
    public double BackingPlateOffsetBottom { get => Data.BackingPlateOffsetBottom; set => Data.BackingPlateOffsetBottom = value; }
  }
}
