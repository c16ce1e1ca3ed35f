/*
 * Presents a leader line with text in a viewport. It forwards the wrapped view model's origin,
 * quadrant, offsets, text, text height and weld type to the point strategy chosen by the view
 * model's own strategy type, and takes the text color from the setup's palette.
 */
using System;
using System.Collections.Generic;
using SyneLin.ConnectionPresenter.Connection;
using GALVENO.DataModel;
using GALVENO.GraphlorlaNex;
using GALVENO.GraphlorlaNex.Strategy;
using GALVENO.GraphlorlaNex.Strategy.PointStrategy;
using CI.Presenter;
using GALVENO.GraphlorlaNex.Strategy.Common;
using GALVENO.PresentationStrategy;
using System.Windows.Media;

namespace SyneLin.ConnectionPresenter.Presenters
{
	public class LeaderLinePresenter : IPresenter, ILaderLineForWeldStrategyData, ILeaderLineDrawStrategyData, IUnclippableEntityStrategyData
	{
		private IViewport myViewport;
		private IConnectionPresenterSetup myConnectionPresentSetup;

		/// <summary>
		/// Default line color; the Color setter can replace it.
		/// </summary>
		private Color myColor = Color.FromRgb(200, 0, 255);


		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="leaderLine"></param>
		/// <param name="viewport"></param>
		/// <param name="connectionPresentSetup"></param>
		public LeaderLinePresenter(LeaderLineVM leaderLine, IViewport viewport, IConnectionPresenterSetup connectionPresentSetup)
		{
			LeaderLine = leaderLine;
			myViewport = viewport;
			myConnectionPresentSetup = connectionPresentSetup;
		}

		public virtual Color Color { get => myColor; set => myColor = value; }
		public System.Enum TypeStrategy => LeaderLine.TypeStrategy;
		public string FontFamilyName => "Tahoma";
		public float FontSize => LeaderLine.TextHeight;
		public string Label => LeaderLine.Text;
		public bool FillLabelBackGround => true;
		public Color LabelColor => myConnectionPresentSetup.PaletteSetting.LeaderLineText;
		public Color LabelBackgroundColor => Color.FromArgb(160, 255, 255, 255);
		public int UniqueID => GetHashCode();
		public bool IsSelected => false;
		public int Quadrant => LeaderLine.Quadrant;
		public IPoint3D Origin => LeaderLine.Origin;
		public double OffsetX => LeaderLine.OffsetX;
		public double OffsetY => LeaderLine.OffsetY;
		public int Weldtype => LeaderLine.Weldtype;

		/// <summary>
		/// <see cref="IModelItem"/>
		/// </summary>
		public IModelItem DataElement { get => LeaderLine; set => LeaderLine = value as LeaderLineVM; }

		/// <summary>
		/// Set by the constructor and by the DataElement setter; the setter stores null when given
		/// an item that is not a LeaderLineVM.
		/// </summary>
		protected LeaderLineVM LeaderLine { get; set; }


		public bool IsUnclippable => LeaderLine.IsUnclippable;
		public IViewport Viewport => myViewport;
		public IDrawEntity PrepareDrawEntity()
		{
			IDrawStrategy strategy = StrategyFactory.GetPointStrategy(TypeStrategy);
			if (strategy != null)
			{
				IDrawEntity leaderLineTextEntity = strategy.BuildDrawElement(this);
				// The built entity carries the same leader line view model that this presenter
				// exposes as DataElement.
				leaderLineTextEntity.DataElement = DataElement;

				return leaderLineTextEntity;
			}
			// When no strategy is registered for the type, no entity is returned at all.
			return null;
		}
		/// <summary>
		/// <see cref="IDrawablePresenter.PrepareAssociatedDrawEntities"/> 
		/// </summary>
		/// <returns></returns>
		public IList<IDrawEntity> PrepareAssociatedDrawEntities()
		{
			// Always empty, since a leader line has no associated entities.
			return new List<IDrawEntity>();
		}
	}
}
