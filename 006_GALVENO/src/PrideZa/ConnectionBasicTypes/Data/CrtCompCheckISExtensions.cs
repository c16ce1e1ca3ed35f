/*
 * Maps the two compression check clause options between the SyneLin.OpenModel enum and this
 * namespace's enum of the same name. The mapping goes by member name, not by numeric value, and
 * works in both directions.
 */
using System;
using SyneLin.OpenModel;

namespace PrideZa.ConnectionBasicTypes.Data
{
	public static class CrtCompCheckISExtensions
	{
		public static CrtCompCheckIS ConvertFromIom(this SyneLin.OpenModel.CrtCompCheckIS type)
		{
			switch (type)
			{
				case SyneLin.OpenModel.CrtCompCheckIS.IS800_Cl_7_4:
					return CrtCompCheckIS.IS800_Cl_7_4;
				case SyneLin.OpenModel.CrtCompCheckIS.IS456_Cl_34_4:
					return CrtCompCheckIS.IS456_Cl_34_4;
				// Any value other than the two listed clauses throws, and the message includes
				// that value.
				default:
					throw new InvalidOperationException($"Unexpected CrtCompCheckIS {type}");
			}
		}

		public static SyneLin.OpenModel.CrtCompCheckIS ConvertToIom(this CrtCompCheckIS type)
		{
			switch (type)
			{
				case CrtCompCheckIS.IS800_Cl_7_4:
					return SyneLin.OpenModel.CrtCompCheckIS.IS800_Cl_7_4;
				case CrtCompCheckIS.IS456_Cl_34_4:
					return SyneLin.OpenModel.CrtCompCheckIS.IS456_Cl_34_4;
				default:
					throw new InvalidOperationException($"Unexpected CrtCompCheckIS {type}");
			}
		}

	}
}
