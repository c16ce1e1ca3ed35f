using System.Collections.Generic;
using GALVENO.DataModel;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// Group of connections designed together.
	/// </summary>
	public class ConDesignGroup : ElementBase, IConDesignGroup
	{
		private List<IConnectionPoint> items;
		private IConnectionPoint masterConnection;

		public ConDesignGroup()
		{
			items = new List<IConnectionPoint>();
		}

		public override void OnLoad()
		{
			base.OnLoad();
			if (items == null)
			{
				items = new List<IConnectionPoint>();
			}
		}

		/// <summary>
		/// The live list of the connections of the group.
		/// </summary>
		public IList<IConnectionPoint> Items
		{
			get { return items; }
		}

		public IConnectionPoint MasterConnection
		{
			get { return masterConnection; }
			set { if (masterConnection != value) { masterConnection = value; Modify(); } }
		}
	}
}
