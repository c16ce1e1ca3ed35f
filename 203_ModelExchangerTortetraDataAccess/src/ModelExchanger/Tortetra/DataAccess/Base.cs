using System;
using System.Collections.Generic;
using CSInfrastructure;
using ModelExchanger.AnalysisDataModel.Enums;
using ModelExchanger.Tortetra.DataAccess.Models.Loads;
using ModelExchanger.Tortetra.DataAccess.Models.Model;

namespace ModelExchanger.Tortetra.DataAccess.Models.Interfaces
{
    /// <summary>An object of the outside program's structure model.</summary>
    public interface ISenObject : IHasName, IHasId
    {
    }

    /// <summary>A result row the outside program computed.</summary>
    public interface ISenResult
    {
        string Name { get; }
    }

    /// <summary>An object with nodes inside it (for example nodes inside a slab).</summary>
    public interface ISenIHasInternalNodes : ISenObject
    {
        IReadOnlyList<SenStructuralPointConnection> InternalNodes { get; }
    }

    /// <summary>A point load along an axis, or angled (then described by the load angles).</summary>
    public interface ISenHasPointLoadDirectionVector
    {
        ActionDirection Direction { get; set; }
        double Value { get; set; }
        string LoadAngle { get; set; }
        LoadAngleImport LoadAngleImport { get; }
        LoadAngleExport LoadAngleExport { get; }
    }

    /// <summary>A line load along an axis, or angled with a vector at each end.</summary>
    public interface ISenHasTwoLoadDirectionVectors
    {
        ActionDirection Direction { get; set; }
        double Value1 { get; set; }
        double Value2 { get; set; }
        string LoadAngle { get; set; }
        LoadAngleImport LoadAngleImport { get; }
        LoadAngleExport LoadAngleExport1st { get; }
        LoadAngleExport LoadAngleExport2nd { get; }
    }

    /// <summary>The effective widths of a rib, every one a plain number (lengths in meters).</summary>
    public interface IHasSenRibWidth
    {
        RibShape Position { get; set; }
        RibWidth EffectiveWidth { get; set; }
        double WidthForCheck { get; set; }
        double WidthForForces { get; set; }
        double WidthLeftForCheck { get; set; }
        double WidthRightForCheck { get; set; }
        double WidthLeftForForces { get; set; }
        double WidthRightForForces { get; set; }
        double WidthForCheckLength { get; set; }
        double WidthForForcesLength { get; set; }
        double WidthLeftForCheckLength { get; set; }
        double WidthRightForCheckLength { get; set; }
        double WidthLeftForForcesLength { get; set; }
        double WidthRightForForcesLength { get; set; }
    }
}

namespace ModelExchanger.Tortetra.DataAccess.Models.Base
{
    using ModelExchanger.Tortetra.DataAccess.Models.Interfaces;

    public abstract class SenBaseElement : ISenObject
    {
        public Guid Id { get; set; }

        public string Name { get; set; }

        /// <summary>A note for the user about what the conversion changed.</summary>
        public string ConversionMsg { get; private set; }

        public void SetConversionMsg(string message)
        {
            this.ConversionMsg = string.IsNullOrWhiteSpace(message) ? null : message;
        }

        public override string ToString() => $"{this.GetType().Name} {this.Name}";
    }
}
