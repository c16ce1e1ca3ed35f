/*
 * Stores a straight duct line between two points, plus a tendon count and diameter, and passes
 * these to RealCreator to build a duct layer in the working composite for the current section. The
 * parameterless constructor starts from the default diameter. The parameterized constructor sets
 * all geometry and vertex indices and turns on CheckTwins. CreateTendonLayer returns true without
 * doing any work.
 */
namespace GALVENO.Services.Concrete.ReinforcedSection
{
	using System;

	public class TendonDuctCreatorInLayer : TendonCreatorInLayer
	{
		public TendonDuctCreatorInLayer()
		{
			this.TendonDiam = this.DefaultTendonDiam;
			this.CurComponentVerticesName = new System.Collections.ObjectModel.ObservableCollection<string>();
			this.ComponentVerticesInDataGrid = new System.Collections.ObjectModel.ObservableCollection<string>();
			this.DefaultDuctData = true;
		}

		public TendonDuctCreatorInLayer(int num, double diam, int inxBeg, double xBeg, double yBeg, int inxEnd, double xEnd, double yEnd)
		{
			this.NumTendons = num;
			this.TendonDiam = diam;
			this.XBegin = xBeg;
			this.YBegin = yBeg;
			this.XEnd = xEnd;
			this.YEnd = yEnd;
			this.BeginCompVertex = inxBeg;
			this.EndCompVertex = inxEnd;
			this.CheckTwins = true;
			this.DefaultDuctData = true;
			this.CurComponentVerticesName = new System.Collections.ObjectModel.ObservableCollection<string>();
			this.ComponentVerticesInDataGrid = new System.Collections.ObjectModel.ObservableCollection<string>();
		}

		public bool DefaultDuctData { get; set; }

		// Success of data entry
		protected override bool CheckBaseData()
		{
			// A diameter within 0.001 of zero, of either sign, fails the check. For example,
			// 0.0005 and -0.0005 are rejected, while 0.002 passes.
			if (Math.Abs(this.TendonDiam) <= 0.001)
			{
				return false;
			}

			return true;
		}

		public override bool CreateTendonLayer()
		{
			return true;
		}

		/// <summary>
		/// Creating a ducts layer.
		/// </summary>
		/// <returns>Success/Success.</returns>
		public override bool CreateTendonDuctLayer()
		{
			int errIndex = -1;
			// The error index written through the out parameter is not read, so only the boolean
			// result reaches the caller. The begin and end coordinates are packed into Points in
			// the argument order RealCreator expects.
			return this.RealCreator.CreateTendonDuctLayer(this.WorkingComposite, new System.Windows.Point(this.XBegin, this.YBegin), this.BeginCompVertex, new System.Windows.Point(this.XEnd, this.YEnd), this.NumTendons, this.TendonDiam, this.TensionConcreteModulus, this.ReliefModulus, this.CurSection, 1, true, out errIndex);
		}
	}
}
