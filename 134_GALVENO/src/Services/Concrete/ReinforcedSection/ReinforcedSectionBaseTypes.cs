using System.Collections.Generic;
using System.Windows;

namespace GALVENO.Services.Concrete.ReinforcedSection
{
    /// <summary>
    /// A point of a reinforced section (a point of a stirrup's outline, for instance).
    /// </summary>
    public interface IReinfSectPointBase
    {
    }

    /// <summary>
    /// The position of bars of a given type in a section.
    /// </summary>
    public interface IBarTypePos
    {
        int Id { get; set; }

        /// <summary>
        /// The bars lie at even spacing.
        /// </summary>
        bool IsRegular { get; }
    }

    /// <summary>
    /// A vertex of the input of a section's outline or of a polyline.
    /// </summary>
    public interface IInputVertexBase
    {
        int Id { get; set; }
    }

    /// <summary>
    /// A reinforcement bar of a section.
    /// </summary>
    public interface IReinfBarBase
    {
        /// <summary>
        /// Null for a bar not numbered yet.
        /// </summary>
        int? Id { get; set; }

        double Diameter { get; }

        /// <summary>
        /// The centre of the bar in the section.
        /// </summary>
        Point Position { get; }

        /// <summary>
        /// The bar is a bundle of bars, laid out by the bundle offset and angles.
        /// </summary>
        bool IsBundle { get; }

        double BundleOffset { get; }

        double BundleStartAngle { get; }

        double BundleEndAngle { get; }
    }

    /// <summary>
    /// A group (layer) of reinforcement bars of a section.
    /// </summary>
    public interface IReinfBarsGroupBase
    {
        IList<IReinfBarBase> ReinfBars { get; }

        /// <summary>
        /// The bars of the group lie on one line.
        /// </summary>
        bool IsLinearGroup { get; }

        /// <summary>
        /// How the bars of the group are positioned.
        /// </summary>
        IBarTypePos Bars { get; }
    }
}
