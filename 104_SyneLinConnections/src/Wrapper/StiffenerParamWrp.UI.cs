/*
 * Exposes a StiffenerData record through the IStiffenerParam interface, so stiffener settings can
 * be read and written as plain values. Most properties pass straight through to Data. Numeric
 * setters replace the stored value object: lengths are wrapped in a new Length, and positions and
 * angles go through CreateData. Referenced beams and the reference part are stored only as ids.
 * They are resolved through EvaluateValue on first read and cached in the member, referenceMember
 * and referenceEntity fields. The weld wrapper is built once, in the constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyneLin.Connections.Data;
using SyneLin.Connections.Data.PlateEditor;
using SyneLin.Connections.Model;
using SyneLin.OpenModel;
using SyneLin.OpenModel.CrossSection;
using SyneLin.OpenModel.Parameters;
using Attribute = SyneLin.Connections.Model.Attribute;
 
namespace SyneLin.Connections.Wrapper
{
	public partial class StiffenerParamWrp : ConnectionParamWrapper<StiffenerData> , IStiffenerParam , IConnectionPartData
	{
		#region Constructors and destructors.

		public StiffenerParamWrp(IConnectionScriptEngine engine, StiffenerData data) : base(engine, data)
		{
			// The weld wrapper is assigned before Init is called. When data.Weld is null, no
			// wrapper is made and Weld returns null.
			if (data.Weld != null)
				this.weld = new WeldDataWrp(engine, data.Weld);
			Init();
		}

		#endregion

		#region Public properties.

		public double Thickness
		{
			get { return this.Data.Thickness.Value; }
			// The setter stores a new Length object instead of changing the existing one. The
			// other length properties below follow the same pattern.
			set { this.Data.Thickness = new BaseTypes.Geometry.Length(value); }
		}

		public string PlateMaterialName
		{
			get { return this.Data.MaterialName.Value; }
			// The string is stored as an AttributeString built by CreateData, and the getter reads
			// back its Value.
			set { this.Data.MaterialName = CreateData<AttributeString>(value); }
		}

		public IList<PlateEditorData> ShapeData
		{
			// The getter returns the stored list itself, so changes made through it alter Data
			// directly.
			get { return this.Data.ShapeData; }

			// The setter stores a new list copied from the given sequence. A null value throws
			// from ToList.
			set { this.Data.ShapeData = value.ToList(); }
		}

		/// <summary>
		/// Exposed under a different name from the stored GroupNumber.
		/// </summary>
		public int OperationId
		{
			get { return this.Data.GroupNumber; }
			set { this.Data.GroupNumber = value; }
		}

		public string Name
		{
			get { return this.Data.Name; }
			set { this.Data.Name = value; }
		}

		public bool IsActive
		{
			get { return this.Data.IsActive; }
			set { this.Data.IsActive = value; }
		}

		public IConnectedBeam Member
		{
			get
			{
				// The beam is resolved from BeamId only while the cache is null. A null result is
				// not cached, so the lookup repeats on every read. A non-null beam stays cached
				// even if BeamId changes later.
				if (this.member == null)
					this.member = EvaluateValue<IConnectedBeam>(this.Data.BeamId);
				return this.member;
			}
		}

		public AddedMemberPartCode RemainingPart
		{
			get
			{
				return this.Data.RemainingPart;
			}

			set
			{
				this.Data.RemainingPart = value;
			}
		}

		public IConnectedBeam ReferenceMember
		{
			get
			{
				// Same lazy lookup as Member, keyed by ReferenceBeamId and cached separately.
				if (this.referenceMember == null)
					this.referenceMember = EvaluateValue<IConnectedBeam>(this.Data.ReferenceBeamId);
				return this.referenceMember;
			}
		}

		public PlateSideCode ReferenceBoundingBoxSide
		{
			get { return this.Data.ReferenceBoundingBoxSide; }

			set { this.Data.ReferenceBoundingBoxSide = value; }
		}

		public PositionCode Location
		{
			// Reads and writes the Position field of Data.
			get { return this.Data.Position; }

			set { this.Data.Position = value; }
		}

		public double PosOnMember
		{
			get { return this.Data.PosOnMember.Value; }
			// Unlike the lengths, the position value is wrapped by CreateData rather than Length.
			set { this.Data.PosOnMember = this.CreateData(value); }
		}

		public double Rotation
		{
			get { return this.Data.Rotation.Value; }
			set { this.Data.Rotation = this.CreateData(value); }
		}

		public double StiffenerWidth
		{
			get { return this.Data.StiffnerWidth.Value; }
			set { this.Data.StiffnerWidth = new BaseTypes.Geometry.Length(value); }
		}

		public bool ChamferCorners
		{
			get { return this.Data.ChamferCorners; }
			set { this.Data.ChamferCorners = value; }
		}

		public double ChamferSize
		{
			get { return this.Data.ChamferSize; }
			set { this.Data.ChamferSize = value; }
		}

		public int NumberOfStiffeners
		{
			// The cast truncates toward zero, so a stored 2.9 reads back as 2.
			get { return (int) this.Data.NumberOfStiffeners.Value; }
			set { this.Data.NumberOfStiffeners = new BaseTypes.CommonTypes.NumericalData(value); }
		}

		public double Delta
		{
			get { return this.Data.Delta.Value; }
			set { this.Data.Delta = new BaseTypes.Geometry.Length(value); }
		}

		public double Gap
		{
			get { return this.Data.Gap.Value; }
			set { this.Data.Gap = new BaseTypes.Geometry.Length(value); }
		}

		public double OffsetTop
		{
			get { return this.Data.OffsetTop.Value; }
			set { this.Data.OffsetTop = new BaseTypes.Geometry.Length(value); }
		}

		public double OffsetBottom
		{
			get { return this.Data.OffsetBottom.Value; }
			set { this.Data.OffsetBottom = new BaseTypes.Geometry.Length(value); }
		}

		public IWeldDataParam Weld
		{
			// Null when the data had no weld at construction time.
			get { return this.weld; }
		}

		public PlateShapeCode TubeStiffShape
		{
			get { return this.Data.TubeStiffShape; }

			set { this.Data.TubeStiffShape = value; }
		}

		public double TubeCircStiffDiam
		{
			get { return this.Data.TubeCircStiffDiam.Value; }
			set { this.Data.TubeCircStiffDiam = new BaseTypes.Geometry.Length(value); }
		}

		public double TubeRectStiffWidth
		{
			get { return this.Data.TubeRectStiffWidth.Value; }
			set { this.Data.TubeRectStiffWidth = new BaseTypes.Geometry.Length(value); }
		}

		public double TubeRectStiffHeight
		{
			get { return this.Data.TubeRectStiffHeight.Value; }
			set { this.Data.TubeRectStiffHeight = new BaseTypes.Geometry.Length(value); }
		}

		public double TubeRectStiffRotation
		{
			get { return this.Data.TubeRectStiffRotation.Value; }
			set { this.Data.TubeRectStiffRotation = this.CreateData(value); }
		}

		public bool IsCapPlate
		{
			get { return this.Data.IsCapPlate; }

			set { this.Data.IsCapPlate = value; }
		}

		public NumberGroups CapPlateOffset
		{
			get { return this.Data.CapPlateOffset; }

			set { this.Data.CapPlateOffset = value; }
		}

		public IConnectionPart ReferenceEntity
		{
			get
			{
				// Resolved from ReferenceEntityId with the same cache-on-non-null rule as Member.
				if (this.referenceEntity == null)
					this.referenceEntity = EvaluateValue<IConnectionPart>(this.Data.ReferenceEntityId);
				return this.referenceEntity;
			}
		}
		#endregion
	}
}
