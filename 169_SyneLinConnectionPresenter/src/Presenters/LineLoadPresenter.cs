/*
 * Presents a load acting along a line for the LoadOnLine polyline strategy. The constructor copies
 * the load, its local coordinate system, Y and Z offsets and load case from the view model, and
 * fixes a size factor from the setup's main element size. The scale properties then divide that
 * factor by the setup's largest line load, so every line load is sized against the same maximum.
 */
using System;
using System.Collections.Generic;
using System.Windows.Media;

using GALVENO.DataModel;
using GALVENO.Geometry3D;
using GALVENO.GraphlorlaNex;
using GALVENO.GraphlorlaNex.PresentationStrategy;
using GALVENO.GraphlorlaNex.Strategy;
using GALVENO.GraphlorlaNex.Strategy.PolylineStrategy;
using GALVENO.PresentationStrategy;
using CI.Presenter;
using GALVENO.StructModel.Loading;

namespace SyneLin.ConnectionPresenter.Presenters
{
	class LineLoadPresenter : IPresenter, ILineLoadDrawStrategyData
	{

		private IConnectionPresenterSetup connectionPresentSetup;
		private double sizeFactor;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="connectionPresentSetup"></param>
		/// <param name="lineLoad"></param>
		internal LineLoadPresenter(IConnectionPresenterSetup connectionPresentSetup, LoadOnLineVM lineLoad)
		{
			// DataElement is the load case the load belongs to, not the load itself; the load is
			// kept in LineLoadElement.
			this.DataElement = lineLoad.LoadCase;
			this.LineLoadElement = lineLoad.LoadOnLine;
			this.LCS = lineLoad.LCS;
			this.connectionPresentSetup = connectionPresentSetup;
			this.OffsetZ = lineLoad.OffsetZ;
			this.OffsetY = lineLoad.OffsetY;

			// A tenth of the main element size; ScaleY and ScaleZ read it.
			sizeFactor = connectionPresentSetup.SizeOfMainElement / 10;
		}
		public Color Color { get => connectionPresentSetup.PaletteSetting.SteelLoad; }
		public Enum TypeStrategy => PolylineStrategyTypes.LoadOnLine;
		public string FontFamilyName => string.Empty;
		public float FontSize => 0;
		public string Label => string.Empty;
		public bool FillLabelBackGround => false;
		public Color LabelColor => Color.FromArgb(255, 0, 0, 0);
		public Color LabelBackgroundColor => Color.FromArgb(255, 125, 125, 125);
		public int UniqueID => GetHashCode();
		public bool IsSelected => false;
		/// <summary>
		/// <see cref="IPolylinePresenter.PolyLine"/>
		/// </summary>
		public IPolyLine3D Polyline { get => LineLoadElement.GeometryPolyLine; }
		/// <summary>
		/// <see cref="CI.Presenter.IPolylinePresenter.GetOffset"/>
		/// </summary>
		public Vector3D GetOffset(int index, bool begin)
		{
			// The offset is the same for every index and both ends, so the whole polyline is
			// shifted by OffsetY and OffsetZ.
			return new Vector3D(0, OffsetY, OffsetZ);
		}
		/// <summary>
		/// <see cref="CI.Presenter.IPolylinePresenter.GetRotation"/>
		/// </summary>
		public double GetRotation(int index, bool begin)
		{
			return 0;
		}
		/// <summary>
		/// For example, sizeFactor 0.05 and a largest line load of 10 give 0.005, so a load equal
		/// to the maximum times this scale equals sizeFactor.
		/// </summary>
		public double ScaleY { get { return sizeFactor / connectionPresentSetup.MaxValueForPresentation.LineLoad; } }
		public double ScaleZ { get { return sizeFactor / connectionPresentSetup.MaxValueForPresentation.LineLoad; } }
		public double OffsetBegin => 0;
		public double OffsetEnd => 0;
		public bool Is3DArrow => true;
		public double PositionBegin { get { return LineLoadElement.RelativeBeginPosition; } }
		public double PositionEnd { get { return LineLoadElement.RelativeEndPosition; } }
		/// <summary>
		/// Only the Z component is used, with its sign flipped: a begin impulse with Z = -3 gives
		/// 3.
		/// </summary>
		public double ValueAtBegin { get { return LineLoadElement.Bimp.Z * (-1.0); } }
		public double ValueAtEnd { get { return LineLoadElement.Eimp.Z * (-1.0); } }

		/// <summary>
		/// <see cref="IModelItem"/>
		/// </summary>
		public IModelItem DataElement { get; set; }

		private ILoadOnLine LineLoadElement { get; set; }

		/// <summary>
		/// These return the same values as PositionBegin and PositionEnd under a second pair of
		/// names.
		/// </summary>
		public double RelativeBeginPosition => LineLoadElement.RelativeBeginPosition;
		public double RelativeEndPosition => LineLoadElement.RelativeEndPosition;
		public LoadImpulse LoadAtBegin => LineLoadElement.Bimp;
		public LoadImpulse LoadAtEnd => LineLoadElement.Eimp;
		public LoadType Type => LineLoadElement.Type;
		/// <summary>
		/// True only when the load's direction is LoadDirection.LCS.
		/// </summary>
		public bool InLCS => LineLoadElement.Direction == LoadDirection.LCS;
		public double OffsetZ { get; set; }
		public double OffsetY { get; set; }
		public IMatrix44 LCS { get; set; }


		/// <summary>
		/// <see cref="IDrawablePresenter.PrepareDrawEntity"/> 
		/// </summary>
		/// <returns></returns>                
		public IDrawEntity PrepareDrawEntity()
		{
			IDrawStrategy strategy = StrategyFactory.GetPolyLineStrategy(TypeStrategy);
			if (strategy != null)
				return strategy.BuildDrawElement(this);
			return null;
		}

		/// <summary>
		/// <see cref="IDrawablePresenter.PrepareAssociatedDrawEntities"/> 
		/// </summary>
		/// <returns></returns>
		public IList<IDrawEntity> PrepareAssociatedDrawEntities()
		{
			// Returns null, not an empty list, to callers asking for associated entities.
			return null;
		}
	}
}
