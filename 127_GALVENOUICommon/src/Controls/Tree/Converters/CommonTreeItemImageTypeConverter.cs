/*
 * Turns a CommonTreeItemImageType value into a 12x12 icon for a one-way binding. Each known value
 * maps to a fixed XAML image resource path that ImageSourceHelper loads. RunningProcess and any
 * non-enum value give null; for RunningProcess, TreeItemIconDataTemplateSelector picks a progress
 * bar template instead.
 */
using System;
using GALVENO.UI.Common.Controls.Tree.Helpers;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;
using GALVENO.UI.Common.Controls.ItemsTree.Helpers;
using GALVENO.UI.Common.Controls.Tree.ViewModels.TreeItems;

namespace GALVENO.UI.Common.Controls.Tree.Converters;

[ValueConversion(typeof(CommonTreeItemImageType), typeof(ImageSource))]
public class CommonTreeItemImageTypeConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value is CommonTreeItemImageType imageType && imageType != CommonTreeItemImageType.RunningProcess)
        {
            return ImageSourceHelper.GetImageSourceFromURI(this.GetImageUri(imageType), IconSize.XS12x12);
        }

        return null;
    }

    /// <summary>
    /// Relative component paths into a separate resource assembly. An enum value without a case
    /// returns null, and that null is still passed to GetImageSourceFromURI.
    /// </summary>
    private string GetImageUri(CommonTreeItemImageType imageType)
    {
        switch (imageType)
        {
            case CommonTreeItemImageType.Checkmark:
                return "/CI.MainAppResources;component/Images/UI/ImageResources/C_status_success.xaml";
            case CommonTreeItemImageType.CogWheel:
                return "/CI.MainAppResources;component/Images/UI/ImageResources/CH_cog.xaml";
            case CommonTreeItemImageType.CheckedCogWheel:
                return "/CI.MainAppResources;component/Images/UI/ImageResources/CH_cog_check.xaml";
            case CommonTreeItemImageType.Dash:
                return "/CI.MainAppResources;component/Images/UI/ImageResources/CH_Dash.xaml";
            case CommonTreeItemImageType.Error:
                return "/CI.MainAppResources;component/Images/UI/ImageResources/C_status_error.xaml";
            case CommonTreeItemImageType.Hourglass:
                return "/CI.MainAppResources;component/Images/UI/ImageResources/Hourglass.xaml";
            case CommonTreeItemImageType.Warning:
                return "/CI.MainAppResources;component/Images/UI/ImageResources/C_status_warning_solid.xaml";
            default:
                return null;
        }
    }

    /// <summary>
    /// Conversion is one-way only; binding a value back to the source throws.
    /// </summary>
    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotImplementedException();
    }
}
