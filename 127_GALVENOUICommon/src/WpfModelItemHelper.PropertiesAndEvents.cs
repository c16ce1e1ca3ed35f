/*
 * Registers inheritable attached properties and two routed events under WpfModelItemHelper, so a
 * model, its storage, limit provider, library controller and mode flags set once on an outer
 * element reach every control inside it. The fields are assigned in the static constructor, which
 * runs before any of them is read.
 */
using GALVENO.DataModel;
using System.Windows;
using System.Windows.Controls;
using GALVENO.StructModel.Libraries;

namespace GALVENO.UI.Common
{
    public class WpfModelItemHelper : UIElement
    {
        public static readonly RoutedEvent ModelItemChangedEvent;
        public static readonly RoutedEvent ModelItemEditEvent;
        public static readonly DependencyProperty ContainerStorageProperty;
        public static readonly DependencyProperty ModelProperty;
        public static readonly DependencyProperty WorkWithCloneProperty;
        public static readonly DependencyProperty LimitValueProviderProperty;
        public static readonly DependencyProperty LibraryControllerProperty;
        public static readonly DependencyProperty ReadOnlyModeProperty;

        static WpfModelItemHelper()
        {
            // Inherits makes a value set on an ancestor apply to all descendants in the element
            // tree unless they set their own; reference-typed properties default to null.
            ContainerStorageProperty = DependencyProperty.RegisterAttached("ContainerStorage", typeof(IContainerStorage), typeof(WpfModelItemHelper), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));
            ModelProperty = DependencyProperty.RegisterAttached("Model", typeof(object), typeof(WpfModelItemHelper), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));
            // WorkWithClone and ReadOnlyMode default to false and inherit the same way.
            WorkWithCloneProperty = DependencyProperty.RegisterAttached("WorkWithClone", typeof(bool), typeof(WpfModelItemHelper), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.Inherits));
            LimitValueProviderProperty = DependencyProperty.RegisterAttached("LimitValueProvider", typeof(ILimitValueProvider), typeof(WpfModelItemHelper), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));            
            LibraryControllerProperty = DependencyProperty.RegisterAttached("LibraryController", typeof(ILibraryController), typeof(WpfModelItemHelper), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));
            ReadOnlyModeProperty = DependencyProperty.RegisterAttached("ReadOnlyMode", typeof(bool), typeof(WpfModelItemHelper), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.Inherits));
            
            // Bubbles: raised on an inner element and passed up through its ancestors.
            ModelItemChangedEvent =
                EventManager.RegisterRoutedEvent("ModelItemChanged", RoutingStrategy.Bubble, typeof(ModelItemChangedEventHandler), typeof(WpfModelItemHelper));
            // Tunnels: routed from the root down toward the element it is raised on, so outer
            // elements see it first.
            ModelItemEditEvent =
                EventManager.RegisterRoutedEvent("ModelItemEdit", RoutingStrategy.Tunnel, typeof(ModelItemEditEventHandler), typeof(WpfModelItemHelper));
        }
    }
}
