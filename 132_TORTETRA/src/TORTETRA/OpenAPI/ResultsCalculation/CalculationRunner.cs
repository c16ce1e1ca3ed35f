using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using TORTETRA.OpenAPI.Results;
using TORTETRA.OpenAPI.ResultsCalculation.Property;

namespace TORTETRA.OpenAPI.ResultsCalculation
{
	/// <summary>
	/// Builds the result request for a key (every property describes itself, then writes its value)
	/// and has the analysis program compute it.
	/// </summary>
	internal sealed class CalculationRunner
	{
		private readonly Structure structure;
		private readonly AdmToAdmServiceWrapper serviceWrapper;

		public CalculationRunner(Structure structure, AdmToAdmServiceWrapper serviceWrapper)
		{
			this.structure = structure;
			this.serviceWrapper = serviceWrapper;
		}

		public void RunCalculation(ResultKey key, int timeoutSeconds)
		{
			var request = BuildRequest(key, this.structure);
			this.structure.LogDebug("Result request: " + request);
			if (!this.serviceWrapper.RunCalculation(request, TimeSpan.FromSeconds(timeoutSeconds)))
			{
				this.structure.LogError("Results were not calculated for " + key.EntityName);
			}
		}

		internal static string BuildRequest(ResultKey key, Structure structure)
		{
			var properties = new List<XmlRequestProperty>
			{
				new TypeOfLoad(key),
				new SelectedCaseCombiClass(key, structure),
				key.Dimension == Results64Enums.eDimension.eDim_1D
					? (XmlRequestProperty)new CoordinateSystem1D(key.CoordSystem)
					: new CoordinateSystem(key.CoordSystem, key.EntityType),
				new Location(key.EntityType, key.Location),
				new TypeOfValuesForDeformation1D(key.ResultType),
				new TypeOfValuesForSlabStressStrain(key.ResultType)
			};

			var text = new StringBuilder();
			using (var writer = XmlWriter.Create(text, new XmlWriterSettings { OmitXmlDeclaration = true }))
			{
				writer.WriteStartElement("Request");
				writer.WriteStartElement("Properties");
				foreach (var property in properties)
				{
					property.PropertyDescriptor(writer);
				}

				writer.WriteEndElement();
				writer.WriteStartElement("Data");
				foreach (var property in properties)
				{
					property.WriteData(writer);
				}

				writer.WriteEndElement();
				writer.WriteEndElement();
			}

			return text.ToString();
		}
	}
}
