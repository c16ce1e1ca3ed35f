/*
 * Fills ItemsSource with the container that the ContainerStorage holds for ItemType, passed
 * through FilterConverter when one is set. The list is rebuilt when ContainerStorage or ItemType
 * changes, when FilterConverter is replaced, and when a converter that implements
 * INotifyPropertyChanged raises PropertyChanged. Rebuilding does nothing until both the storage
 * and the type are set, so they can be assigned in either order.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows;
using System.Windows.Data;
using GALVENO.DataModel;

namespace GALVENO.UI.Common
{
  public class PropertyListCollectionItem : PropListItemBase
  {
    // container storage data source
    public static readonly DependencyProperty ContainerStorageProperty =
      WpfModelItemHelper.ContainerStorageProperty.AddOwner(typeof(PropertyListCollectionItem),
        new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits, OnContainerStorageChange));

    /// <summary>
    /// The property shares WpfModelItemHelper's property through AddOwner and has the Inherits
    /// option. A storage set on an ancestor element therefore reaches this item, and the change
    /// callback rebuilds the list.
    /// </summary>
    public IContainerStorage ContainerStorage
    {
      get { return (IContainerStorage)GetValue(ContainerStorageProperty); }
      set { SetValue(ContainerStorageProperty, value); }
    }

    // item source for UI control
    public static readonly DependencyProperty ItemsSourceProperty =
      DependencyProperty.Register("ItemsSource", typeof(IEnumerable), typeof(PropertyListCollectionItem));

    public IEnumerable ItemsSource
    {
      get { return (IEnumerable)GetValue(ItemsSourceProperty); }
      set { SetValue(ItemsSourceProperty, value); }
    }

    public static readonly DependencyProperty DiplayedPropertyPathProperty =
     DependencyProperty.Register("DiplayedPropertyPath", typeof(string), typeof(PropertyListCollectionItem));

    public string DiplayedPropertyPath
    {
      get { return (string)GetValue(DiplayedPropertyPathProperty); }
      set { SetValue(DiplayedPropertyPathProperty, value); }
    }

    /// <summary>
    /// Uses the same callback as ContainerStorage, so changing either one rebuilds the list.
    /// </summary>
    public static readonly DependencyProperty ItemTypeProperty =
     DependencyProperty.Register("ItemType", typeof(Type), typeof(PropertyListCollectionItem),
       new PropertyMetadata(null, OnContainerStorageChange));

    public Type ItemType
    {
      get { return (Type)GetValue(ItemTypeProperty); }
      set { SetValue(ItemTypeProperty, value); }
    }

    public static readonly DependencyProperty FilterConverterProperty =
     DependencyProperty.Register("FilterConverter", typeof(IValueConverter), typeof(PropertyListCollectionItem));

    public IValueConverter FilterConverter
    {
      get { return (IValueConverter)GetValue(FilterConverterProperty); }
      set { SetValue(FilterConverterProperty, value); }
    }
    #region Constructor

    public PropertyListCollectionItem()
    {
      // FilterConverter is registered without a change callback. A value-changed handler is
      // therefore attached for each instance through its descriptor.
      filterConverterPropertyDescriptor = DependencyPropertyDescriptor.FromProperty(PropertyListCollectionItem.FilterConverterProperty, typeof(PropertyListCollectionItem));
      filterConverterPropertyDescriptor.AddValueChanged(this, OnFilterConverterChanged);
    }
    #endregion

    #region Event handlers

    private static void OnContainerStorageChange(object sender, DependencyPropertyChangedEventArgs e)
    {
      PropertyListCollectionItem item = sender as PropertyListCollectionItem;

      // The metadata carrying this callback belongs to this class, so the cast yields this type.
      if (e.NewValue != e.OldValue) {
        item.SetItemsSourceFromContStorage();
      }
    }
    #endregion

    #region Private methods

    private void SetItemsSourceFromContStorage()
    {
      // Returning early leaves any earlier ItemsSource binding as it was.
      if (ContainerStorage == null) {
        return;
      }

      if (ItemType == null) {
        return;
      }
      GALVENO.DataModel.IContainer container = ContainerStorage.GetContainer(ItemType, false);

      // A binding without a path uses the container object itself as its value. The converter
      // therefore receives the whole container and returns what is listed.
      Binding b = new Binding();
      b.Source = container;
      if (FilterConverter != null) {
        b.Converter = FilterConverter;
      }
      // Each call replaces the previous ItemsSource binding, so a new or removed converter takes
      // effect.
      this.SetBinding(ItemsSourceProperty, b);
    }
    #endregion

    #region FilterConverter changed online
    DependencyPropertyDescriptor filterConverterPropertyDescriptor;

    private void OnFilterConverterChanged(object sender, EventArgs e)
    {
      var converterNotification = FilterConverter as INotifyPropertyChanged;
      // Converters that do not notify are still applied once by the rebuild below.
      if (converterNotification != null)
      {
        // A new converter is subscribed to here. The list also reloads when that converter raises
        // PropertyChanged or the storage changes.
        converterNotification.PropertyChanged += OnFilterUpdated;
      }
      // A converter set to null also lands here, and the rebuild then binds the container without
      // conversion.
      SetItemsSourceFromContStorage();
    }

    private void OnFilterUpdated(object sender, PropertyChangedEventArgs e)
    {
      // Any property name triggers a full rebuild.
      SetItemsSourceFromContStorage();
    }
    #endregion
  }
}
