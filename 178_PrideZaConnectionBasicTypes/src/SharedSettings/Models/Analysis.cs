/*
 * Plain settings containers, one per code variant, that group general analysis options with code
 * factors and concrete block options. The classes hold no logic; a caller reads or fills the
 * nested objects directly.
 */
using System.Text.Json.Serialization;
using PrideZa.SharedSettings.Attributes;
using Newtonsoft.Json;
using PrideZa.ConnectionBasicTypes.Data;

namespace PrideZa.ConnectionBasicTypes.SharedSettings.Models;

/// <summary>
/// The shared variant carries general options and a concrete block but no CodeFactors property,
/// unlike most of the code-specific variants below.
/// </summary>
public class Analysis
{
    public AnalysisGeneral AnalysisGeneral { get; set; }

    public ConcreteBlock ConcreteBlock { get; set; }
}

public class AnalysisEN
{
	public AnalysisGeneralEN AnalysisGeneral { get; set; }

	public CodeFactorsEN CodeFactors { get; set; }

	public ConcreteBlockEN ConcreteBlock { get; set; }
}

public class AnalysisUS
{
	public AnalysisGeneralUS AnalysisGeneral { get; set; }

	public CodeFactorsUS CodeFactors { get; set; }

	public ConcreteBlockUS ConcreteBlock { get; set; }
}

public class AnalysisCAN
{
	public AnalysisGeneralCAN AnalysisGeneral { get; set; }

	public CodeFactorsCAN CodeFactors { get; set; }

	public ConcreteBlockCAN ConcreteBlock { get; set; }
}

public class AnalysisAUS
{
	public AnalysisGeneralAUS AnalysisGeneral { get; set; }

	public CodeFactorsAUS CodeFactors { get; set; }

	public ConcreteBlockAUS ConcreteBlock { get; set; }
}

/// <summary>
/// The HKG and IND variants have no ConcreteBlock property, so this object cannot hold concrete
/// block settings for them.
/// </summary>
public class AnalysisHKG
{
	public AnalysisGeneralHKG AnalysisGeneral { get; set; }

	public CodeFactorsHKG CodeFactors { get; set; }
}

public class AnalysisIND
{
	public AnalysisGeneralIND AnalysisGeneral { get; set; }

	public CodeFactorsIND CodeFactors { get; set; }
}

public class AnalysisRU
{
	public AnalysisGeneralRU AnalysisGeneral { get; set; }

	public CodeFactorsRU CodeFactors { get; set; }

	public ConcreteBlockRU ConcreteBlock { get; set; }
}

/// <summary>
/// The CHN variant holds only general options, with neither code factors nor a concrete block.
/// </summary>
public class AnalysisCHN
{
    public AnalysisGeneralCHN AnalysisGeneral { get; set; }
}
