/*
 * Defines a flow-document Table subclass that adds no behavior of its own.
 */
using System.Windows;
using System.Windows.Documents;

namespace GALVENO.UI.Common
{
    public class DocumentTable : Table
    {
        public DocumentTable()
        {
        }
    }
}
