using SyneLin.Connections.Data;

namespace SyneLin.Connections.Wrapper
{
	/// <summary>
	/// Script-facing view over BeamSegmentStubData; every property except Plate2Plate reads and
	/// writes the data directly.
	/// </summary>
	public class BeamSegmentStubParamWrp : ConnectionParamWrapper<SyneLin.Connections.Data.BeamSegmentStubData>, IBeamSegmentStubParam, SyneLin.Connections.Data.IConnectionPartData
	{
		private IPlate2PlateParam _Plate2Plate;

		public int OperationId
		{
			get
			{
				return base.I_D.OperationId;
			}

			set
			{
				base.I_D.OperationId = value;
			}
		}

		public string Name
		{
			get
			{
				return base.I_D.Name;
			}

			set
			{
				base.I_D.Name = value;
			}
		}

		public bool IsActive
		{
			get
			{
				return base.I_D.IsActive;
			}

			set
			{
				base.I_D.IsActive = value;
			}
		}

		public bool ExplodeToPlates
		{
			get
			{
				return base.I_D.ExplodeToPlates;
			}

			set
			{
				base.I_D.ExplodeToPlates = value;
			}
		}

		public double StubPltThickness
		{
			get
			{
				return base.I_D.StubPltThickness;
			}

			set
			{
				base.I_D.StubPltThickness = value;
			}
		}

		/// <summary>
		/// Read-only; fixed at construction, so replacing the data's Plate2Plate afterwards is not
		/// reflected here.
		/// </summary>
		public IPlate2PlateParam Plate2Plate
		{
			get
			{
				return _Plate2Plate;
			}
		}

		public double InclinationTop
		{
			get
			{
				return base.I_D.InclinationTop;
			}

			set
			{
				base.I_D.InclinationTop = value;
			}
		}

		public double InclinationBottom
		{
			get
			{
				return base.I_D.InclinationBottom;
			}

			set
			{
				base.I_D.InclinationBottom = value;
			}
		}

		public double InclinationLeft
		{
			get
			{
				return base.I_D.InclinationLeft;
			}

			set
			{
				base.I_D.InclinationLeft = value;
			}
		}

		public double InclinationRight
		{
			get
			{
				return base.I_D.InclinationRight;
			}

			set
			{
				base.I_D.InclinationRight = value;
			}
		}

		public StubProfileType ProfileType
		{
			get
			{
				return base.I_D.ProfileType;
			}

			set
			{
				base.I_D.ProfileType = value;
			}
		}

		public string CrossSectionType
		{
			get
			{
				return base.I_D.CrossSectionType;
			}

			set
			{
				base.I_D.CrossSectionType = value;
			}
		}

		public double EccentricityBeginY
		{
			get
			{
				return base.I_D.EccentricityBeginY;
			}

			set
			{
				base.I_D.EccentricityBeginY = value;
			}
		}

		public double EccentricityBeginZ
		{
			get
			{
				return base.I_D.EccentricityBeginZ;
			}

			set
			{
				base.I_D.EccentricityBeginZ = value;
			}
		}

		/// <summary>
		/// Unlike Plate2Plate, fastening is handed out as the raw FasteningData rather than
		/// wrapped, so scripts edit the data object directly and can replace it.
		/// </summary>
		public FasteningData Fastening
		{
			get
			{
				return base.I_D.Fastening;
			}

			set
			{
				base.I_D.Fastening = value;
			}
		}

		public BeamSegmentStubParamWrp(IConnectionScriptEngine engine, SyneLin.Connections.Data.BeamSegmentStubData data)
			: base(engine, data)
		{
			// A stub without plate-to-plate data leaves Plate2Plate null; when present, the nested
			// wrapper registers with the engine before this one does.
			if (data.Plate2Plate != null)
			{
				_Plate2Plate = new Plate2PlateParamWrp(engine, data.Plate2Plate);
			}

			engine.RegisterParameter(this);
		}
	}
}
