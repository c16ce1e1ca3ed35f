/*
 * Top-level calculation settings, one class per code variant, each pairing an Analysis object with
 * a Checks object. Together they form a tree running from Calculation to Analysis to
 * AnalysisGeneral and the other nested settings.
 */
using System.Text.Json.Serialization;
using PrideZa.SharedSettings.Attributes;
using PrideZa.ConnectionBasicTypes.Data;
using Newtonsoft.Json;

namespace PrideZa.ConnectionBasicTypes.SharedSettings.Models;

/// <summary>
/// Only the shared Calculation adds a Model and is left unsealed; the code-specific variants below
/// are sealed and hold just Analysis and Checks.
/// </summary>
public class Calculation
{
    public Analysis Analysis { get; set; }

    public Checks Checks { get; set; }

    public Model Model { get; set; }
}

public sealed class CalculationEN
{
	public AnalysisEN Analysis { get; set; }

	public ChecksEN Checks { get; set; }
}

public sealed class CalculationUS
{
	public AnalysisUS Analysis { get; set; }

	public ChecksUS Checks { get; set; }
}

public sealed class CalculationCAN
{
	public AnalysisCAN Analysis { get; set; }

	public ChecksCAN Checks { get; set; }
}

public sealed class CalculationAUS
{
	public AnalysisAUS Analysis { get; set; }

	public ChecksAUS Checks { get; set; }
}

public sealed class CalculationHKG
{
	public AnalysisHKG Analysis { get; set; }

	public ChecksHKG Checks { get; set; }
}

public sealed class CalculationIND
{
	public AnalysisIND Analysis { get; set; }

	public ChecksIND Checks { get; set; }
}

public sealed class CalculationRU
{
	public AnalysisRU Analysis { get; set; }

	public ChecksRU Checks { get; set; }
}

/// <summary>
/// AnalysisCHN carries only general options, so this branch of the tree has no code factors or
/// concrete block.
/// </summary>
public sealed class CalculationCHN
{
    public AnalysisCHN Analysis { get; set; }

    public ChecksCHN Checks { get; set; }
}
