/*
 * Contract for grid items that raise property and data change events, can be disposed, validate a
 * value and report an error message, and carry visibility, read-only state and a map from items to
 * flags.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;

namespace PropertyGrid.Interfaces
{
    public interface IItem : INotifyPropertyChanged, IDisposable
    {
        event EventHandler DataChangedEvent;

        void RefreshRequest();

        bool Validate(object value, out string errMessage);

        Visibility Visibility { get; set; }

        Dictionary<IItem, bool> VisibleWhen { get; set; }

        bool IsReadOnly { get; set; }
    }
}
