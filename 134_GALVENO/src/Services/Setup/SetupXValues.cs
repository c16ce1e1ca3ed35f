using System;
using System.Xml.Linq;
using GALVENO.DataModel;

namespace GALVENO.Services.Setup
{
    /// <summary>
    /// Base of the setup tables (a code table with several values kept as one setup value): change
    /// notification, persistence, and the XML element the derived tables add their values to.
    /// </summary>
    [Serializable]
    public abstract class SetupXValues : PersistentBase
    {
        protected SetupXValues() { }

        /// <summary>
        /// Name of the element a table is written to when no other name is given.
        /// </summary>
        protected virtual string ElementName => GetType().Name;

        /// <summary>
        /// Reads the values of the table from the element; the base holds none.
        /// </summary>
        public virtual void ReadXElement(XElement source, string customName = null)
        {
        }

        /// <summary>
        /// Writes the table into a new element (named customName when given), to which the
        /// derived tables add their values.
        /// </summary>
        public virtual XElement WriteXElement(string customName = null)
        {
            return new XElement(string.IsNullOrEmpty(customName) ? ElementName : customName);
        }

        /// <summary>
        /// Tables of the same kind are equal here; the derived tables compare their values first.
        /// </summary>
        public override bool Equals(object o)
        {
            return o != null && o.GetType() == GetType();
        }

        public override int GetHashCode()
        {
            return GetType().GetHashCode();
        }
    }
}
