/*
 * Supplies the point-strategy data for a connection point's marker at its node: colors, labels,
 * local axes and size. PrepareDrawEntity first refreshes the selection flag from the setup, then
 * builds the entity with the EconomySphere strategy from this object. Orientation comes from the
 * first bearing connected member, and size from the largest cross-section among the connected
 * members. Each lookup has a fixed fallback.
 */
using GALVENO.BasicTypes;
using GALVENO.DataModel;
using CI.Extension;
using GALVENO.GraphlorlaNex;
using GALVENO.GraphlorlaNex.Strategy.PointStrategy;
using GALVENO.Geometry3D;
using GALVENO.PresentationStrategy;
using CI.Presenter;
using GALVENO.StructModel.Structure;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;

namespace SyneLin.ConnectionPresenter
{
	internal class ConnectionCubePresenter : IPresenter, ISphereDrawStrategyData, ICubeDrawStrategyData
	{
		private IConnectionPoint connectionPoint;

		private ConnectionCube connectionCube;
		private IConnectionPresenterSetup smpSetup;

		#region Constructors

		internal ConnectionCubePresenter(ConnectionCube connectionCube, IConnectionPresenterSetup smpSetup)
		{
			this.connectionCube = connectionCube;
			this.connectionPoint = connectionCube.ConnectionPoint;
			this.smpSetup = smpSetup;
		}

		#endregion Constructors

		#region IDrawStrategyData

		public Color Color
		{
			get
			{
				// Fixed default color. The palette's current color replaces it only when a palette
				// is set and the marker is highlighted or selected.
				Color res = Color.FromRgb(165, 42, 42);
				if (smpSetup.PaletteSetting != null)
				{
					if (IsHighLighted || IsSelected)
					{
						res = smpSetup.PaletteSetting.Current;
					}
				}

				return res;
			}
		}

		public IModelItem DataElement
		{
			get
			{
				return connectionCube.ConnectionPoint;
			}

			set
			{
				connectionCube.ConnectionPoint = value as IConnectionPoint;	
			}
		}

