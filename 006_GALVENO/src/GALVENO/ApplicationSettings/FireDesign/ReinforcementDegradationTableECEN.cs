/*
 * Holds two temperature-indexed lists of reinforcement reduction records, one for hot-rolled and
 * one for cold-formed, where each record pairs a temperature with four ratio values. Default
 * builds a new filled table on every access. The copy constructor and Clone copy record by record,
 * so a copy or a Default result can be edited without touching another instance. Both lists
 * serialize as flat repeated elements under the "Reinforcement" XML namespace.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace GALVENO.ApplicationSettings.FireDesign
{
	/// <summary>
	/// Reduction coefficient over temperature according to EN 1992-1-2 (Tables 3.2, 3.3)
	/// </summary>
	[Serializable]
	public class ReinforcementDegradationTableECEN : ICloneable
	{
		[XmlElement(Namespace = "Reinforcement")]
		public List<TemperatureRecord> HotRolled { get; set; }

		[XmlElement(Namespace = "Reinforcement")]
		public List<TemperatureRecord> ColdFormed { get; set; }

		[Serializable]
		public class TemperatureRecord : ITemperatureRecord
		{
			/// <summary>
			/// The parameterless constructor lets XmlSerializer create records before it fills
			/// their properties.
			/// </summary>
			public TemperatureRecord()
			{
			}
			/// <summary>
			/// Copies all five values so that each table copy owns separate records.
			/// </summary>
			public TemperatureRecord(TemperatureRecord source)
			{
				Temperature = source.Temperature;
				Fsyfi_fyk = source.Fsyfi_fyk;
				Fspfi_fyk = source.Fspfi_fyk;
				Ksefi = source.Ksefi;
				Esfi_Es = source.Esfi_Es;
			}

			/// <summary>
			/// Shorter overload that stores 0 for Ksefi, the fourth value.
			/// </summary>
			public TemperatureRecord(double temperature, double fsyfi_fyk, double fspfi_fyk, double esfi_Es)
				: this (temperature, fsyfi_fyk, fspfi_fyk, 0, esfi_Es)
			{
			}

			public TemperatureRecord(double temperature, double fsyfi_fyk, double fspfi_fyk, double ksefi,
				double esfi_Es)
			{
				this.Temperature = temperature;
				this.Fsyfi_fyk = fsyfi_fyk;
				this.Fspfi_fyk = fspfi_fyk;
				this.Ksefi = ksefi;
				this.Esfi_Es = esfi_Es;
			}

			public double Temperature { get; set; }
			public double Fsyfi_fyk { get; set; }
			public double Fspfi_fyk { get; set; }
			public double Ksefi { get; set; }
			public double Esfi_Es { get; set; }
		}

		/// <summary>
		/// Starts with empty lists rather than null, so records can be added at once.
		/// </summary>
		public ReinforcementDegradationTableECEN()
		{
			this.HotRolled = new List<TemperatureRecord>();
			this.ColdFormed = new List<TemperatureRecord>();
		}

		/// <summary>
		/// HotRolled and ColdFormed of source must not be null, since Select on a null list throws.
		/// </summary>
		public ReinforcementDegradationTableECEN(ReinforcementDegradationTableECEN source)
		{
			HotRolled = new List<TemperatureRecord>();
			this.HotRolled.AddRange(source.HotRolled.Select(item => new TemperatureRecord(item)));

			ColdFormed = new List<TemperatureRecord>();
			this.ColdFormed.AddRange(source.ColdFormed.Select(item => new TemperatureRecord(item)));
		}

		/// <summary>
		/// Because the property is expression-bodied, each read returns a fresh table. Both lists
		/// hold 13 rows from 293.15 to 1473.15 in steps of 100, end in an all-zero row and share
		/// the Ksefi column. The other columns differ; for example, at 873.15 Fsyfi_fyk is 0.47 for
		/// hot-rolled and 0.40 for cold-formed.
		/// </summary>
		public static ReinforcementDegradationTableECEN Default => new ReinforcementDegradationTableECEN()
		{
			HotRolled = new List<TemperatureRecord>()
			{
				new TemperatureRecord(293.15, 1.00, 1.00, 1.00, 1.0),
				new TemperatureRecord(373.15, 1.00, 1.00, 1.00, 1.0),
				new TemperatureRecord(473.15, 1.00, 0.81, 0.95, 0.9),
				new TemperatureRecord(573.15, 1.00, 0.61, 0.90, 0.8),
				new TemperatureRecord(673.15, 1.00, 0.42, 0.85, 0.7),
				new TemperatureRecord(773.15, 0.78, 0.36, 0.60, 0.6),
				new TemperatureRecord(873.15, 0.47, 0.18, 0.35, 0.31),
				new TemperatureRecord(973.15, 0.23, 0.07, 0.10, 0.13),
				new TemperatureRecord(1073.15, 0.11, 0.05, 0.08, 0.09),
				new TemperatureRecord(1173.15, 0.06, 0.04, 0.06, 0.07),
				new TemperatureRecord(1273.15, 0.04, 0.02, 0.04, 0.04),
				new TemperatureRecord(1373.15, 0.02, 0.01, 0.02, 0.02),
				new TemperatureRecord(1473.15, 0.00, 0.00, 0.00, 0.0),
			},
			ColdFormed = new List<TemperatureRecord>()
			{
				new TemperatureRecord(293.15, 1.00, 1.00, 1.00, 1.00),
				new TemperatureRecord(373.15, 1.00, 0.96, 1.00, 1.00),
				new TemperatureRecord(473.15, 1.00, 0.92, 0.95, 0.87),
				new TemperatureRecord(573.15, 1.00, 0.81, 0.90, 0.72),
				new TemperatureRecord(673.15, 0.94, 0.63, 0.85, 0.56),
				new TemperatureRecord(773.15, 0.67, 0.44, 0.60, 0.40),
				new TemperatureRecord(873.15, 0.40, 0.26, 0.35, 0.24),
				new TemperatureRecord(973.15, 0.12, 0.08, 0.10, 0.08),
				new TemperatureRecord(1073.15, 0.11, 0.06, 0.08, 0.06),
				new TemperatureRecord(1173.15, 0.08, 0.05, 0.06, 0.05),
				new TemperatureRecord(1273.15, 0.05, 0.03, 0.04, 0.03),
				new TemperatureRecord(1373.15, 0.03, 0.02, 0.02, 0.02),
				new TemperatureRecord(1473.15, 0.00, 0.00, 0.00, 0.00)
			}
		};

		public object Clone()
		{
			return new ReinforcementDegradationTableECEN(this);
		}
	}
}
