/*
 * Base for reinforcement types that hold a description and a cross-section id. Each setter acts
 * only when the value changes: the description raises NotifyAllChanges, while the id calls Modify.
 */
using GALVENO.DataModel;
using GALVENO.StructModel.Structure;
using System.Diagnostics.CodeAnalysis;

namespace GALVENO.Services.Common
{
	public abstract class ReinforcementType : ElementBase, IReinforcementType
	{
		private string description;
		private int reinforcementCrossSectionId;

		public ReinforcementType()
		{
			this.description = string.Empty;
			this.reinforcementCrossSectionId = -1;
		}

		public string Description
		{
			get
			{
				if (string.IsNullOrEmpty(description) == false)
				{
					return description;
				}
				// With an empty or null description the getter builds a fallback from the id, so
				// Id 5 returns "RT5"; setting a description again replaces it.
				return"RT" + Id.ToString();
			}
			set
			{
				if (this.description != value)
				{
					this.description = value;
					this.NotifyAllChanges();
				}
			}
		}

		public int ReinforcementCrossSectionId
		{
			get { return this.reinforcementCrossSectionId; }
			set
			{
				if (this.reinforcementCrossSectionId != value)
				{
					this.reinforcementCrossSectionId = value;
					this.Modify();
				}
			}
		}
	}
}
