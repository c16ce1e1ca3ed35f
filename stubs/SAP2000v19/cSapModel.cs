// Stand-in for the model object of the outside analysis program's COM API (SAP2000v19, and SAP2000v1 and
// SAP2000v20, whose stand-in projects compile this file under their own namespace: cSapModel with its
// selection, frame, point and view objects), over a small model in memory: the model file's name,
// its frames and points by name, and which of them are selected. Only the members the link calls.
// As in the API, the calls return 0 when done and another number when not.
using System.Collections.Generic;
using System.IO;

#if SAP2000V1
namespace SAP2000v1
#elif SAP2000V20
namespace SAP2000v20
#else
namespace SAP2000v19
#endif
{
	public enum eItemType
	{
		Objects = 0,
		Group = 1,
		SelectedObjects = 2,
	}

	public class cSapModel
	{
		private readonly string modelFilename;

		public cSapModel(string modelFilename)
		{
			this.modelFilename = modelFilename;
			FrameObj = new cFrameObj();
			PointObj = new cPointObj();
			SelectObj = new cSelect(this);
			View = new cView();
		}

		public cSelect SelectObj { get; }

		public cFrameObj FrameObj { get; }

		public cPointObj PointObj { get; }

		public cView View { get; }

		public string GetModelFilename(bool IncludePath = true)
		{
			return IncludePath ? modelFilename : Path.GetFileName(modelFilename);
		}
	}

	/// <summary>Objects of one kind (frames or points) by name, and the selected ones.</summary>
	public abstract class cNamedObjects
	{
		private readonly List<string> names = new List<string>();
		private readonly HashSet<string> selected = new HashSet<string>();

		/// <summary>Adds an object to the stand-in model (the program's own Add* calls).</summary>
		public void Add(string name)
		{
			names.Add(name);
		}

		public int SetSelected(string Name, bool Selected, eItemType ItemType = eItemType.Objects)
		{
			if (!names.Contains(Name))
			{
				return 1;
			}
			if (Selected)
			{
				selected.Add(Name);
			}
			else
			{
				selected.Remove(Name);
			}
			return 0;
		}

		public int GetSelected(string Name, ref bool Selected)
		{
			if (!names.Contains(Name))
			{
				return 1;
			}
			Selected = selected.Contains(Name);
			return 0;
		}

		internal void ClearSelection()
		{
			selected.Clear();
		}
	}

	public class cFrameObj : cNamedObjects
	{
	}

	public class cPointObj : cNamedObjects
	{
	}

	public class cSelect
	{
		private readonly cSapModel model;

		internal cSelect(cSapModel model)
		{
			this.model = model;
		}

		public int ClearSelection()
		{
			model.FrameObj.ClearSelection();
			model.PointObj.ClearSelection();
			return 0;
		}
	}

	public class cView
	{
		/// <summary>How many times the views were redrawn.</summary>
		public int RefreshCount { get; private set; }

		public int RefreshView(int Window = 0, bool Zoom = true)
		{
			RefreshCount++;
			return 0;
		}
	}
}
