using SyneLin.BriviDex;

namespace GALVENO.StructModel.Loading
{
	/// <summary>
	/// Load group of the European codes, with the combination factors psi of its variable actions.
	/// </summary>
	[IdeaAddToXML]
	public class LoadGroupEC : LoadGroup, ILoadGroupEC
	{
		private double psi0;
		private double psi1;
		private double psi2;

		public double Psi0
		{
			get { return psi0; }
			set { if (psi0 != value) { psi0 = value; Modify(); } }
		}

		public double Psi1
		{
			get { return psi1; }
			set { if (psi1 != value) { psi1 = value; Modify(); } }
		}

		public double Psi2
		{
			get { return psi2; }
			set { if (psi2 != value) { psi2 = value; Modify(); } }
		}

		protected override void CopyToBase(ILoadGroup to)
		{
			base.CopyToBase(to);
			if (to is ILoadGroupEC ec)
			{
				ec.Psi0 = psi0;
				ec.Psi1 = psi1;
				ec.Psi2 = psi2;
			}
		}
	}
}
