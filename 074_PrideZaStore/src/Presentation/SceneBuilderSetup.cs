/*
 * Adds to the connection scene builder setup a reference to the changed model item.
 */
using ConModeler.ConnectionPlugIn.Service.Scene3D;
using GALVENO.DataModel;

namespace PrideZa.Store.Presentation
{
	public class SceneBuilderSetup : ConSceneBuilderSetup
	{
		public IModelItem ChangedObject { get; set; }
		public SceneBuilderSetup()
		{
		}
	}
}
