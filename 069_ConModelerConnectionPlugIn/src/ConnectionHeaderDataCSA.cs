/*
 * Holds the Canadian-code connection header setting: one code edition, kept in step with the steel
 * edition of a CodeEditionDataCanada object. It follows the AISC header's pattern: a preset
 * Default, a Clone that gives the copy its own edition object, and equality and hashing on the
 * code edition alone.
 */
using System;
using GALVENO;
using CanadianCodeEdition = GALVENO.StructModel.CodeEditions.CanadianCodeEdition;
using SyneLin.WsLibCssService;

namespace ConModeler.ConnectionPlugIn;

public class ConnectionHeaderDataCSA : ConnectionHeaderDataCodeBase
{
    private CanadianCodeEdition codeEdition;

    public static ConnectionHeaderDataCSA Default
    {
        get
        {
            // CodeEdition is set first, so its setter updates the field-initialized
            // CodeEditionData, which CodeEditionDataCanada.Default then replaces.
            return new ConnectionHeaderDataCSA()
            {
                CodeEdition = CanadianCodeEdition.S16_14,
                CodeEditionData = CodeEditionDataCanada.Default
            };
        }
    }

    public CanadianCodeEdition CodeEdition
    {
        get => codeEdition;
        set
        {
            // Throws if CodeEditionData is null, before codeEdition changes.
            CodeEditionData.SteelCodeEdition = value;
            codeEdition = value;

        }
    }

    public CodeEditionDataCanada CodeEditionData { get; set; } = new CodeEditionDataCanada();

    /// <summary>
    /// The clone gets its own CodeEditionData, so setting its CodeEdition leaves the original's alone.
    /// </summary>
    public override object Clone()
    {
        var clone = (ConnectionHeaderDataCSA)base.Clone();
        clone.CodeEditionData = CodeEditionData == null ? null : new CodeEditionDataCanada() { SteelCodeEdition = CodeEditionData.SteelCodeEdition, ConcreteCodeEdition = CodeEditionData.ConcreteCodeEdition };
        return clone;
    }

    public override string GetCodeEditionName()
    {
        // Non-empty results begin with a " - " separator; any edition other than the two listed
        // gives an empty string.
        switch (CodeEdition)
        {
            case CanadianCodeEdition.S16_14:
                return " - S16-14";
            case CanadianCodeEdition.S16_19:
                return " - S16:19";
            default:
                return string.Empty;
        }
    }

    public override bool Equals(object? obj)
    {

        if (obj is ConnectionHeaderDataCSA other)
        {
            return other.CodeEdition == this.CodeEdition;
        }
        return base.Equals(obj);

    }

    public override int GetHashCode()
    {
        return HashCode.Combine(CodeEdition);
    }
}
