using System;
using System.Collections.Generic;
using System.Windows;

namespace GALVENO.StructModel.Libraries
{
    /// <summary>
    /// This interface is used for showing dialogs for libraries management
    /// </summary>
    public interface ILibraryController
    {
        /// <summary>
        /// Shows the dialog of library manager of user items in selected object
        /// </summary>
        /// <param name="type">Type of library items</param>
        /// <param name="contStorage">Object container storage</param>
        /// <param name="selectedItem">Selected item</param>
        /// <param name="filter">Filter of displayed items.</param>
        /// <param name="owner">Owner of new dialog. The library dialog is opened modally.</param>
        object ShowProjectLibraryDialog(Type type, DataModel.IContainerStorage contStorage, object selectedItem = null, IEnumerable<Type> filter = null, Window owner = null);
    }
}
