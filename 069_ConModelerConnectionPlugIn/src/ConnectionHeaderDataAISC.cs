/*
 * Carries the AISC connection header settings: the prequalified-check flag, the moment frame
 * system, the prequalified connection type and the design subcode. The subcode is also written
 * into a CodeEditionDataAmerica object as its steel code edition. Default builds a preset, and
 * Clone gives the copy its own edition object. Equals and GetHashCode use the same four values and
 * leave CodeEditionData out of equality.
 */
using System;
using GALVENO;
using AmericanSubcode = GALVENO.StructModel.CodeEditions.AmericanSubcode;
using GALVENO.Common;
using SyneLin.WsLibCssService;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionBasicTypes.SharedSettings.Models;

namespace ConModeler.ConnectionPlugIn;

public class ConnectionHeaderDataAISC : ConnectionHeaderDataCodeBase, IConnectionHeaderDataAISC
{
    private AmericanSubcode designSubcode;

    public static ConnectionHeaderDataAISC Default
    {
        get
        {
            // Initializers run in the listed order, so the DesignSubcode setter writes into the
            // object made by the field initializer. The next line then replaces that object with
            // CodeEditionDataAmerica.Default.
            return new ConnectionHeaderDataAISC()
            {
                IsPrequalifiedCheck = true,
                MomentFrameSystem = MomentFrameSystem.Special,
                ConnectionType = PrequalifiedConnectionType.ReducedBeamSection,
                DesignSubcode = AmericanSubcode.Common_360_322_358,
                CodeEditionData = CodeEditionDataAmerica.Default
            };
        }
    }

    public bool IsPrequalifiedCheck { get; set; }

    public MomentFrameSystem MomentFrameSystem { get; set; }

    public PrequalifiedConnectionType ConnectionType { get; set; }

    public AmericanSubcode DesignSubcode
    {
        get => designSubcode; 
        // CodeEditionData must be non-null here. The steel edition is written before the field, so
        // a null object throws and designSubcode stays unchanged.
        set
        {
            CodeEditionData.SteelCodeEdition = value;
            designSubcode = value;
        }
    }

    public CodeEditionDataAmerica CodeEditionData { get; set; } = new CodeEditionDataAmerica();

    /// <summary>
    /// The clone gets its own CodeEditionData, so setting its DesignSubcode leaves the original's alone.
    /// </summary>
    public override object Clone()
    {
        var clone = (ConnectionHeaderDataAISC)base.Clone();
        // A null CodeEditionData stays null on the clone; otherwise only the steel and concrete
        // editions are carried over.
        clone.CodeEditionData = CodeEditionData == null ? null : new CodeEditionDataAmerica() { SteelCodeEdition = CodeEditionData.SteelCodeEdition, ConcreteCodeEdition = CodeEditionData.ConcreteCodeEdition };
        return clone;
    }

    public override string GetCodeEditionName()
    {
        return DesignSubcode.GetAmericanSubcodeSpecification();
    }

    public override bool Equals(object obj)
    {
        if (obj is ConnectionHeaderDataAISC other)
        {
            return other.MomentFrameSystem == this.MomentFrameSystem && other.ConnectionType == this.ConnectionType && other.IsPrequalifiedCheck == this.IsPrequalifiedCheck && other.DesignSubcode == this.DesignSubcode;
        }
        return base.Equals(obj);
    }

    public override int GetHashCode()
    {
        // Hashes the same four values that Equals compares, so instances that compare equal also
        // hash alike.
        return HashCode.Combine(MomentFrameSystem, ConnectionType, IsPrequalifiedCheck, DesignSubcode);
    }
}
