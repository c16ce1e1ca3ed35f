/*
 * Presents a support reaction as 3D force and moment arrows. The constructor copies the six
 * reaction components of a ReactionVM into a results container under index 0, along with the
 * support point and its coordinate system. Each Value getter then reads that stored set back.
 * MatrixLCS rebuilds the arrow frame on every read from the support's coordinate system, shifted
 * by the support eccentricities. ScaleXYZ divides by the setup's maximum point load, and
 * PrepareDrawEntity hands this object to the Arrows3D point strategy.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;

using GALVENO.DataModel;
using GALVENO.Geometry3D;
using GALVENO.GraphlorlaNex;
using GALVENO.GraphlorlaNex.Strategy.PointStrategy;
using CI.Presenter;
using GALVENO.PresentationStrategy;
using GALVENO.Results;
using GALVENO.StructModel.Loading;
using GALVENO.StructModel;

using SyneLin.ConnectionPresenter.Structure;
using GALVENO.Common.UnitConverters;
using GALVENO.Results.Presenter;

namespace SyneLin.ConnectionPresenter
{
    /// <summary>
    /// ReactionPresenter
    /// </summary>
    public class ReactionPresenter : IPresenter, IPointArrowsXYZDrawStrategyData
    {

		private IResultsReactionDrawData3D resultsReactionDrawData3D;
        private IConnectionPresenterSetup presenterSetup;
        /// <summary>
        /// The converters default to force and bending-moment converters, and callers can replace
        /// them.
        /// </summary>
        public IValueConverter ForceUnitConverter
        {
            get;
            set;
        } = new ForceConverter();

        public IValueConverter MomentUnitConverter
        {
            get;
            set;
        } = new BendMomentConverter();

        /// <summary>
        /// ReactionPresenter constructor
        /// </summary>
		public ReactionPresenter(ReactionVM reaction, IConnectionPresenterSetup presenterSetup)
        {
			// The view model is kept as DataElement; MatrixLCS later casts it back to ReactionVM,
			// so it has to stay one.
			this.DataElement = reaction;

			this.resultsReactionDrawData3D = new ResultsReactionDrawData3D(reaction); ;
			resultsReactionDrawData3D.Geometry = reaction.Support.GeoPoint;
			resultsReactionDrawData3D.ListLocalCoordinateSystem.Add(reaction.Support.LocalCoordinateSystem);
			resultsReactionDrawData3D.SetCoeff(0.0001, 0.0001, 0.0001);

            NodeReactionData nodeReactionData = new NodeReactionData();
            // Reactions are read by position: indices 0 to 2 give the forces Rx, Ry and Rz, and 3
            // to 5 the moments Rmx, Rmy and Rmz, so the array needs at least six entries.
            nodeReactionData.Rx = (double)reaction.Reactions[0];
            nodeReactionData.Ry = (double)reaction.Reactions[1];
            nodeReactionData.Rz = (double)reaction.Reactions[2];
            nodeReactionData.Rmx = (double)reaction.Reactions[3];
            nodeReactionData.Rmy = (double)reaction.Reactions[4];
            nodeReactionData.Rmz = (double)reaction.Reactions[5];
            // Stored under index 0, which every Value getter below requests back.
            resultsReactionDrawData3D.AddResults(0, nodeReactionData);
            this.presenterSetup = presenterSetup;
        }

        #region Properties

        public GALVENO.DataModel.IModelItem DataElement { get; set; }

        /// <summary>
        /// PointArrows colorstrategy - negative direction.
        /// </summary>
        public Color Color
        {
            get
            {
				// Both arrow colours keep a named base colour's RGB with alpha forced to 204.
				Color baseColor = System.Windows.Media.Colors.LightSkyBlue;
				Color ret = System.Windows.Media.Color.FromArgb(204, baseColor.R, baseColor.G, baseColor.B);
				return ret;
			}
        }
        /// <summary>
        /// PointArrows colorstrategy - positive direction
        /// </summary>
        public Color ColorR
        {
            get
            {
				Color baseColor = System.Windows.Media.Colors.LightGray;
				Color ret = System.Windows.Media.Color.FromArgb(204, baseColor.R, baseColor.G, baseColor.B);
				return ret;
			}
        }
        /// <summary>
        /// TypeStrategy 
        /// </summary>
        public Enum TypeStrategy
        {
			get
			{
				return PointStrategyTypes.Arrows3D;
			}
        }

        public string FontFamilyName
        {
            get
            {
                return "Tahoma";
            }
        }

        public float FontSize
        {
            get { return 8.25f; }
        }

        public string Label
        {
            get
            {
				return string.Empty;
            }
        }

        public bool FillLabelBackGround
        {
            get { return false; }
        }
        public Color LabelColor
        {
            get
            {
                return Color.FromArgb(255, 0, 0, 0);
            }
        }
        public Color LabelBackgroundColor
        {
            get
            {
                return Color.FromArgb(180, 180, 180, 180);
            }
        }
        public int UniqueID
        {
            get { return this.GetHashCode(); }
        }
        public bool IsSelected
        {
			get
			{ return false; }
		}
        public bool DisplayLabel
        {
            get
            {
				return true;
            }
        }
        /// <summary>
        /// constant arrows size
        /// </summary>
        public bool ConstantSize
        {
			// Sizing is fixed for reactions: constant size on, size value 0.6, cone 0.3 and radius
			// divider 70.
			get { return true; }
        }
        /// <summary>
        /// Arrow head height in meters
        /// </summary>
        public double ConstantSizeValue
        {
			get { return 0.6; }
		}
        public double ConeLength
        {
            get { return 0.3; }
        }
        /// <summary>
        /// Arrow cone radius
        /// </summary>
        public double RadiusDivider
        {
			get { return 70.0; }
		}

        public double ValueX
        {
			get
			{
				// Each component getter fetches the stored set for index 0 afresh and returns one
				// field of it.
				NodeReactionData nodeReactionData = null;
				resultsReactionDrawData3D.GetResults(0, 0, ref nodeReactionData);
				return nodeReactionData.Rx;
            }
        }
        public double ValueY
        {
			get
			{
				NodeReactionData nodeReactionData = null;
				resultsReactionDrawData3D.GetResults(0, 0, ref nodeReactionData);
				return nodeReactionData.Ry;
            }
        }
        public double ValueZ
        {
			get
			{
				NodeReactionData nodeReactionData = null;
				resultsReactionDrawData3D.GetResults(0, 0, ref nodeReactionData);
				return nodeReactionData.Rz;
			}
        }
        public double ValueRX
        {
			get
			{
				NodeReactionData nodeReactionData = null;
				resultsReactionDrawData3D.GetResults(0, 0, ref nodeReactionData);
				return nodeReactionData.Rmx;
			}
        }
        public double ValueRY
        {
			get
			{
				NodeReactionData nodeReactionData = null;
				resultsReactionDrawData3D.GetResults(0, 0, ref nodeReactionData);
				return nodeReactionData.Rmy;
			}
		}
        public double ValueRZ
        {
			get
			{
				NodeReactionData nodeReactionData = null;
				resultsReactionDrawData3D.GetResults(0, 0, ref nodeReactionData);
				return nodeReactionData.Rmz;
			}
		}
        public double ScaleXYZ
        {
            get
            {
				// The factor is the reciprocal of the setup's maximum point load, read on every
				// access; a maximum of 200 gives 0.005.
				return 1 / presenterSetup.MaxValueForPresentation.PointLoad;
            }
        }
        public double OffsetX
        {
            get { return 0; }
        }
        public double OffsetY
        {
            get { return 0; }
        }
        public double OffsetZ
        {
            get { return 0; }
        }
        public IMatrix44 MatrixLCS
		{
			get
			{
				// The origin is the support point plus its eccentricities: a point at (1, 0, 2)
				// with EccentricityX 0.05 and EccentricityZ -0.1 gives (1.05, 0, 1.9). The results
				// container keeps the unshifted point set in the constructor.
				ReactionVM reactionVM = (this.DataElement as ReactionVM);
				IMatrix44 mat = reactionVM.Support.GetCoordinateSystemMatrix();
				mat.Origin = new Point3D(reactionVM.Support.GeoPoint.X + reactionVM.Support.EccentricityX, reactionVM.Support.GeoPoint.Y + reactionVM.Support.EccentricityY, reactionVM.Support.GeoPoint.Z + reactionVM.Support.EccentricityZ);
				return mat;
			}
        }
        public bool Is3DArrow
        {
            get
            {
				return true;
            }
        }
        public bool InvertedPresentation
        {
            get { return false; }
        }
        /// <summary>
        /// Label add opposite + on the beginning of label
        /// </summary>
        public bool OppositeDirection
        {
            get { return false; }
        }
        /// <summary>
        /// DisplaySetting Detail (green)
        /// </summary>
        public bool EdgeForces
        {
            get { return false; }
        }
        public bool SupportedEdgeForces
        {
			get { return false; }
        }

        public bool IsDisabled
        {
            get;
            set;
        }

		#endregion

		public GALVENO.GraphlorlaNex.IDrawEntity PrepareDrawEntity()
        {
            // Returns null when the factory has no Arrows3D strategy.
            GALVENO.GraphlorlaNex.IDrawStrategy strategy = StrategyFactory.GetPointStrategy(this.TypeStrategy);
            if (strategy != null)
            {
                return strategy.BuildDrawElement((IPointArrowsXYZDrawStrategyData)this);
            }
            return null;
        }

        public IList<GALVENO.GraphlorlaNex.IDrawEntity> PrepareAssociatedDrawEntities()
        {
            // A reaction has no associated entities, and null is returned rather than an empty
            // list.
            return null;
        }

        public System.Windows.Media.Color SupportedEdgeColor
        {
            get
            {
                return Colors.Red;
            }
        }
    }
}
