/*
 * Presents a structure in a 3D viewport through a ConnectionPresenterManager3D built from the
 * given setup and viewport. The manager's scene is added to the viewport once, in the constructor.
 * When the data model is created, bolt, arrow and check-bolt draw entities are registered with the
 * viewport before the base handler runs.
 */
using System;

using GALVENO.DataModel;
using GALVENO.GraphlorlaNex;
using GALVENO.StructModel.Structure;
using GALVENO.PresentationStrategy;
using CI.Presenter;

namespace SyneLin.ConnectionPresenter
{
	/// <summary>
	/// Slouží k vykreslení struktury v 3D pro CheckBot.
	/// </summary>
	public class ConnectionModelPresenter3D : PresenterBase
	{
		private IPresenterManager presenterManager;
		private IConnectionPresenterSetup connectionPresentSetup;

		public ConnectionModelPresenter3D(IDataModel dataModel, IViewport viewport, IConnectionPresenterSetup connectionPresentSetup)
			: base(dataModel, viewport)
		{
			this.connectionPresentSetup = connectionPresentSetup;

			presenterManager = new ConnectionPresenterManager3D(this.connectionPresentSetup, this.Viewport) ;
			this.Viewport.Add(presenterManager.GetScene());
		}

		public IConnectionPresenterSetup ConnectionPresentSetup { get => connectionPresentSetup; private set => connectionPresentSetup = value; }

		public override IPresenterManager GetPresenterManager()
		{
			return presenterManager;
		}

		/// <summary>
		/// Reads the palette from the setup here, so PaletteSetting must be set before the data
		/// model is created.
		/// </summary>
		protected override void OnDataModelCreated(object sender, EventArgs e)
		{
			// Registrace strategií pro šrouby
			BlockHelper.RegisterBoltEntities(this.Viewport, ConnectionPresentSetup.PaletteSetting.Bolts);
			BlockHelper.RegisterArrowEntities(this.Viewport, connectionPresentSetup.PaletteSetting.SteelLoad, connectionPresentSetup.PaletteSetting.SteelSupport);
			BlockHelper.RegisterCheckBoltEntities(this.Viewport);

			base.OnDataModelCreated(sender, e);
		}
	}
}
