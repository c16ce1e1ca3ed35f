using System.Collections.Generic;
using PrideZa.BimApi;
using PrideZa.BimApiLink.Identifiers;
using SyneLin.OpenModel;

namespace PrideZa.BimApiLink.Plugin
{
	/// <summary>
	/// The other program's model as a link reads it: its members and where it came from.
	/// </summary>
	public interface IIdeaCompatibleModel
	{
		IEnumerable<Identifier<IIdeaMember1D>> GetAllMembers();

		OriginSettings GetOriginSettings();
	}

	/// <summary>
	/// Model of an analysis (FEA) program: members, combinations and a selection of nodes and members.
	/// </summary>
	public interface IFeaModel : IIdeaCompatibleModel
	{
		IEnumerable<Identifier<IIdeaCombiInput>> GetAllCombinations();

		FeaUserSelection GetUserSelection();

		/// <summary>
		/// Selects the nodes and members in the program.
		/// </summary>
		void SelectUserSelection(IEnumerable<Identifier<IIdeaNode>> nodes, IEnumerable<Identifier<IIdeaMember1D>> members);
	}

	/// <summary>
	/// Model of a CAD program: connections the user picked (a point, its members and parts).
	/// </summary>
	public interface ICadModel : IIdeaCompatibleModel
	{
		CadUserSelection GetUserSelection();

		IEnumerable<CadUserSelection> GetUserSelections();

		IEnumerable<CadUserSelection> GetSelectionOfWholeModel();
	}

	/// <summary>
	/// Nodes and members selected in an analysis program (each selected node a connection).
	/// </summary>
	public class FeaUserSelection
	{
		public IEnumerable<Identifier<IIdeaNode>> Nodes { get; set; } = new List<Identifier<IIdeaNode>>();

		public IEnumerable<Identifier<IIdeaMember1D>> Members { get; set; } = new List<Identifier<IIdeaMember1D>>();
	}

	/// <summary>
	/// One connection picked in a CAD program: its point, its members and its other parts.
	/// </summary>
	public class CadUserSelection
	{
		public Identifier<IAlnoRixPoint> ConnectionPoint { get; set; }

		public IEnumerable<Identifier<IIdeaConnectedMember>> Members { get; set; } = new List<Identifier<IIdeaConnectedMember>>();

		public IEnumerable<IIdentifier> Objects { get; set; } = new List<IIdentifier>();
	}
}
