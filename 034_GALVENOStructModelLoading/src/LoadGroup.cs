using GALVENO.DataModel;
using SyneLin.BriviDex;

namespace GALVENO.StructModel.Loading
{
	/// <summary>
	/// Load group of the structural model. Code-specific groups (LoadGroupSIA ...) add their own
	/// coefficients and copy them in CopyToBase.
	/// </summary>
	[IdeaAddToXML]
	public class LoadGroup : ElementBase, ILoadGroup
	{
		private LoadGroupType groupType;
		private Relation relation;
		private double gammaQ;
		private double gammaGSup;
		private double gammaGInf;
		private double dzeta;
		private LoadGroupBridgeType specialTypeForBridge;
		private IUserTypeOfBridge userTypeOfBridge;
		private bool isLoadGroupTraffic;

		/// <summary>
		/// A new group is permanent and standard, with all factors at zero.
		/// </summary>
		public LoadGroup()
		{
			groupType = LoadGroupType.Permanent;
			relation = Relation.Standard;
			specialTypeForBridge = LoadGroupBridgeType.Unknown;
		}

		public LoadGroupType GroupType
		{
			get { return groupType; }
			set { if (groupType != value) { groupType = value; Modify(); } }
		}

		public Relation Relation
		{
			get { return relation; }
			set { if (relation != value) { relation = value; Modify(); } }
		}

		public double GammaQ
		{
			get { return gammaQ; }
			set { if (gammaQ != value) { gammaQ = value; Modify(); } }
		}

		public double GammaGSup
		{
			get { return gammaGSup; }
			set { if (gammaGSup != value) { gammaGSup = value; Modify(); } }
		}

		public double GammaGInf
		{
			get { return gammaGInf; }
			set { if (gammaGInf != value) { gammaGInf = value; Modify(); } }
		}

		public double Dzeta
		{
			get { return dzeta; }
			set { if (dzeta != value) { dzeta = value; Modify(); } }
		}

		/// <summary>
		/// The bridge action the group stands for; Unknown for a group that is no bridge action.
		/// </summary>
		public LoadGroupBridgeType SpecialTypeForBridge
		{
			get { return specialTypeForBridge; }
			set { if (specialTypeForBridge != value) { specialTypeForBridge = value; Modify(); } }
		}

		/// <summary>
		/// Marks a group that refers to loading by bridge part as traffic (its action then follows the
		/// bridge type of the project) rather than footway.
		/// </summary>
		public bool IsLoadGroupTraffic
		{
			get { return isLoadGroupTraffic; }
			set { if (isLoadGroupTraffic != value) { isLoadGroupTraffic = value; Modify(); } }
		}

		/// <summary>
		/// The user bridge type whose loading by bridge part the group refers to.
		/// </summary>
		public IUserTypeOfBridge UserTypeOfBridge
		{
			get { return userTypeOfBridge; }
			set { if (userTypeOfBridge != value) { userTypeOfBridge = value; Modify(); } }
		}

		/// <summary>
		/// Copies the name, type, relation and factors of this group onto the given one.
		/// </summary>
		public void CopyTo(ILoadGroup to)
		{
			CopyToBase(to);
		}

		protected virtual void CopyToBase(ILoadGroup to)
		{
			to.Name = Name;
			to.GroupType = GroupType;
			to.Relation = Relation;
			to.GammaQ = GammaQ;
			to.GammaGSup = GammaGSup;
			to.GammaGInf = GammaGInf;
			to.Dzeta = Dzeta;
			to.SpecialTypeForBridge = SpecialTypeForBridge;
			to.IsLoadGroupTraffic = IsLoadGroupTraffic;
			to.UserTypeOfBridge = UserTypeOfBridge;
		}
	}
}
