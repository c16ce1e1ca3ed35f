/*
 * Abstract base for scene items that stores the shared ISceneItem state (owner scene, tag,
 * tooltip, selectability, presenter tags) and leaves boundary, drawing and output dependence to
 * subclasses.
 */
using System.Collections.Generic;

namespace GALVENO.SceneDrw2D
{
	public abstract class ItemBase : ISceneItem
	{
		object toolTip;

		protected ItemBase() { }
        public abstract GALVENO.GiCL2D.Rect2D Boundary { get; }
		public abstract bool Draw(ISceneDC context);
		public abstract bool IsDependToOutput(ISceneDC context, Scene2D.DependtToOutputFlags flags);
		public Scene2D Owner { get; set; }
		public object Tag { get; set; }
		public object ToolTip { get { if (toolTip != null) return toolTip; else return null; } set { toolTip = value; } }
		public bool Selectable { get; set; }
        public IList<object> PresenterTags { get; set; }
    }
}
