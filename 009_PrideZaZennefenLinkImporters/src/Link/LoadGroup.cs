using PrideZa.BimApi;
using PrideZa.BimApiLink.BimApi;
using SyneLin.OpenModel.Loading;

namespace PrideZa.ZennefenLink.BimApi
{
	/// <summary>
	/// The load groups the link puts its load cases in: permanent ones, variable ones and variable
	/// cyclic ones.
	/// </summary>
	public static class LoadGroup
	{
		public static IIdeaLoadGroup Permanent { get; } = new IdeaLoadGroup("Permanent") { Name = "Permanent", GroupType = LoadGroupType.Permanent, Relation = Relation.Standard };

		public static IIdeaLoadGroup Variable { get; } = new IdeaLoadGroup("Variable") { Name = "Variable", GroupType = LoadGroupType.Variable, Relation = Relation.Standard };

		public static IIdeaLoadGroup VariableCyclic { get; } = new IdeaLoadGroup("VariableCyclic") { Name = "Variable cyclic", GroupType = LoadGroupType.Variable, Relation = Relation.Standard };
	}
}
