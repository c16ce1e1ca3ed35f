/*
 * Holds two temperature-indexed lists of concrete reduction records, one for siliceous and one for
 * calcareous aggregates, where each record pairs a temperature with two strength ratios and two
 * strain values. Default builds a new filled table on every access. The copy constructor and Clone
 * copy the table record by record, so editing a copy or a Default result never changes another
 * instance. Both lists serialize as flat repeated elements under the "Concrete" XML namespace.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace GALVENO.ApplicationSettings.FireDesign
{
	/// <summary>
	/// Reduction coefficient over temperature according to EN 1992-1-2 (tables 3.1, 3.2)
	/// </summary>
	[Serializable]
	public class ConcreteDegradationTableECEN : ICloneable
	{
		/// <summary>
		/// XmlElement on a list makes XmlSerializer write each record as its own repeated element,
		/// with no wrapping list element.
		/// </summary>
		[XmlElement(Namespace = "Concrete")]
		public List<TemperatureRecord> SiliceousAggregates { get; set; }

		[XmlElement(Namespace = "Concrete")]
		public List<TemperatureRecord> CalcareousAggregates { get; set; }

		[Serializable]
		public class TemperatureRecord : ITemperatureRecord
		{
			public TemperatureRecord()
			{
			}

			/// <summary>
			/// Copies all five values, which lets the table copy constructor give each copy its own
			/// records.
			/// </summary>
			public TemperatureRecord(TemperatureRecord source)
			{
				Temperature = source.Temperature;
				Fcfi_Fck = source.Fcfi_Fck;
				Fcfi_FckHs = source.Fcfi_FckHs;
				Epsc1fi = source.Epsc1fi;
				Epscu1fi = source.Epscu1fi;
			}

			/// <summary>
			/// Shorter overload that stores 0 for Fcfi_FckHs.
			/// </summary>
			public TemperatureRecord(double temperature, double fcfi_Fck, double epsc1fi, double epscu1fi)
				: this(temperature, fcfi_Fck, 0, epsc1fi, epscu1fi)
			{
			}

			public TemperatureRecord(double temperature, double fcfi_Fck, double fcfi_FckHs, double epsc1fi,
				double epscu1fi)
			{
				this.Temperature = temperature;
				this.Fcfi_Fck = fcfi_Fck;
				this.Fcfi_FckHs = fcfi_FckHs;
				this.Epsc1fi = epsc1fi;
				this.Epscu1fi = epscu1fi;
			}

			public double Temperature { get; set; }
			public double Fcfi_Fck { get; set; }
			public double Fcfi_FckHs { get; set; }
			public double Epsc1fi { get; set; }
			public double Epscu1fi { get; set; }
		}

		/// <summary>
		/// Starts with empty lists rather than null, so records can be appended at once.
		/// </summary>
		public ConcreteDegradationTableECEN()
		{
			this.SiliceousAggregates = new List<TemperatureRecord>();
			this.CalcareousAggregates = new List<TemperatureRecord>();
		}

		/// <summary>
		/// Neither list of source may be null, since Select on a null list throws.
		/// </summary>
		public ConcreteDegradationTableECEN(ConcreteDegradationTableECEN source)
		{
			SiliceousAggregates = new List<TemperatureRecord>();
			this.SiliceousAggregates.AddRange(source.SiliceousAggregates.Select(item => new TemperatureRecord(item)));

			CalcareousAggregates= new List<TemperatureRecord>();
			CalcareousAggregates.AddRange(source.CalcareousAggregates.Select(item => new TemperatureRecord(item)));
		}
		/// <summary>
		/// Both lists have 13 rows from 293.15 up to 1473.15 in steps of 100 and end in an all-zero
		/// row. They share the Fcfi_FckHs and strain columns and differ only in Fcfi_Fck; for
		/// example, at 873.15 siliceous gives 0.45 and calcareous gives 0.60.
		/// </summary>
		public static ConcreteDegradationTableECEN Default { get =>
			new ConcreteDegradationTableECEN()
			{
				SiliceousAggregates = new List<TemperatureRecord>()
			{
				new TemperatureRecord(293.15, 1.0, 1.0, 0.0025, 0.0200),
				new TemperatureRecord(373.15, 1.0, 0.75, 0.0040, 0.0225),
				new TemperatureRecord(473.15, 0.95, 0.75, 0.0055, 0.0250),
				new TemperatureRecord(573.15, 0.85, 0.75, 0.0070, 0.0275),
				new TemperatureRecord(673.15, 0.75, 0.75, 0.0100, 0.0300),
				new TemperatureRecord(773.15, 0.60, 0.60, 0.0150, 0.0325),
				new TemperatureRecord(873.15, 0.45, 0.45, 0.0250, 0.0350),
				new TemperatureRecord(973.15, 0.30, 0.30, 0.0250, 0.0375),
				new TemperatureRecord(1073.15, 0.15, 0.15, 0.0250, 0.0400),
				new TemperatureRecord(1173.15, 0.08, 0.08, 0.0250, 0.0425),
				new TemperatureRecord(1273.15, 0.04, 0.04, 0.0250, 0.0450),
				new TemperatureRecord(1373.15, 0.01, 0.01, 0.0250, 0.0475),
				new TemperatureRecord(1473.15, 0.0, 0.0, 0.0, 0.0)
			},
			CalcareousAggregates= new List<TemperatureRecord>()
			{
				new TemperatureRecord(293.15, 1.0, 1.0, 0.0025, 0.0200),
				new TemperatureRecord(373.15, 1.0, 0.75, 0.0040, 0.0225),
				new TemperatureRecord(473.15, 0.97, 0.75, 0.0055, 0.0250),
				new TemperatureRecord(573.15, 0.91, 0.75, 0.0070, 0.0275),
				new TemperatureRecord(673.15, 0.85, 0.75, 0.0100, 0.0300),
				new TemperatureRecord(773.15, 0.74, 0.60, 0.0150, 0.0325),
				new TemperatureRecord(873.15, 0.60, 0.45, 0.0250, 0.0350),
				new TemperatureRecord(973.15, 0.43, 0.30, 0.0250, 0.0375),
				new TemperatureRecord(1073.15, 0.27, 0.15, 0.0250, 0.0400),
				new TemperatureRecord(1173.15, 0.15, 0.08, 0.0250, 0.0425),
				new TemperatureRecord(1273.15, 0.06, 0.04, 0.0250, 0.0450),
				new TemperatureRecord(1373.15, 0.02, 0.01, 0.0250, 0.0475),
				new TemperatureRecord(1473.15, 0.0, 0.0, 0.0, 0.0)
			}

		};
		}

		public object Clone()
		{
			return new ConcreteDegradationTableECEN(this);
		}
	}
}
