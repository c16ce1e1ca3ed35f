/*
 * Presents a beam-segment stub's data as a parameter object for the connection script engine.
 * Almost every property reads and writes straight through to base.Data. The exception is
 * Plate2Plate, which is wrapped once in the constructor and exposed as read-only. The constructor
 * registers the finished wrapper with the engine through AddParamWrap only after that nested
 * wrapper has been built.
 */
using SyneLin.Connections.Data;

namespace SyneLin.Connections.Wrapper
{
	public class BeamSegmentStubParamWrp : ConnectionParamWrapper<SyneLin.Connections.Data.BeamSegmentStubData>, IBeamSegmentStubParam, SyneLin.Connections.Data.IConnectionPartData
	{
		/// <summary>
		/// Set only in the constructor, so it stays null when the data had no Plate2Plate part at
		/// that time; a part added to the data later gets no wrapper.
		/// </summary>
		private IPlate2PlateParam _Plate2Plate;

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

		public bool ExplodeToPlates
		{
			get
			{
				return base.Data.ExplodeToPlates;
			}

			set
			{
				base.Data.ExplodeToPlates = value;
			}
		}

		public double StubPltThickness
		{
			get
			{
				return base.Data.StubPltThickness;
			}

			set
			{
				base.Data.StubPltThickness = value;
			}
		}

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
				return base.Data.InclinationTop;
			}

			set
			{
				base.Data.InclinationTop = value;
			}
		}

		public double InclinationBottom
		{
			get
			{
				return base.Data.InclinationBottom;
			}

			set
			{
				base.Data.InclinationBottom = value;
			}
		}

		public double InclinationLeft
		{
			get
			{
				return base.Data.InclinationLeft;
			}

			set
			{
				base.Data.InclinationLeft = value;
			}
		}

		public double InclinationRight
		{
			get
			{
				return base.Data.InclinationRight;
			}

			set
			{
				base.Data.InclinationRight = value;
			}
		}

		public StubProfileType ProfileType
		{
			get
			{
				return base.Data.ProfileType;
			}

			set
			{
				base.Data.ProfileType = value;
			}
		}

		public string CrossSectionType
		{
			get
			{
				return base.Data.CrossSectionType;
			}

			set
			{
				base.Data.CrossSectionType = value;
			}
		}

		public double EccentricityBeginY
		{
			get
			{
				return base.Data.EccentricityBeginY;
			}

			set
			{
				base.Data.EccentricityBeginY = value;
			}
		}

		public double EccentricityBeginZ
		{
			get
			{
				return base.Data.EccentricityBeginZ;
			}

			set
			{
				base.Data.EccentricityBeginZ = value;
			}
		}

		/// <summary>
		/// Unlike Plate2Plate, fastening is handed out as the raw data object with no wrapper, so
		/// edits through it change the data directly.
		/// </summary>
		public FasteningData Fastening
		{
			get
			{
				return base.Data.Fastening;
			}

			set
			{
				base.Data.Fastening = value;
			}
		}

		public BeamSegmentStubParamWrp(IConnectionScriptEngine engine, SyneLin.Connections.Data.BeamSegmentStubData data)
			: base(engine, data)
		{
			// The nested wrapper is made before this one is registered, so the engine receives a
			// wrapper whose Plate2Plate is already in place.
			if (data.Plate2Plate != null)
			{
				_Plate2Plate = new Plate2PlateParamWrp(engine, data.Plate2Plate);
			}

			// Registration comes last so that everything the constructor sets up is ready when the
			// engine gets the wrapper.
			engine.AddParamWrap(this);
		}
	}
}
