/*
 * Describes how a connection is made. ConParts and OperationsInfo start non-null, so
 * CdiExtensions.ToCdiDocument builds Features for a default instance. GetTemplate returns
 * ConnectionTemplate unless a derived class overrides it.
 */
using PrideZa.ConDesignProposer.Common.Impl;
using System.Collections.Generic;

namespace PrideZa.ConDesignProposer.Common
{
    /// <summary>
    /// Serializable version of the connection manufacture
    /// </summary>
    public class ConManufacture : IConManufacture
	{
		public ManufacturingTypes ManufacturingType { get; set; }

		public List<ConPart> ConParts { get; set; } = new List<ConPart>();

		public OperationsInfo OperationsInfo { get; set; } = new OperationsInfo();

		public string TypologyCode { get; set; } = string.Empty;

		public string ConnectionTemplate { get; set; }

		public virtual string GetTemplate()
		{
			return ConnectionTemplate;
		}
	}
}
