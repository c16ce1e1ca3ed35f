using System;
using SyneLin.Connections.Data;

namespace SyneLin.Connections.Model
{
    /// <summary>
    /// Contact between base plate and concrete block.
    /// </summary>
    public interface IBasePlateContact
    {
        /// <summary>
        /// Thickness of the contact layer.
        /// </summary>
        double Thickness { get; }

        /// <summary>
        /// Type of the contact.
        /// </summary>
        BasePlateContactType Type { get; }
    }
}
