using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using SyneLin.Common;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace SyneLin.Controls
{
  /// <summary>
  /// Will be removed in the future.
  /// Use SyneLin.BatchUtil.GridViewDataColumnMic instead.
  /// </summary>
  [Obsolete]
  public class GridViewConvertDataColumnMic : GridViewBoundColumnBase
  {
    #region Private variables

    /// <summary>
    /// Converter
    /// </summary>
    private IValueConverter myConverter;

    /// <summary>
    /// ToolTip
    /// </summary>
    private string myToolTip;

    #endregion

    /// <summary>
    /// Initializes a new instance of the GridViewConvertDataColumnMic class.
    /// </summary>
    public GridViewConvertDataColumnMic()
    {
      // The column stays inert until both DataPropertyPath and Converter are set; until then the
      // cell factories below return null.
      this.IsReadOnly = false;

      this.myConverter = null;
      this.DataPropertyPath = null;
      this.IsEnabledPropertyPath = null;

      // "NoFormat" is passed while editing so the text box round-trips the raw value, while
      // "default" applies display formatting.
      this.ConverterParameterEdit = "NoFormat";
      this.ConverterParameterShow = "default";
    }

    /// <summary>
    /// Gets or sets a property path for the bound object
    /// </summary>
    public string DataPropertyPath { get; set; }

    /// <summary>
    /// Gets or sets a property path for the bound object if is cell enabled
    /// </summary>
    public string IsEnabledPropertyPath { get; set; }

    #region Properties

    /// <summary>
    /// Gets or sets the converter.
    /// </summary>
    /// <value>The converter.</value>
    public IValueConverter Converter
    {
      get
      {
        return this.myConverter;
      }

      set
      {
        this.myConverter = value;
        // Header and Converter can be set in either order; whichever arrives second appends the
        // unit, so the unit is added exactly once per assignment.
        if (!string.IsNullOrEmpty(Header?.ToString()))
        {
          this.SignHeader();
        }
      }
    }

    /// <summary>
    /// Value to be passed into converter method (when displaying value)
    /// </summary>
    public string ConverterParameterShow { get; set; }

    /// <summary>
    /// Value to be passed into converter method (when editing value)
    /// </summary>
    public string ConverterParameterEdit { get; set; }

    /// <summary>
    /// Header
    /// </summary>
    public override object Header
    {
      get
      {
        return base.Header;
      }

      set
      {
        base.Header = value;
        if (this.Converter != null)
        {
          // Each Header assignment re-runs SignHeader on the new text, so setting the header again
          // does not stack units.
          this.SignHeader();
        }
      }
    }

    #endregion

    #region Private methods

    /// <summary>
    /// Adds unit symbol after header text.
    /// </summary>
    private void SignHeader()
    {
      if (Header != null && Header is string)
      {
        string sign = string.Empty;
        if (this.Converter != null)
        {
          // The converter is asked for the unit symbol only, using a dummy 0.0 value and the
          // "signOnly" parameter; it must return a string or the cast throws.
          sign = (string)this.Converter.Convert(0.0, typeof(string), "signOnly", null);
        }

        // Writes through base.Header so the overridden setter does not call SignHeader again and
        // recurse.
        base.Header = sign.FormatUnit(Header.ToString());
      }
    }

    #endregion

    #region Overrides

    /// <summary>
    /// Creates the cell element.
    /// </summary>
    /// <param name="cell">Cell element.</param>
    /// <param name="dataItem">Data item</param>
    /// <returns>FrameworkElement.</returns>
    public override FrameworkElement CreateCellElement(GridViewCell cell, object dataItem)
    {
      FrameworkElement element = null;
      if (DataPropertyPath != null && Converter != null)
      {
        element = new TextBlock
        {
          HorizontalAlignment = HorizontalAlignment.Right
        };

        Binding binding = new Binding(DataPropertyPath)
        {
          Converter = this.Converter,
          ConverterParameter = ConverterParameterShow,
        };

        element.SetBinding(TextBlock.TextProperty, binding);
      }
      return element;
    }

    /// <summary>
    /// Creates the cell edit element.
    /// </summary>
    /// <param name="cell">Cell element.</param>
    /// <param name="dataItem">Data item</param>
    /// <returns>FrameworkElement.</returns>
    public override FrameworkElement CreateCellEditElement(GridViewCell cell, object dataItem)
    {
      FrameworkElement element = null;
      if (DataPropertyPath != null && Converter != null)
      {
        TextBox box = new TextBox();
        // ValidatesOnExceptions turns a converter ConvertBack exception on bad input into a cell
        // validation error instead of a crash.
        Binding binding = new Binding(DataPropertyPath)
        {
          Converter = this.Converter,
          ConverterParameter = ConverterParameterEdit,
          Mode = BindingMode.TwoWay,
          ValidatesOnExceptions = true
        };

        box.SetBinding(TextBox.TextProperty, binding);

        // Without IsEnabledPropertyPath the editor is always enabled; the path is resolved against
        // the row's data context.
        if (!string.IsNullOrEmpty(this.IsEnabledPropertyPath))
        {
          box.SetBinding(UIElement.IsEnabledProperty, new Binding(this.IsEnabledPropertyPath));
        }
        element = box;
      }
      return element;
    }

    #endregion

    public string ToolTipText
    {
      get
      {
        return myToolTip;
      }

      set
      {
        myToolTip = value;
        ControlUtil.UpdateToolTip(this, myToolTip);
      }
    }
  }
}