		public bool FillLabelBackGround
		{
			get
			{
				return false;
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
			get
			{
				return 10;
			}
		}

		public Color MeshColor
		{
			get
			{
				// Dobře si mohu hrát s barvami v rámci PresenterManageru.
				Color orgC = this.Color;
				// The cube's own Hollow flag acts only here. It makes the mesh fully transparent;
				// otherwise alpha is capped at 63 (255 / 4 in integer math), so an opaque alpha of
				// 255 becomes 63.
				if (connectionCube.Hollow)
				{
					orgC.A = 0;
				}
				else
				{
					orgC.A = Math.Min(orgC.A, (byte)(255 / 4));
				}
				return orgC;
			}
		}

		/// <summary>
		/// Always false, whatever ConnectionCube.Hollow holds.
		/// </summary>
		public bool Hollow
		{
			get
			{
				return false;
			}
		}


		public bool IsHighLighted
		{
			get;
			private set;
		}

		public bool IsSelected
		{
			get;
			private set;
		}

		public string Label
		{
			get
			{
				// Null, not empty, when the setup is missing or the label flag is not true.
				return smpSetup?.DrawConnectionLabel == true ? connectionPoint.Name : null;
			}
		}

		public string GroupLabel
		{
			get
			{
				return smpSetup?.DrawGroupLabel == true ? connectionCube.ConnectionGroupName : null;
			}
		}

		public Color LabelBackgroundColor
		{
			get
			{
				return Color.FromArgb(255, 250, 240, 230);
			}
		}

		public Color LabelColor
		{
			get
			{
				return Color.FromArgb(255, 0, 0, 0);
			}
		}

		public Vector3D LocalX
		{
			get
			{
				return GetLocalMatrix().AxisX;
			}
		}

		public Vector3D LocalY
		{
			get
			{
				return GetLocalMatrix().AxisY;
			}
		}

		public double OffsetX
		{
			get
			{
				return 0;
			}
		}

		public double OffsetY
		{
			get
			{
				return 0;
			}
		}

		public double OffsetZ
		{
			get
			{
				return 0;
			}
		}

		public IPoint3D Point
		{
			get
			{
				return connectionPoint.Node;
			}
		}

		public double Radius
		{
			get
			{
				return 0.100;
			}
		}

		public double RotationX
		{
			get
			{
				return 0;
			}
		}

		public double RotationY
		{
			get
			{
				return 0;
			}
		}

		public double RotationZ
		{
			get
			{
				return 0;
			}
		}

		public double ScaleXYZ
		{
			get
			{
				return 1;
			}
		}

		public double Size
		{
			get
			{
				return GetSize();
			}
		}

		public Enum TypeStrategy
		{
			get
			{
				return PointStrategyTypes.EconomySphere;
			}
		}

		public int UniqueID
		{
			get
			{
				return this.GetHashCode();
			}
		}

		#endregion IDrawStrategyData

		#region IPresenter

		/// <summary>
		/// Only a selected marker gets an extra Economy point entity. That entity is marked
		/// unselected and carries the connection point as its data element. Otherwise, or when no
		/// strategy exists, the result is null.
		/// </summary>
		public IList<IDrawEntity> PrepareAssociatedDrawEntities()
		{
			if (this.IsSelected)
			{
				IDrawStrategy pointStrategy = StrategyFactory.GetPointStrategy(PointStrategyTypes.Economy);
				if (pointStrategy != null)
				{
					IDrawEntity entity = pointStrategy.BuildDrawElement(this);
					entity.EntitySelected = false ;
					entity.DataElement = DataElement.AsArray();
					return new IDrawEntity[] { entity };
				}
			}

			return null;
		}

		public IDrawEntity PrepareDrawEntity()
		{
			// Selection is refreshed before building so that Color, which reads IsSelected, and
			// EntitySelected both reflect the current selection.
			InitializePropertiesAccToSetup();

			IDrawStrategy pointStrategy = StrategyFactory.GetPointStrategy(TypeStrategy);
			if (pointStrategy != null)
			{
				IDrawEntity entity = pointStrategy.BuildDrawElement(this);
				entity.EntitySelected = this.IsSelected;
				return entity;
			}

			return null;
		}

		#endregion IPresenter

		#region auxilliary methods

		private IMatrix44 GetLocalMatrix()
		{
			try
			{
				// Prefers the first connected member flagged as bearing, then falls back to the
				// first connected member. Its design member's first IMember1D supplies the local
				// system at position 0. Any missing link or exception falls back to a new
				// Matrix44.
				var connectedMember = connectionPoint?.ConnectedMembers?.FirstOrDefault(cm => cm.BearingMember) ?? connectionPoint?.ConnectedMembers?.FirstOrDefault();
				if (connectedMember?.DesignMember is GALVENO.Common.CheckMember.IDesignMember dm)
				{
					if (dm.Members?.FirstOrDefault() is IMember1D m1)
					{
						IMatrix44 lsc = m1.GetLcsOnPosition(0);
						if (lsc != null)
							return lsc;
					}
				}
			}
			catch { }

			return new Matrix44();
		}

		private double GetSize()
		{
			try
			{
				if (connectionPoint?.ConnectedMembers?.Any() == true)
				{
					// Each member contributes the larger of the width and height of its first
					// element's start cross-section bounds, or -1 when that chain is missing. For
					// example, 0.30 x 0.20 and 0.40 x 0.15 give 0.40, which is returned as 0.41.
					double dSize = connectionPoint.ConnectedMembers.Max(cm => (cm.DesignMember as GALVENO.Common.CheckMember.IDesignMember)?.Members?.FirstOrDefault() is IMember1D m1 && m1.Elements1D?.Count > 0 &&
						m1.Elements1D[0].CrossSectionBegin != null ? Math.Max(m1.Elements1D[0].CrossSectionBegin.Bounds.Width, m1.Elements1D[0].CrossSectionBegin.Bounds.Height) : -1);

					if (dSize > 0)
						return dSize + 0.010;
				}
			}
			catch { }

			// Used when no member has a usable section or the lookup throws.
			return 0.5;
		}

		private void InitializePropertiesAccToSetup()
		{
			this.IsSelected = false;
			// Checks the connection point rather than the ConnectionCube, since DataElement
			// returns the point.
			if (smpSetup.SelectedItems.Contains(DataElement))
			{
				this.IsSelected = true;
			}
		}

		#endregion auxilliary methods
	}
}
