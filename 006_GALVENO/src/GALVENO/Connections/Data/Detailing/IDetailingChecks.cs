namespace GALVENO.Connections.Data.Detailing;

using System.Collections.Generic;

using PrideZa.ConnectionBasicTypes.Data;

/// <summary>
/// The detailing rules one connection item broke, with the category that decides its status.
/// </summary>
public interface IDetailingChecks
{
	IList<IDetailingCheck> Results { get; }

	DetailingCheckCategory DecisiveDetailingCheckCategory { get; }

	bool ShouldDetailingCheckControlOverallStatus { get; }

	void AppendDetailingCheck(IDetailingCheck detailingCheck);

	bool AreAllDetailingChecksSatisfying();

	bool IsDetailingStatusForReportOK();
}

/// <summary>Detailing checks of one anchor.</summary>
public interface IDetailingChecksAnchor : IDetailingChecks
{
	int ConnectorID { get; }
}

/// <summary>Detailing checks of one bolt.</summary>
public interface IDetailingChecksBolt : IDetailingChecks
{
	int ConnectorID { get; }

	/// <summary>The connector is an anchor (its checks are reported with the anchor rules).</summary>
	bool IsAnchor { get; }
}

/// <summary>Detailing checks of one weld.</summary>
public interface IDetailingChecksWeld : IDetailingChecks
{
	bool UseFilletWeldLegSize { get; }

	bool IsPJPWeld { get; }
}
