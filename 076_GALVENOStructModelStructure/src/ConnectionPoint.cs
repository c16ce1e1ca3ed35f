using System.Collections.Generic;
using GALVENO.DataModel;
using GALVENO.Geometry3D;
using SyneLin.BriviDex;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// Connection of the structure in a node. Its connected members refer back to it (their
	/// design members are resolved through its storage).
	/// </summary>
	[IdeaAddToXML]
	public class ConnectionPoint : ElementWithAttributes, IConnectionPoint
	{
		private IPoint3D node;
		private List<IConnectedMember> connectedMembers;
		private List<IMember1D> originalMembers;
		private string projectFileName;
		private bool isConfigured;
		private string typology;
		private string cssMembersTypes;

		public ConnectionPoint()
		{
			connectedMembers = new List<IConnectedMember>();
			originalMembers = new List<IMember1D>();
		}

		public override void OnLoad()
		{
			base.OnLoad();
			if (connectedMembers == null)
			{
				connectedMembers = new List<IConnectedMember>();
			}
			if (originalMembers == null)
			{
				originalMembers = new List<IMember1D>();
			}
		}

		public IPoint3D Node
		{
			get { return node; }
			set { if (node != value) { node = value; Modify(); OnPropertyChanged(nameof(Node)); } }
		}

		/// <summary>
		/// The live list of the members connected in the node.
		/// </summary>
		public IList<IConnectedMember> ConnectedMembers
		{
			get { return connectedMembers; }
		}

		/// <summary>
		/// The live list of the members of the imported model the connection was made of.
		/// </summary>
		public IList<IMember1D> OriginalMembers
		{
			get { return originalMembers; }
		}

		/// <summary>
		/// File of the connection project designed for this connection.
		/// </summary>
		public string ProjectFileName
		{
			get { return projectFileName; }
			set { if (projectFileName != value) { projectFileName = value; Modify(); } }
		}

		public bool IsConfigured
		{
			get { return isConfigured; }
			set { if (isConfigured != value) { isConfigured = value; Modify(); } }
		}

		public string Typology
		{
			get { return typology; }
			set { if (typology != value) { typology = value; Modify(); } }
		}

		public string CssMembersTypes
		{
			get { return cssMembersTypes; }
			set { if (cssMembersTypes != value) { cssMembersTypes = value; Modify(); } }
		}
	}
}
