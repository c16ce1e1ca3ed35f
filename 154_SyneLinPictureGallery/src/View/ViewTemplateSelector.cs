/*
 * Chooses the detail-pane template from the type of the selected item. Null gives NoneTemplate, a
 * GalleryItemVM gives SingleTemplate, a MultisellectGalleryItemVM gives MultipleTemplate, and any
 * other type falls back to NoneTemplate.
 */
using SyneLin.PictureGallery.VM;
using System.Windows;
using System.Windows.Controls;

namespace SyneLin.PictureGallery.View
{
    internal class ViewTemplateSelector : DataTemplateSelector
    {
        public DataTemplate NoneTemplate
        {
            get;
            set;
        }

        public DataTemplate SingleTemplate
        {
            get;
            set;
        }

        public DataTemplate MultipleTemplate
        {
            get;
            set;
        }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            if (item == null)
            {
                return NoneTemplate;
            }
            else if (item is GalleryItemVM)
            {
                return SingleTemplate;
            }
            else if (item is MultisellectGalleryItemVM)
            {
                return MultipleTemplate;
            }
            return NoneTemplate;
        }
    }
}
