using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using SyneLin.GeometricItems;
using System.Collections.Generic;

namespace SyneLin.Connections.Wrapper
{
	/// <summary>
	/// Wrapper for solid (plate) data.
	/// </summary>
	public class SolidParamWrp : ConnectionParamWrapper<SolidData>, ISolidParam, IAddedMemberParam
	{
        /// <summary>
        /// Cached on first read of LocMember; a null result is not cached, so evaluation runs again
        /// on every read until it yields a value.
        /// </summary>
        private IConnectedBeam _cachedLocMemberModel;
        /// <summary>
        /// Cached on first read of LocPlate under the same rule: only a non-null result is kept.
        /// </summary>
        private IConnectionPart _cachedLocPlateModel;
        /// <summary>
        /// Stays null when the data carries no weld, so Weld then returns null rather than an empty
        /// wrapper.
        /// </summary>
        private IWeldDataParam _weld = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="SolidParamWrp"/> class.
        /// </summary>
        /// <param name="engine"></param>
        /// <param name="data"></param>
        public SolidParamWrp(IConnectionScriptEngine engine, SolidData data)
            : base(engine, data)
        {
            // The weld wrapper is built once here; a weld assigned to the data after construction
            // is not picked up by Weld.
            if (data.Weld != null)
            {
                _weld = new WeldDataWrp(engine, data.Weld);
            }

            // Links the data back to this wrapper; constructing a second wrapper over the same
            // data replaces the link.
            data.SolidParam = this;
        }

        /// <summary>
        /// Gets or sets the id of the original model.
        /// </summary>
        public string OriginalModelId
		{
			get
			{
				return this.Data.OriginalModelId;
			}

			set
			{
                this.Data.OriginalModelId = value;
			}
		}

		/// <summary>
		/// Gets or sets the type of the cross-section.
		/// </summary>
		public string CrossSectionType
		{
			get
			{
				return this.Data.CrossSectionType;
			}

			set
			{
                this.Data.CrossSectionType = value;
			}
		}

		/// <summary>
		/// Gets or sets the insertion rotation angle Alpha [deg].
		/// </summary>
		public double AngleAlpha
		{
			get
			{
				return this.Data.AngleAlpha;
			}

			set
			{
                this.Data.AngleAlpha = value;
			}
		}

		/// <summary>
		/// Gets or sets the insertion rotation angle Beta [deg].
		/// </summary>
		public double AngleBeta
		{
			get
			{
				return Data.AngleBeta;
			}

			set
			{
                Data.AngleBeta = value;
			}
		}

		/// <summary>
		/// Gets or sets the position X of insertion point [mm].
		/// </summary>
		public double InsertPtX
		{
			get
			{
				return Data.InsertPtX;
			}

			set
			{
                Data.InsertPtX = value;
			}
		}

		/// <summary>
		/// Gets or sets the position Y of insertion point [mm].
		/// </summary>
		public double InsertPtY
		{
			get
			{
				return Data.InsertPtY;
			}

			set
			{
                Data.InsertPtY = value;
			}
		}

		/// <summary>
		/// Gets or sets the position Z of insertion point [mm].
		/// </summary>
		public double InsertPtZ
		{
			get
			{
				return Data.InsertPtZ;
			}

			set
			{
                Data.InsertPtZ = value;
			}
		}

		/// <summary>
		/// Gets or sets the eccentricity in direction X [mm].
		/// </summary>
		public double EccentricityBeginX
		{
			get
			{
				return Data.EccentricityBeginX;
			}

			set
			{
                Data.EccentricityBeginX = value;
			}
		}

		/// <summary>
		/// Gets or sets the eccentricity in direction Y [mm].
		/// </summary>
		public double EccentricityBeginY
		{
			get
			{
				return Data.EccentricityBeginY;
			}

			set
			{
                Data.EccentricityBeginY = value;
			}
		}

		/// <summary>
		/// Gets or sets the eccentricity in direction Z [mm].
		/// </summary>
		public double EccentricityBeginZ
		{
			get
			{
				return Data.EccentricityBeginZ;
			}

			set
			{
                Data.EccentricityBeginZ = value;
			}
		}

		/// <summary>
		/// Gets or sets the length [mm].
		/// </summary>
		public double Length
		{
			get
			{
				return Data.Length;
			}

			set
			{
                Data.Length = value;
			}
		}

