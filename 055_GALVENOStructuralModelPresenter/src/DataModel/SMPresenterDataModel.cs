/*
 * Declares a DataModelBase subclass that adds no members of its own.
 */
using GALVENO.DataModel;

namespace GALVENO.StructuralModelPresenter.DataModel
{
    public class SMPresenterDataModel : DataModelBase
    {
    }
}
