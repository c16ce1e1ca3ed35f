/*
 * Holds editable copies of three text formatting settings for binding: the constructor loads the
 * decimal separator, field delimiter and number group separator from Settings.Default, the
 * properties change only these copies, and WriteSettings copies them back.
 */
using SyneLin.MprlClient.Properties;
using PrideZa.Mvvm.Vm;

namespace SyneLin.MprlClient.Editor.ViewModel
{
  internal class CSVSettingsVM : BindableBase
  {
    public CSVSettingsVM()
    {
      myDecimalSeparator = Settings.Default.DecimalSeparator;
      myFieldDelimiter = Settings.Default.FieldsDelimiter;
      myNumberGroupSeparator = Settings.Default.NumberGroupSeparator;
    }


    /// <summary>
    /// Until this is called, edits made through the properties leave Settings.Default unchanged.
    /// </summary>
    public void WriteSettings()
    {
      Settings.Default.DecimalSeparator = myDecimalSeparator;
      Settings.Default.FieldsDelimiter = myFieldDelimiter;
      Settings.Default.NumberGroupSeparator = myNumberGroupSeparator;
    }
    private string myDecimalSeparator;

    public string DecimalSeparator
    {
      get { return myDecimalSeparator; }
      set
      {
        myDecimalSeparator = value;
        RaisePropertyChanged(nameof(DecimalSeparator));
      }
    }

    private string myNumberGroupSeparator;

    public string NumberGroupSeparator
    {
      get { return myNumberGroupSeparator; }
      set
      {
        myNumberGroupSeparator = value;
        RaisePropertyChanged(nameof(NumberGroupSeparator));
      }
    }

    private string myFieldDelimiter;

    public string FieldDelimiter
    {
      get { return myFieldDelimiter; }
      set
      {
        myFieldDelimiter = value;
        RaisePropertyChanged(nameof(FieldDelimiter));
      }
    }
  }
}
