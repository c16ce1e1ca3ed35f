using System;
using System.Collections.Generic;

namespace SyneLin.MprlModel.SteelStrands
{
	/// <summary>
	/// Relaxation after a time: DeltaT (hours) and the relaxation reached then, relative to the
	/// final relaxation.
	/// </summary>
	public interface IMprlRatioDeltaTable
	{
		double DeltaT { get; set; }

		double RelativeRelaxation { get; set; }
	}

	/// <summary>
	/// Final relaxation for an initial stress ratio, with its course in time (DeltaTable).
	/// </summary>
	public interface IMprlRatioRelaxationTable
	{
		double Ratio { get; set; }

		double FinalRelaxation { get; set; }

		IList<IMprlRatioDeltaTable> DeltaTable { get; }

		IMprlRatioDeltaTable AddDeltaTableItem(double deltaT, double ratio);
	}

	/// <summary>Relaxation table of a European (EN) prestressing steel.</summary>
	public interface IMprlRelaxationTableECEN : IMprlRelaxationTable
	{
	}

	/// <summary>Relaxation table of an American (ACI) prestressing steel.</summary>
	public interface IMprlRelaxationTableACI : IMprlRelaxationTable
	{
	}

	/// <summary>Relaxation table of an Australian (AS) prestressing steel.</summary>
	public interface IMprlRelaxationTableAUS : IMprlRelaxationTable
	{
	}

	[Serializable]
	public class MprlRatioDeltaTable : IMprlRatioDeltaTable
	{
		public double DeltaT { get; set; }

		public double RelativeRelaxation { get; set; }
	}

	[Serializable]
	public class MprlRatioRelaxationTable : IMprlRatioRelaxationTable
	{
		private readonly List<IMprlRatioDeltaTable> deltaTable = new List<IMprlRatioDeltaTable>();

		public double Ratio { get; set; }

		public double FinalRelaxation { get; set; }

		public IList<IMprlRatioDeltaTable> DeltaTable
		{
			get { return deltaTable; }
		}

		/// <summary>Adds a row to the course in time and gives it.</summary>
		public IMprlRatioDeltaTable AddDeltaTableItem(double deltaT, double ratio)
		{
			var item = new MprlRatioDeltaTable() { DeltaT = deltaT, RelativeRelaxation = ratio };
			deltaTable.Add(item);
			return item;
		}
	}

	/// <summary>
	/// A relaxation table given by the user: rows by initial stress ratio, each with its course in
	/// time, or one course in time for all rows (UseCommonDeltatTable).
	/// </summary>
	[Serializable]
	public class MprlRelaxationTable : IMprlRelaxationTable
	{
		private readonly List<IMprlRatioRelaxationTable> ratioTable = new List<IMprlRatioRelaxationTable>();
		private readonly List<IMprlRatioDeltaTable> commonDeltaTable = new List<IMprlRatioDeltaTable>();

		public IList<IMprlRatioRelaxationTable> RatioTable
		{
			get { return ratioTable; }
		}

		public bool UseCommonDeltatTable { get; set; }

		public IList<IMprlRatioDeltaTable> CommonDeltaTable
		{
			get { return commonDeltaTable; }
		}

		/// <summary>Adds a row for an initial stress ratio and gives it.</summary>
		public IMprlRatioRelaxationTable AddRatioTableItem(double ratio, double finalRelaxation)
		{
			var item = new MprlRatioRelaxationTable() { Ratio = ratio, FinalRelaxation = finalRelaxation };
			ratioTable.Add(item);
			return item;
		}

		/// <summary>Adds a row to the common course in time and gives it.</summary>
		public IMprlRatioDeltaTable AddCommonDeltaTableItem(double deltaT, double ratio)
		{
			var item = new MprlRatioDeltaTable() { DeltaT = deltaT, RelativeRelaxation = ratio };
			commonDeltaTable.Add(item);
			return item;
		}
	}

	[Serializable]
	public class MprlRelaxationTableECEN : MprlRelaxationTable, IMprlRelaxationTableECEN
	{
	}

	[Serializable]
	public class MprlRelaxationTableACI : MprlRelaxationTable, IMprlRelaxationTableACI
	{
	}
}
