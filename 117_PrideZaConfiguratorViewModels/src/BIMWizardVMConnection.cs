/*
 * Supplies the 2D view for the connection wizard step. Each read of Scene2D builds a new scene and
 * returns null until the wizard is initialized and the project has service input. For the Column,
 * Connection and Truss2D types it draws the selected node and member with one presenter, which is
 * created on first use, and then finishes the scene.
 */
using GALVENO;
using GALVENO.SceneDrw2D;
using SyneLin;
using PrideZa.AppErrorHandler.Interfaces;
using PrideZa.Store.States;
using Prism.Services.Dialogs;
using Redux;
using System.Collections.Generic;

namespace PrideZa.Configurator.ViewModels
{
	/// <summary>
	/// Model
	/// </summary>
	public class BIMWizardVMConnection : BIMWizardVM
	{
		ConnectionScene2DPrezenter connPrezenter;

		public BIMWizardVMConnection(IIdeaProject IdeaProject, IStore<State> store, IErrorHandler errorHandler = null, IDialogService dialogService = null) : 
			base(IdeaProject, IDEAStructureType.Connection, store, errorHandler, dialogService)
		{
		}

		public override Scene2D Scene2D
		{
			get
			{
				scene = null;

				scene = new Scene2D();
				if (!isInitialized || IdeaProject == null || IdeaProject.ServiceInputParam == null)
				{
					return null;
				}

				if (IDEAStructureType == IDEAStructureType.Column || IDEAStructureType == IDEAStructureType.Connection || IDEAStructureType == IDEAStructureType.Truss2D)
				{
					if (connPrezenter == null)
					{
						connPrezenter = new ConnectionScene2DPrezenter(true);
					}
					// The presenter fills this id set by reference, but nothing here reads it
					// afterwards.
					HashSet<int> ids = new HashSet<int>();
					connPrezenter.UpdateScene2D(scene, IdeaProject.ServiceInputParam, SelectedNode, mySelectedMember, null, ref ids);
					connPrezenter.Finish(scene);
				}

				return scene;
			}
		}
	}
}
