namespace GALVENO.Connections.Data.Detailing;

using System.Collections.Generic;

using PrideZa.ConnectionBasicTypes.Data;

/// <summary>
/// One broken detailing rule: which rule, on which item (by id or name), the limit and the values
/// shown in its message.
/// </summary>
public interface IDetailingCheck
{
	int TargetElementId { get; set; }

	string TargetElementName { get; set; }

	DetailingCheckType DetailingCheckType { get; set; }

	double ConstraintValue { get; set; }

	IList<double> MessageParams { get; set; }

	DetailingCheckCategory DetailingCheckCategory { get; set; }
}
