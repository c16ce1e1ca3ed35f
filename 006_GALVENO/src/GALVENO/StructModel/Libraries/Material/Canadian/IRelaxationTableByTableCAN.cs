/*
 * Declares a table-defined relaxation contract combining IRelaxationTableCAN and IRelaxationTable,
 * with lists of ratio-relaxation and delta-t rows, a default-table builder and a Modify operation.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using GALVENO.DataModel;
using System;

namespace GALVENO.StructModel.Libraries.Material.Canadian
{
    /// <summary>
    /// Unlike the other Canadian interfaces here, this one is marked not visible to COM.
    /// </summary>
    [ComVisible(false)]
    [System.Runtime.InteropServices.Guid("0B4CE2A4-1CEB-4956-B067-C0BDA2D97C16")]
    public interface IRelaxationTableByTableCAN : IRelaxationTableCAN, IRelaxationTable
    {
        void CreateDefaultTable();

        IList<IRatioRelaxationTable> RatioRelaxation { get; }

        /// <summary>
        /// UseCommonDeltatTable states whether this shared delta-t list is the one used.
        /// </summary>
        IList<IRatioDeltatTable> CommonDeltatTable { get; }

        bool UseCommonDeltatTable { get; set; }

        void Modify();
    }
}
