/*
 * A WPF ToolTip whose title, description, icon, icon stretch and support-center tags are
 * dependency properties, so they take part in WPF binding and styling. IdeaToolTipPackedExtension
 * fills these properties from a pack. SupportCenterEventManager records which of these tooltips is
 * open and reads its Tags when F1 is pressed.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using PrideZa.SupportCenterConnector;

namespace GALVENO.UI.Common.Controls.Tooltip
{
    /// <summary>
    /// Control that provides tool tips with consistent style, icon and description
    /// </summary>
    public partial class IdeaToolTip : System.Windows.Controls.ToolTip
    {
        public IdeaToolTip()
        {
            // Loads the content defined in the paired XAML file.
            InitializeComponent();
        }

        /// <summary>
        /// Description, Title and Icon are registered without metadata, so they default to null.
        /// </summary>
        public static readonly DependencyProperty DescriptionProperty =
            DependencyProperty.Register(
                "Description",
                typeof(string),
                typeof(IdeaToolTip));

        public static readonly DependencyProperty TitleProperty =
            DependencyProperty.Register(
                "Title",
                typeof(string),
                typeof(IdeaToolTip));

        public static readonly DependencyProperty IconProperty =
            DependencyProperty.Register(
                "Icon",
                typeof(ImageSource),
                typeof(IdeaToolTip));

        /// <summary>
        /// Defaults to Uniform, the same default that IdeaToolTipPack uses. A pack left at its
        /// default therefore gives the same stretch as a tooltip that never sets one.
        /// </summary>
        public static readonly DependencyProperty IconStretchProperty =
            DependencyProperty.Register(
                "IconStretch",
                typeof(Stretch),
                typeof(IdeaToolTip),
                new PropertyMetadata(Stretch.Uniform));

        /// <summary>
        /// Stays null until set. The F1 handler treats null or empty Tags as no tags and uses
        /// fallback tags instead.
        /// </summary>
        public static readonly DependencyProperty TagsProperty =
            DependencyProperty.Register(
                "Tags",
                typeof(IEnumerable<SupportCenterTag>),
                typeof(IdeaToolTip),
                new PropertyMetadata(null));

        /// <summary>
        /// These CLR properties only forward to GetValue and SetValue, so whatever a binding or
        /// style has set is what the getters return.
        /// </summary>
        public string Description
        {
            get { return (string)GetValue(DescriptionProperty); }
            set { SetValue(DescriptionProperty, value); }
        }

        public string Title
        {
            get { return (string)GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }

        public ImageSource Icon
        {
            get { return (ImageSource)GetValue(IconProperty); }
            set { SetValue(IconProperty, value); }
        }

        public Stretch IconStretch
        {
            get { return (Stretch)GetValue(IconStretchProperty); }
            set { SetValue(IconStretchProperty, value); }
        }

        public IEnumerable<SupportCenterTag> Tags
        {
            get { return (IEnumerable<SupportCenterTag>)GetValue(TagsProperty); }
            set { SetValue(TagsProperty, value); }
        }
    }
}
