/*
 * A dictionary mapping arbitrary keys to 2D presenters, with no members of its own.
 */
using System.Collections.Generic;

using System.Windows;
using GALVENO.StructuralModelPresenter.Presenter2D;

namespace GALVENO.StructuralModelPresenter.Presenter2D {
    class Presenter2DController: Dictionary<object, BasePresenter2D> {


    }
}
