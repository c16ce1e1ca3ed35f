using System;

namespace PrideZa.Store
{
    /// <summary>
    /// Interface for settings item which are used for converse old interal format to new (PrideZa.Store)
    /// </summary>
    public interface IConversionItem
    {
        /// <summary>
        /// Identifier of the group this item belongs to.
        /// </summary>
        string GroupId { get; set; }

        string Group { get; set; }

        /// <summary>
        /// Original name
        /// </summary>
        string Original { get; set; }

        /// <summary>
        /// New name
        /// </summary>
        string New { get; set; }

        /// <summary>
        /// Original connection name
        /// </summary>
        string Code { get; set; }

        /// <summary>
        /// A flag indicating wheteher the connection was converted
        /// </summary>
        bool IsConverted { get; set; }

        /// <summary>
        ///  Original substructure/ConnectioPoint OpenModel item, it could be IOpenMemberEccentricity, IOpenSubstructure or IOpenConnection
        /// </summary>
        object OriginalItem { get; set; }

        /// <summary>
        /// Date the conversion item was recorded.
        /// </summary>
        DateTime Date { get; set; }

        string Link { get; set; }

        string SourceProject { get; set; }

        object ConversionTemplate { get; set; }

        /// <summary>
        /// How the new name was derived: None, Name, Regex or Template.
        /// </summary>
        ConversionMethod ConversionMethod { get; set; }
    }

    public enum ConversionMethod
    {
        /// <summary>
        /// No conversion rule is applied.
        /// </summary>
        None,
        Name,
        Regex,
        Template
    }
}
