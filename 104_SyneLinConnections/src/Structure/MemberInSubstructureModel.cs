/*
 * Connection model tied to one design member of a substructure. Its constructor installs a
 * MemberInSubstructureModelFactory bound to this model and the given repository.
 */
using GALVENO.StructModel.Structure;
using SyneLin.Connections.Model;

namespace SyneLin.Connections.Structure
{
	public class MemberInSubstructureModel : ConnectionModel, IMemberInSubstructureModel
	{
		private IDesignMemberInSubStructure designMember;

		public MemberInSubstructureModel(IModelItemsRepository repository, IDesignMemberInSubStructure designMember)
		{
			Factory = new MemberInSubstructureModelFactory(this, repository);

			this.designMember = designMember;
		}

		public IDesignMemberInSubStructure DesignMember { get => designMember; set => designMember = value; }
	}
}
