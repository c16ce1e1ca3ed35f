namespace GALVENO.Connections.Data.Detailing;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

using GALVENO.ApplicationSettings.PreDesign;

using SyneLin.Connections.Data;

using PrideZa.ConnectionBasicTypes.Data;


[DataContract]
[KnownType(typeof(DetailingCheck))]
public abstract class DetailingChecks : IDetailingChecks
{
	#region Properties

    /// <summary>
    /// Holds only failing checks: an empty list means everything passed.
    /// </summary>
    [DataMember]
    public IList<IDetailingCheck> Results { get; private set; } = new List<IDetailingCheck>();

    public DetailingCheckCategory DecisiveDetailingCheckCategory
	{
		get
		{
            // Throws when Results is empty, so ask AreAllDetailingChecksSatisfying first.
            return GetDecisiveDetailingCheckCategory();
        }
	}

	public bool ShouldDetailingCheckControlOverallStatus
	{
		get
		{
            // True only if at least one Error is present; throws on an empty list like the
            // category.
            return IsDecisiveDetailingCheckCategoryError();
        }
	}

    #endregion

    /// <summary>
    /// Separate constructor to work with result deserialization
    /// </summary>
    protected DetailingChecks()
    {
    }

    #region Methods

    public void AppendDetailingCheck(IDetailingCheck detailingCheck)
    {
        Results.Add(detailingCheck);
    }

    public bool AreAllDetailingChecksSatisfying()
    {
        return Results.Count == 0;
    }

    public bool IsDetailingStatusForReportOK()
    {
        // The OR returns on an empty list before the category getter would throw. OK also when the
        // worst entry is only Information.
        return AreAllDetailingChecksSatisfying() || DecisiveDetailingCheckCategory == DetailingCheckCategory.Information;
    }

    private DetailingCheckCategory GetDecisiveDetailingCheckCategory()
    {
        // Priority is Error, then Warning, then Information. For example, one Warning and two
        // Information entries give Warning.
        if (Results.Any(y => y.DetailingCheckCategory == DetailingCheckCategory.Error))
        {
            return DetailingCheckCategory.Error;
        }

        if (Results.Any(y => y.DetailingCheckCategory == DetailingCheckCategory.Warning))
        {
            return DetailingCheckCategory.Warning;
        }

        if (Results.Any(y => y.DetailingCheckCategory == DetailingCheckCategory.Information))
        {
            return DetailingCheckCategory.Information;
        }

        // Reached only when Results is empty or every entry has a category other than these three.
        throw new NotImplementedException();
    }

    private bool IsDecisiveDetailingCheckCategoryError()
	{
		return DecisiveDetailingCheckCategory == DetailingCheckCategory.Error;
	}

	#endregion
}

/// <summary>
/// Container for detailing checks of <see cref="DetailingChecks"/>.
/// </summary>
[DataContract]
public class DetailingChecksAnchor : DetailingChecks, IDetailingChecksAnchor
{
	/// <summary>
	/// ID of <see cref="SyneLin.Connections.Model.IConnector" />.
	/// </summary>
	[DataMember]
	public int ConnectorID { get; private set; }

	public DetailingChecksAnchor(SyneLin.Connections.Model.IConnector connector)
	{
		// Throws if connector is null; the id is copied once and not kept in sync afterwards.
		ConnectorID = connector.UniqueId;
	}
}

/// <summary>
/// Container for detailing checks of <see cref="DetailingChecks"/>.
/// </summary>
[DataContract]
public class DetailingChecksBolt : DetailingChecks, IDetailingChecksBolt
{
	/// <summary>
	/// ID of <see cref="SyneLin.Connections.Model.IConnector" />.
	/// </summary>
	[DataMember]
	public int ConnectorID { get; private set; }

    public DetailingChecksBolt() { }

    public DetailingChecksBolt(SyneLin.Connections.Model.IConnector connector)
	{
		this.ConnectorID = connector.UniqueId;
	}

	/// <summary>
	/// The connector is an anchor into concrete, not a bolt.
	/// </summary>
	[DataMember]
	public bool IsAnchor { get; private set; }

	public DetailingChecksBolt(SyneLin.Connections.Model.IConnector connector, bool isAnchor)
		: this(connector)
	{
		this.IsAnchor = isAnchor;
	}

}

/// <summary>
/// Container for detailing checks of <see cref="DetailingChecks"/>.
/// </summary>
[DataContract]
public class DetailingChecksPin : DetailingChecks
{
	public DetailingChecksPin()
	{
	}
}

/// <summary>
/// Container for detailing checks of <see cref="SyneLin.Connections.Model.IOpenWeld"/>.
/// </summary>
[DataContract]
public class DetailingChecksWeld : DetailingChecks, IDetailingChecksWeld
{
	[DataMember]
	public bool UseFilletWeldLegSize { get; private set; }

	[DataMember]
	public bool IsPJPWeld { get; private set; }

	/// <summary>
	/// The weld size as the design code gives it by default (throat thickness or leg size).
	/// </summary>
	public DetailingChecksWeld(SyneLin.WsLibCssService.CodeType codeType, SyneLin.Connections.Model.IOpenWeld weld)
		: this(weld, ApplicationSettings.PreDesign.WeldSizeType.Default.GetValidWeldSizeTypeOrDefaultAccToDesignCode(codeType))
	{
	}

	public DetailingChecksWeld(SyneLin.Connections.Model.IOpenWeld weld, ApplicationSettings.PreDesign.WeldSizeType weldSizeIndicationMethod)
	{
        // With a null weld both flags keep their default false.
        if (weld != null)
		{
			UseFilletWeldLegSize = weldSizeIndicationMethod.IsLegSize();
			IsPJPWeld = weld.WeldType.IsPJP();
		}		
	}
}
