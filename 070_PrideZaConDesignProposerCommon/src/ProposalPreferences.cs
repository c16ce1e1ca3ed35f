/*
 * Holds proposal options; the constructor sets each one to its default, and IsEmpty reports
 * whether all of them still hold those defaults.
 */
namespace PrideZa.ConDesignProposer.Common
{
	public class ProposalPreferences
	{
		public ProposalPreferences()
		{
			this.RequiredTopology = null;
			this.Bolted = true;
			this.Welded = true;
			this.Shear = true;
			this.Moment = true;
			this.Code = string.Empty;
		}

		public ConTypology RequiredTopology { get; set; }
		public bool Bolted { get; set; }
		public bool Welded { get; set; }
		public bool Shear { get; set; }
		public bool Moment { get; set; }
		public string Code { get; set; }

		/// <summary>
		/// A Code of only whitespace still counts as empty, while setting any flag to false, for
		/// example Welded, makes this false.
		/// </summary>
		public bool IsEmpty { get { return string.IsNullOrWhiteSpace(this.Code) && this.Moment && this.Shear && this.Welded && this.Bolted && this.RequiredTopology == null; } }
	}
}
