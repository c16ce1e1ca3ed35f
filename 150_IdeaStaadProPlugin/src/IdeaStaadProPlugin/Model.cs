using System;
using System.Collections.Generic;
using System.Linq;
using PrideZa.BimApi;
using PrideZa.BimApiLink.Identifiers;
using PrideZa.BimApiLink.Plugin;
using SyneLin.OpenModel;

namespace IdeaStaadProPlugin
{
	/// <summary>
	/// The STAAD model as the link reads it: its members, combinations and selection (the
	/// selected nodes with the selected members and those meeting at the nodes).
	/// </summary>
	internal class Model : IFeaModel
	{
		private readonly dynamic openStaad;

		public Model(dynamic openStaad)
		{
			this.openStaad = openStaad;
		}

		public IEnumerable<Identifier<IIdeaMember1D>> GetAllMembers()
		{
			object members = null;
			openStaad.Geometry.GetBeamList(ref members);
			return ((int[])members).Select(m => (Identifier<IIdeaMember1D>)new IntIdentifier<IIdeaMember1D>(m)).ToList();
		}

		public IEnumerable<Identifier<IIdeaCombiInput>> GetAllCombinations()
		{
			object numbers = null;
			openStaad.Load.GetLoadCombinationCaseNumbers(ref numbers);
			return ((int[])numbers).Select(c => (Identifier<IIdeaCombiInput>)new IntIdentifier<IIdeaCombiInput>(c)).ToList();
		}

		public OriginSettings GetOriginSettings()
		{
			object fileName = null;
			openStaad.GetSTAADFile(ref fileName, false);
			return new OriginSettings { ProjectName = fileName as string, CheckEquilibrium = true, DateOfCreate = DateTime.Now };
		}

		public FeaUserSelection GetUserSelection()
		{
			object nodes = null, beams = null;
			openStaad.Geometry.GetSelectedNodes(ref nodes);
			openStaad.Geometry.GetSelectedBeams(ref beams);
			var selectedNodes = ((int[])nodes ?? Array.Empty<int>()).ToList();
			var members = ((int[])beams ?? Array.Empty<int>()).ToList();
			object all = null;
			openStaad.Geometry.GetBeamList(ref all);
			foreach (int member in (int[])all)
			{
				object start = 0, end = 0;
				openStaad.Geometry.GetMemberIncidence(member, ref start, ref end);
				if ((selectedNodes.Contains((int)start) || selectedNodes.Contains((int)end)) && !members.Contains(member))
				{
					members.Add(member);
				}
			}
			return new FeaUserSelection
			{
				Nodes = selectedNodes.Select(n => (Identifier<IIdeaNode>)new IntIdentifier<IIdeaNode>(n)).ToList(),
				Members = members.Select(m => (Identifier<IIdeaMember1D>)new IntIdentifier<IIdeaMember1D>(m)).ToList(),
			};
		}

		public void SelectUserSelection(IEnumerable<Identifier<IIdeaNode>> nodes, IEnumerable<Identifier<IIdeaMember1D>> members)
		{
			openStaad.Geometry.ClearNodeSelection();
			openStaad.Geometry.ClearMemberSelection();
			foreach (Identifier<IIdeaNode> node in nodes)
			{
				openStaad.Geometry.SelectNode(Convert.ToInt32(node.GetId()));
			}
			foreach (Identifier<IIdeaMember1D> member in members)
			{
				openStaad.Geometry.SelectBeam(Convert.ToInt32(member.GetId()));
			}
		}
	}
}
