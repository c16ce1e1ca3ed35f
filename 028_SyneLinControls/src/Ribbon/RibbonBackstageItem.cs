/*
 * Backstage item whose content is loaded lazily. On a selection change while Content is still
 * null, the resource named by ContentResourceKey is looked up from this element upward through the
 * resource tree and assigned.
 */
using System.Windows;
using Telerik.Windows.Controls;

namespace SyneLin.Controls.Ribbon
{
    public class RibbonBackstageItem : RadRibbonBackstageItem
    {
        public static readonly DependencyProperty ContentResourceKeyProperty;

        static RibbonBackstageItem()
        {
            ContentResourceKeyProperty = DependencyProperty.Register("ContentResourceKey", typeof(string), typeof(RibbonBackstageItem));

            DefaultStyleKeyProperty.OverrideMetadata(typeof(RibbonBackstageItem), new FrameworkPropertyMetadata(typeof(RibbonBackstageItem)));
        }

        public string ContentResourceKey
        {
            get => (string)GetValue(ContentResourceKeyProperty);
            set => SetValue(ContentResourceKeyProperty, value);
        }

        protected override void OnIsSelectedChanged(bool oldValue, bool newValue)
        {
            base.OnIsSelectedChanged(oldValue, newValue);

            // This also runs on deselection. If TryFindResource finds nothing, Content stays null
            // and the lookup is retried on the next selection change.
            if (Content == null && !string.IsNullOrEmpty(ContentResourceKey))
            {
                Content = TryFindResource(ContentResourceKey);
            }
        }
    }
}
