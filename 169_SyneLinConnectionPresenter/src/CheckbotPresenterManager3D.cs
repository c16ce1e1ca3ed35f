/*
 * Maps each model item to a presenter for a 3D structure view, with one setup object, one scene
 * and one layer shared by all items. The scene is built once in the constructor, and GetScene
 * returns that same instance every time. GetPresenter picks a presenter by the item's runtime
 * type. Presenters cannot be registered from outside.
 */
using GALVENO.GraphlorlaNex;
using CI.Presenter;
using GALVENO.StructModel.Structure;
using SyneLin.ConnectionPresenter.Presenters;
using SyneLin.ResultsConnectionPresenter;
using System;

namespace SyneLin.ConnectionPresenter
{
	/// <summary>
	/// PresenterManager pro CheckbotPresenterManager
	/// </summary>
	class CheckbotPresenterManager3D : IPresenterManager
	{
		private readonly IStructMemberPresenterSetup structMemberPresenterSetup;

		private readonly Layer defaultLayer = new Layer(0, "Default");
		private readonly IScene3D scene3D;

		public CheckbotPresenterManager3D(IStructMemberPresenterSetup structMemberPresenterSetup)
		{
			this.structMemberPresenterSetup = structMemberPresenterSetup;
			scene3D = new Scene3D();
		}
		#region IPresenterManager Members

		public void AddPresenter(Type type, Lazy<IPresenter> presenter)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Sets all five label and axis flags on the shared setup before each lookup. They
		/// therefore stay true for every presenter built from it, whatever a caller set earlier.
		/// </summary>
		public IPresenter GetPresenter(GALVENO.DataModel.IModelItem dataElement)
		{
			// nastavit viditelnost
			structMemberPresenterSetup.DrawMemberLabel = true;
			structMemberPresenterSetup.DrawBeamLCS = true;
			structMemberPresenterSetup.DrawNodeLabel = true;
			structMemberPresenterSetup.DrawConnectionLabel = true;
			structMemberPresenterSetup.DrawGroupLabel = true;

			IPresenter presenter = null;
			// The first matching type wins, so order matters for items that implement several of
			// these types. An item that matches none of them leaves presenter null, and null is
			// returned.
			if (dataElement is DesignMemberVM designMember)
				presenter = new DesignMemberPresenter2(designMember, structMemberPresenterSetup);
			else if (dataElement is IStructurePointSupportNode pointSupport )
				presenter = new PointSupportPresenter(pointSupport as ISupportGeneral, structMemberPresenterSetup);
			else if (dataElement is IPointSupportNode node)
				presenter = new PointSupportPresenter(node as ISupportGeneral, structMemberPresenterSetup);
			else if (dataElement is HingeElementVM hinge)
				presenter = new HingeElementPresenter(hinge, structMemberPresenterSetup);
			else if (dataElement is StructureNodeVM structureNode)
				presenter = new StructureNodePresenter(structureNode, structMemberPresenterSetup);
			else if (dataElement is GALVENO.Results.IResultsBeamDrawData3D resultBeam)
				presenter = new Member1DPresenter(resultBeam, structMemberPresenterSetup, null);
			else if (dataElement is ConnectionCube cube)
				presenter = new ConnectionCubePresenter(cube, structMemberPresenterSetup);
			else if (dataElement is IMember2D member2D)
				presenter = new Member2DPresenter(member2D, structMemberPresenterSetup);
			return presenter;
		}

		public IScene3D GetScene()
		{
			return scene3D;
		}

		public ILayer GetLayer(GALVENO.DataModel.IModelItem dataElement)
		{
			return defaultLayer;
		}

		#endregion
	}
}
