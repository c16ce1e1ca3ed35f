/*
 * Presents a plate-to-plate joint's data as a parameter object for the connection script engine.
 * Scalar and list properties pass straight through to base.Data. The weld, flange weld, anchoring
 * and fastening parts are wrapped once in the constructor, each only when present in the data, and
 * are read-only afterwards. The two connected members are resolved lazily through EvaluateValue
 * and cached on first access. The constructor registers this wrapper with the engine only after
 * the nested wrappers have been created.
 */
using SyneLin.Connections.Model;
using System.Collections.Generic;

using SyneLin.Connections.Data;

namespace SyneLin.Connections.Wrapper
{
	public class Plate2PlateParamWrp : ConnectionParamWrapper<SyneLin.Connections.Data.Plate2PlateData>, IPlate2PlateParam, SyneLin.Connections.Data.IConnectionPartData
	{
		/// <summary>
		/// Cache for Member1; it stays null until the first get returns a non-null evaluation.
		/// </summary>
		private IConnectedBeam _Member1;

		private IConnectedBeam _Member2;

		/// <summary>
		/// Weld and FlangesWeld hold separate WeldDataWrp instances over data.Weld and
		/// data.FlangesWeld; either can be null on its own.
		/// </summary>
		private IWeldDataParam _Weld;

		private IWeldDataParam _FlangesWeld;

		private IAnchoring _Anchoring;

		private IFastening _Fastening;

		public ConnectionType ConnectionType
		{
			get
			{
				return base.Data.ConnectionType;
			}

			set
			{
				base.Data.ConnectionType = value;
			}
		}

		public PlateSizeMethodTypes PlateSizeMethod
		{
			get
			{
				return base.Data.PlateSizeMethod;
			}

			set
			{
				base.Data.PlateSizeMethod = value;
			}
		}

		public double OffsetTop
		{
			get
			{
				return base.Data.OffsetTop;
			}

			set
			{
				base.Data.OffsetTop = value;
			}
		}

		public double OffsetBottom
		{
			get
			{
				return base.Data.OffsetBottom;
			}

			set
			{
				base.Data.OffsetBottom = value;
			}
		}

		public double OffsetLeft
		{
			get
			{
				return base.Data.OffsetLeft;
			}

			set
			{
				base.Data.OffsetLeft = value;
			}
		}

		public double OffsetRight
		{
			get
			{
				return base.Data.OffsetRight;
			}

			set
			{
				base.Data.OffsetRight = value;
			}
		}

		public double OuterRadius
		{
			get
			{
				return base.Data.OuterRadius;
			}

			set
			{
				base.Data.OuterRadius = value;
			}
		}

		public double InnerRadius
		{
			get
			{
				return base.Data.InnerRadius;
			}

			set
			{
				base.Data.InnerRadius = value;
			}
		}

		public double HorizontalShift
		{
			get
			{
				return base.Data.HorizontalShift;
			}

			set
			{
				base.Data.HorizontalShift = value;
			}
		}

		public double HeightOfWeldedEp
		{
			get
			{
				return base.Data.HeightOfWeldedEp;
			}

			set
			{
				base.Data.HeightOfWeldedEp = value;
			}
		}

		public double WidthOfWeldedEp
		{
			get
			{
				return base.Data.WidthOfWeldedEp;
			}

			set
			{
				base.Data.WidthOfWeldedEp = value;
			}
		}

		public double Thickness
		{
			get
			{
				return base.Data.Thickness;
			}

			set
			{
				base.Data.Thickness = value;
			}
		}

		public string PlateMaterialName
		{
			get
			{
				return base.Data.PlateMaterialName;
			}

			set
			{
				base.Data.PlateMaterialName = value;
			}
		}

		/// <summary>
		/// The data's own list reference is returned and replaced, so adding to the returned list
		/// changes the stored shape data.
		/// </summary>
		public IList<SyneLin.Connections.Data.PlateEditor.PlateEditorData> ShapeData
		{
			get
			{
				return base.Data.ShapeData;
			}

			set
			{
				base.Data.ShapeData = value;
			}
		}

		public int OperationId
		{
			get
			{
				return base.Data.OperationId;
			}

			set
			{
				base.Data.OperationId = value;
			}
		}

		public string Name
		{
			get
			{
				return base.Data.Name;
			}

			set
			{
				base.Data.Name = value;
			}
		}

		public bool IsActive
		{
			get
			{
				return base.Data.IsActive;
			}

			set
			{
				base.Data.IsActive = value;
			}
		}

		public IConnectedBeam Member1
		{
			get
			{
				// A null evaluation result is not cached, so the evaluation runs again on every
				// get until it yields a beam. Once a beam is cached, later changes to Data.Member1
				// are not reflected here.
				if (_Member1 == null)
				{
					_Member1 = EvaluateValue<IConnectedBeam>(base.Data.Member1);
				}

				return _Member1;
			}
		}

		public IConnectedBeam Member2
		{
			get
			{
				if (_Member2 == null)
				{
					// Follows the same lazy, cache-once rule as Member1, using Data.Member2.
					_Member2 = EvaluateValue<IConnectedBeam>(base.Data.Member2);
				}

				return _Member2;
			}
		}

		public double PositionOnMember1
		{
			get
			{
				return base.Data.PositionOnMember1;
			}

			set
			{
				base.Data.PositionOnMember1 = value;
			}
		}

		public bool IsWeld
		{
			get
			{
				return base.Data.IsWeld;
			}

			set
			{
				base.Data.IsWeld = value;
			}
		}

		/// <summary>
		/// Null when the data had no weld at construction; setting data.Weld afterwards does not
		/// create a wrapper.
		/// </summary>
		public IWeldDataParam Weld
		{
			get
			{
				return _Weld;
			}
		}

		public IWeldDataParam FlangesWeld
		{
			get
			{
				return _FlangesWeld;
			}
		}

		public IAnchoring Anchoring
		{
			get
			{
				return _Anchoring;
			}
		}

		public IFastening Fastening
		{
			get
			{
				return _Fastening;
			}
		}

		public Plate2PlateParamWrp(IConnectionScriptEngine engine, SyneLin.Connections.Data.Plate2PlateData data)
			: base(engine, data)
		{
			// Each nested part is wrapped only when its data exists, so the matching property
			// returns null for parts the data lacks.
			if (data.Weld != null)
			{
				_Weld = new WeldDataWrp(engine, data.Weld);
			}

			if (data.FlangesWeld != null)
			{
				_FlangesWeld = new WeldDataWrp(engine, data.FlangesWeld);
			}

			if (data.Anchoring != null)
			{
				_Anchoring = new AnchoringParamWrp(engine, data.Anchoring);
			}

			if (data.Fastening != null)
			{
				_Fastening = new FasteningParamWrp(engine, data.Fastening);
			}

			// Registered last so the engine receives a wrapper whose nested parts already exist.
			// The members are still unresolved at this point and are evaluated on first access.
			engine.AddParamWrap(this);
		}
	}
}
