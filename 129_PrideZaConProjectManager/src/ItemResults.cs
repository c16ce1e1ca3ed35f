/*
 * One row of a connection check result: a name, a pass flag and a message, filled by
 * ConnectionVMnoSM from the check summary. Icon picks the pass or fail image from the flag, which
 * is fixed at construction, and creates a new BitmapImage on each read.
 */
using System;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace PrideZa.ConProjectManager;

public class ItemResults
{
    private string name;

    private readonly bool ok;

    public ItemResults(string name, bool Ok, string Value)
    {
        this.name = name;
        this.ok = Ok;
        this.Value = Value;
    }

    public string Name
    {
        get
        {
            return this.name;
        }

        set
        {
            if (this.name != value)
            {
                this.name = value;
            }
        }
    }

    public ImageSource Icon
    {
        get
        {
            if (this.ok)
            {
                return new BitmapImage(new Uri("/PrideZa.ConProjectManager;component/Pictures/onebit_34.png", UriKind.RelativeOrAbsolute));
            }
            else
            {
                return new BitmapImage(new Uri("/PrideZa.ConProjectManager;component/Pictures/onebit_35.png", UriKind.RelativeOrAbsolute));
            }
        }
    }

    /// <summary>
    /// Message text for the row; ConnectionVMnoSM passes UnityCheckMessage here.
    /// </summary>
    public string Value { get; }
}