		/// <summary>
		/// Gets or sets the rotation around local axis Rx [deg].
		/// </summary>
		public double RotationRx
		{
			get
			{
				return Data.RotationRx;
			}

			set
			{
                Data.RotationRx = value;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether mirror by axis Z.
		/// </summary>
		public bool MirrorZ
		{
			get
			{
				return Data.MirrorZ;
			}

			set
			{
                Data.MirrorZ = value;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether mirror by axis Y.
		/// </summary>
		public bool MirrorY
		{
			get
			{
				return Data.MirrorY;
			}

			set
			{
                Data.MirrorY = value;
			}
		}

		/// <summary>
		/// Gets side of plate is related to beam.
		/// </summary>
		public MemberRelatedTo LocRelatedTo
		{
			get
			{
				return Data.LocRelatedTo;
			}

			set
			{
                // Writing here does not reset the cached LocMember or LocPlate.
                Data.LocRelatedTo = value;
			}
		}

		/// <summary>
		/// Gets index of the from the plate that is being used as added member.
		/// </summary>
		public int AddedMemberPlateIndex
		{
			get
			{
				// Index into the plate that serves as the added member; no range check is done
				// here.
				return Data.AddedMemberPlateIndex;
			}

			set
			{
                Data.AddedMemberPlateIndex = value;
			}
		}

		/// <summary>
		/// Gets length 1 of the added member.
		/// </summary>
		public double AddedMemberLen1
		{
			get
			{
				return Data.AddedMemberLen1;
			}

			set
			{
                Data.AddedMemberLen1 = value;
			}
		}

		/// <summary>
		/// Gets length 2 of the added member.
		/// </summary>
		public double AddedMemberLen2
		{
			get
			{
				return Data.AddedMemberLen2;
			}

			set
			{
                Data.AddedMemberLen2 = value;
			}
		}

		/// <summary>
		/// Gets the beam this plate is related to.
		/// </summary>
		public IConnectedBeam LocMember
		{
			get
			{
                // The cache is never cleared, so changing LocLMember on the data after the first
                // successful read does not change the member returned here.
                if (_cachedLocMemberModel == null)
                {
                    // The stored reference is resolved through the script engine to the live beam
                    // rather than exposed as raw data.
                    _cachedLocMemberModel = EvaluateValue<IConnectedBeam>(base.Data.LocLMember);
                }

                return _cachedLocMemberModel;
			}
		}

		/// <summary>
		/// Gets the plate this plate is related to.
		/// </summary>
		public IConnectionPart LocPlate
		{
			get
			{
                // As with LocMember, the first non-null result is kept even if LocLPlate is later
                // changed on the data.
                if (_cachedLocPlateModel == null)
                {
                    // The plate reference is resolved through the script engine to the live
                    // connection part.
                    _cachedLocPlateModel = EvaluateValue<IConnectionPart>(base.Data.LocLPlate);
                }

                return _cachedLocPlateModel;
			}
		}

		/// <summary>
		/// Gets the type of the plate (Beam, Plate, Custom)
		/// </summary>
		public ConnectionPartType LocType
		{
			get
			{
				return Data.LocType;
			}

			set
			{
                // Changing the type does not reset the cached LocMember or LocPlate, so they keep
                // reflecting the reference resolved earlier.
                Data.LocType = value;
			}
		}

		/// <summary>
		/// Gets the position of plate related to beam (Web, UFlange, BFlange, Section)
		/// </summary>
		public PositionCode LocLocation
		{
			get
			{
				return Data.LocLocation;
			}

			set
			{
                Data.LocLocation = value;
			}
		}

		/// <summary>
		/// Gets index of edge from base plate for locating the added plate.
		/// </summary>
		public int PlateEdgeInx
		{
			get
			{
				// Edge index on the base plate; stored as given, with no range check here.
				return Data.PlateEdgeInx;
			}

			set
			{
                Data.PlateEdgeInx = value;
			}
		}

		/// <summary>
		/// Gets x position of the connection node relative to the member/plate.
		/// </summary>
		public double LocXposition
		{
			get
			{
				return Data.LocXposition;
			}

			set
			{
                Data.LocXposition = value;
			}
		}

		/// <summary>
		/// Gets y position of the connection node relative to the member/plate.
		/// </summary>
		public double LocYposition
		{
			get
			{
				return Data.LocYposition;
			}

			set
			{
                Data.LocYposition = value;
			}
		}

		/// <summary>
		/// Gets pitch of the connection node relative to the member/plate.
		/// </summary>
		public double LocPitch
		{
			get
			{
				return Data.LocPitch;
			}

			set
			{
                Data.LocPitch = value;
			}
		}

		/// <summary>
		/// Gets rotation of the connection node relative to the member/plate.
		/// </summary>
		public double LocRotation
		{
			get
			{
				return Data.LocRotation;
			}

			set
			{
                Data.LocRotation = value;
			}
		}

		/// <summary>
		/// Gets the type of added member.
		/// </summary>
		public AddedMemberType AddedMemberType
		{
			get
			{
				return Data.AddedMemberType;
			}

			set
			{
                Data.AddedMemberType = value;
			}
		}

		/// <inheritdoc/>
		public IWeldDataParam Weld
		{
			get
			{
				// Returns the wrapper created in the constructor; null when the data had no weld
				// at that time.
				return this._weld;
			}
		}

		/// <inheritdoc/>
		public Region CustomGeometry
		{
			get
			{
				// Returned without copying, so edits to the region act directly on the data.
				return Data.CustomGeometry;
			}

			set
			{
                Data.CustomGeometry = value;
			}
		}

        /// <inheritdoc />
        public IEnumerable<double> CoordSystem
        {
            get
            {
                // Read through the data's own member, while the setter goes through the
                // IAddedMemberParam interface; both reach the same data object.
                return this.Data.CoordSystem;
            }

            // Written through the interface so the data's IAddedMemberParam implementation handles
            // the value.
            set
            {
                this.Data.CoordSystem = value;
            }
        }

        /// <inheritdoc />
        public DefineBy DefineBy
        {
            get
            {
                // The IAddedMemberParam members below read and write the data through that
                // interface cast, so any logic in the data's interface implementation applies.
                return this.Data.DefineBy;
            }

            set
            {
                this.Data.DefineBy = value;
            }
        }

        /// <inheritdoc />
        public PlacementDefinitionType PlacementDefinition
        {
            get
            {
                return this.Data.PlacementDefinition;
            }

            set
            {
                this.Data.PlacementDefinition = value;
            }
        }

        /// <inheritdoc />
        public double DirVectX
        {
            get
            {
                return this.Data.DirVectX;
            }

            set
            {
                this.Data.DirVectX = value;
            }
        }

        /// <inheritdoc />
        public double DirVectY
        {
            get
            {
                return this.Data.DirVectY;
            }

            set
            {
                this.Data.DirVectY = value;
            }
        }

        /// <inheritdoc />
        public double DirVectZ
        {
            get
            {
                return this.Data.DirVectZ;
            }

            set
            {
                this.Data.DirVectZ = value;
            }
        }

        /// <inheritdoc />
        public double InsertPointOnRefLine
        {
            get
            {
                return this.Data.InsertPointOnRefLine;
            }

            set
            {
                this.Data.InsertPointOnRefLine = value;
            }
        }

        /// <inheritdoc />
        public double LCSYVectX
        {
            get
            {
                return this.Data.LCSYVectX;
            }

            set
            {
                this.Data.LCSYVectX = value;
            }
        }

        /// <inheritdoc />
        public double LCSYVectY
        {
            get
            {
                return this.Data.LCSYVectY;
            }

            set
            {
                this.Data.LCSYVectY = value;
            }
        }

        /// <inheritdoc />
        public double LCSYVectZ
        {
            get
            {
                return this.Data.LCSYVectZ;
            }

            set
            {
                this.Data.LCSYVectZ = value;
            }
        }

        /// <inheritdoc />
        public double LCSZVectX
        {
            get
            {
                return this.Data.LCSZVectX;
            }

            set
            {
                this.Data.LCSZVectX = value;
            }
        }

        /// <inheritdoc />
        public double LCSZVectY
        {
            get
            {
                return this.Data.LCSZVectY;
            }

            set
            {
                this.Data.LCSZVectY = value;
            }
        }

        /// <inheritdoc />
        public double LCSZVectZ
        {
            get
            {
                return this.Data.LCSZVectZ;
            }

            set
            {
                this.Data.LCSZVectZ = value;
            }
        }

        /// <inheritdoc />
        public int OperationId
        {
            get
            {
                return this.Data.OperationId;
            }

            set
            {
                this.Data.OperationId = value;
            }
        }

        /// <inheritdoc />
        public string Name
        {
            get
            {
                return this.Data.Name;
            }

            set
            {
                this.Data.Name = value;
            }
        }

        /// <inheritdoc />
        public bool IsActive
        {
            get
            {
                return this.Data.IsActive;
            }

            set
            {
                this.Data.IsActive = value;
            }
        }
    }
}
