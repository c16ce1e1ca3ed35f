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
				return this.Base.OriginalModelId;
			}

			set
			{
                this.Base.OriginalModelId = value;
			}
		}

		/// <summary>
		/// Gets or sets the type of the cross-section.
		/// </summary>
		public string CrossSectionType
		{
			get
			{
				return this.Base.CrossSectionType;
			}

			set
			{
                this.Base.CrossSectionType = value;
			}
		}

		/// <summary>
		/// Gets or sets the insertion rotation angle Alpha [deg].
		/// </summary>
		public double AngleAlpha
		{
			get
			{
				return this.Base.AngleAlpha;
			}

			set
			{
                this.Base.AngleAlpha = value;
			}
		}

		/// <summary>
		/// Gets or sets the insertion rotation angle Beta [deg].
		/// </summary>
		public double AngleBeta
		{
			get
			{
				return Base.AngleBeta;
			}

			set
			{
                Base.AngleBeta = value;
			}
		}

		/// <summary>
		/// Gets or sets the position X of insertion point [mm].
		/// </summary>
		public double InsertPtX
		{
			get
			{
				return Base.InsertPtX;
			}

			set
			{
                Base.InsertPtX = value;
			}
		}

		/// <summary>
		/// Gets or sets the position Y of insertion point [mm].
		/// </summary>
		public double InsertPtY
		{
			get
			{
				return Base.InsertPtY;
			}

			set
			{
                Base.InsertPtY = value;
			}
		}

		/// <summary>
		/// Gets or sets the position Z of insertion point [mm].
		/// </summary>
		public double InsertPtZ
		{
			get
			{
				return Base.InsertPtZ;
			}

			set
			{
                Base.InsertPtZ = value;
			}
		}

		/// <summary>
		/// Gets or sets the eccentricity in direction X [mm].
		/// </summary>
		public double EccentricityBeginX
		{
			get
			{
				return Base.EccentricityBeginX;
			}

			set
			{
                Base.EccentricityBeginX = value;
			}
		}

		/// <summary>
		/// Gets or sets the eccentricity in direction Y [mm].
		/// </summary>
		public double EccentricityBeginY
		{
			get
			{
				return Base.EccentricityBeginY;
			}

			set
			{
                Base.EccentricityBeginY = value;
			}
		}

		/// <summary>
		/// Gets or sets the eccentricity in direction Z [mm].
		/// </summary>
		public double EccentricityBeginZ
		{
			get
			{
				return Base.EccentricityBeginZ;
			}

			set
			{
                Base.EccentricityBeginZ = value;
			}
		}

		/// <summary>
		/// Gets or sets the length [mm].
		/// </summary>
		public double Length
		{
			get
			{
				return Base.Length;
			}

			set
			{
                Base.Length = value;
			}
		}

		/// <summary>
		/// Gets or sets the rotation around local axis Rx [deg].
		/// </summary>
		public double RotationRx
		{
			get
			{
				return Base.RotationRx;
			}

			set
			{
                Base.RotationRx = value;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether mirror by axis Z.
		/// </summary>
		public bool MirrorZ
		{
			get
			{
				return Base.MirrorZ;
			}

			set
			{
                Base.MirrorZ = value;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether mirror by axis Y.
		/// </summary>
		public bool MirrorY
		{
			get
			{
				return Base.MirrorY;
			}

			set
			{
                Base.MirrorY = value;
			}
		}

		/// <summary>
		/// Gets side of plate is related to beam.
		/// </summary>
		public MemberRelatedTo LocRelatedTo
		{
			get
			{
				return Base.LocRelatedTo;
			}

			set
			{
                // Writing here does not reset the cached LocMember or LocPlate.
                Base.LocRelatedTo = value;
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
				return Base.AddedMemberPlateIndex;
			}

			set
			{
                Base.AddedMemberPlateIndex = value;
			}
		}

		/// <summary>
		/// Gets length 1 of the added member.
		/// </summary>
		public double AddedMemberLen1
		{
			get
			{
				return Base.AddedMemberLen1;
			}

			set
			{
                Base.AddedMemberLen1 = value;
			}
		}

		/// <summary>
		/// Gets length 2 of the added member.
		/// </summary>
		public double AddedMemberLen2
		{
			get
			{
				return Base.AddedMemberLen2;
			}

			set
			{
                Base.AddedMemberLen2 = value;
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
                    _cachedLocMemberModel = EvaluateValue<IConnectedBeam>(base.Base.LocLMember);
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
                    _cachedLocPlateModel = EvaluateValue<IConnectionPart>(base.Base.LocLPlate);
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
				return Base.LocType;
			}

			set
			{
                // Changing the type does not reset the cached LocMember or LocPlate, so they keep
                // reflecting the reference resolved earlier.
                Base.LocType = value;
			}
		}

		/// <summary>
		/// Gets the position of plate related to beam (Web, UFlange, BFlange, Section)
		/// </summary>
		public PositionCode LocLocation
		{
			get
			{
				return Base.LocLocation;
			}

			set
			{
                Base.LocLocation = value;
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
				return Base.PlateEdgeInx;
			}

			set
			{
                Base.PlateEdgeInx = value;
			}
		}

		/// <summary>
		/// Gets x position of the connection node relative to the member/plate.
		/// </summary>
		public double LocXposition
		{
			get
			{
				return Base.LocXposition;
			}

			set
			{
                Base.LocXposition = value;
			}
		}

		/// <summary>
		/// Gets y position of the connection node relative to the member/plate.
		/// </summary>
		public double LocYposition
		{
			get
			{
				return Base.LocYposition;
			}

			set
			{
                Base.LocYposition = value;
			}
		}

		/// <summary>
		/// Gets pitch of the connection node relative to the member/plate.
		/// </summary>
		public double LocPitch
		{
			get
			{
				return Base.LocPitch;
			}

			set
			{
                Base.LocPitch = value;
			}
		}

		/// <summary>
		/// Gets rotation of the connection node relative to the member/plate.
		/// </summary>
		public double LocRotation
		{
			get
			{
				return Base.LocRotation;
			}

			set
			{
                Base.LocRotation = value;
			}
		}

		/// <summary>
		/// Gets the type of added member.
		/// </summary>
		public AddedMemberType AddedMemberType
		{
			get
			{
				return Base.AddedMemberType;
			}

			set
			{
                Base.AddedMemberType = value;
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
				return Base.CustomGeometry;
			}

			set
			{
                Base.CustomGeometry = value;
			}
		}

        /// <inheritdoc />
        public IEnumerable<double> CoordSystem
        {
            get
            {
                // Read through the data's own member, while the setter goes through the
                // IAddedMemberParam interface; both reach the same data object.
                return this.Base.CoordSystem;
            }

            // Written through the interface so the data's IAddedMemberParam implementation handles
            // the value.
            set
            {
                ((IAddedMemberParam)this.Base).CoordSystem = value;
            }
        }

        /// <inheritdoc />
        public DefineBy DefineBy
        {
            get
            {
                // The IAddedMemberParam members below read and write the data through that
                // interface cast, so any logic in the data's interface implementation applies.
                return ((IAddedMemberParam)this.Base).DefineBy;
            }

            set
            {
                ((IAddedMemberParam)this.Base).DefineBy = value;
            }
        }

        /// <inheritdoc />
        public PlacementDefinitionType PlacementDefinition
        {
            get
            {
                return ((IAddedMemberParam)this.Base).PlacementDefinition;
            }

            set
            {
                ((IAddedMemberParam)this.Base).PlacementDefinition = value;
            }
        }

        /// <inheritdoc />
        public double DirVectX
        {
            get
            {
                return ((IAddedMemberParam)this.Base).DirVectX;
            }

            set
            {
                ((IAddedMemberParam)this.Base).DirVectX = value;
            }
        }

        /// <inheritdoc />
        public double DirVectY
        {
            get
            {
                return ((IAddedMemberParam)this.Base).DirVectY;
            }

            set
            {
                ((IAddedMemberParam)this.Base).DirVectY = value;
            }
        }

        /// <inheritdoc />
        public double DirVectZ
        {
            get
            {
                return ((IAddedMemberParam)this.Base).DirVectZ;
            }

            set
            {
                ((IAddedMemberParam)this.Base).DirVectZ = value;
            }
        }

        /// <inheritdoc />
        public double InsertPointOnRefLine
        {
            get
            {
                return ((IAddedMemberParam)this.Base).InsertPointOnRefLine;
            }

            set
            {
                ((IAddedMemberParam)this.Base).InsertPointOnRefLine = value;
            }
        }

        /// <inheritdoc />
        public double LCSYVectX
        {
            get
            {
                return ((IAddedMemberParam)this.Base).LCSYVectX;
            }

            set
            {
                ((IAddedMemberParam)this.Base).LCSYVectX = value;
            }
        }

        /// <inheritdoc />
        public double LCSYVectY
        {
            get
            {
                return ((IAddedMemberParam)this.Base).LCSYVectY;
            }

            set
            {
                ((IAddedMemberParam)this.Base).LCSYVectY = value;
            }
        }

        /// <inheritdoc />
        public double LCSYVectZ
        {
            get
            {
                return ((IAddedMemberParam)this.Base).LCSYVectZ;
            }

            set
            {
                ((IAddedMemberParam)this.Base).LCSYVectZ = value;
            }
        }

        /// <inheritdoc />
        public double LCSZVectX
        {
            get
            {
                return ((IAddedMemberParam)this.Base).LCSZVectX;
            }

            set
            {
                ((IAddedMemberParam)this.Base).LCSZVectX = value;
            }
        }

        /// <inheritdoc />
        public double LCSZVectY
        {
            get
            {
                return ((IAddedMemberParam)this.Base).LCSZVectY;
            }

            set
            {
                ((IAddedMemberParam)this.Base).LCSZVectY = value;
            }
        }

        /// <inheritdoc />
        public double LCSZVectZ
        {
            get
            {
                return ((IAddedMemberParam)this.Base).LCSZVectZ;
            }

            set
            {
                ((IAddedMemberParam)this.Base).LCSZVectZ = value;
            }
        }

        /// <inheritdoc />
        public int OperationId
        {
            get
            {
                return ((IAddedMemberParam)this.Base).OperationId;
            }

            set
            {
                ((IAddedMemberParam)this.Base).OperationId = value;
            }
        }

        /// <inheritdoc />
        public string Name
        {
            get
            {
                return ((IAddedMemberParam)this.Base).Name;
            }

            set
            {
                ((IAddedMemberParam)this.Base).Name = value;
            }
        }

        /// <inheritdoc />
        public bool IsActive
        {
            get
            {
                return ((IAddedMemberParam)this.Base).IsActive;
            }

            set
            {
                ((IAddedMemberParam)this.Base).IsActive = value;
            }
        }
    }
}
