/*
 * Contract for a connection item shown in the project manager: identity and display text,
 * thumbnail and status images, the members and nodes it covers as SelectedItem lists, analysis
 * flags, a design code and the underlying model item. Implementers refresh bound values through
 * UpdateVM and release what they hold through Dispose.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media.Imaging;
using System.Windows.Media;

namespace PrideZa.ConProjectManager
{
    public interface IConnectionVM
    {
        int Id { get; set; }
        string FileName { get; set; }
        string Name { get; set; }
        BitmapImage MiniatureApp { get; set; }
        string MembersName { get;  }
        string NodeName { get;  }
        void UpdateVM();
        void Dispose();
        bool IsAnylysed { get; set; }
        bool IsIOMInMKP_OK { get; set; }
        string Date { get; set; }
        ImageSource CountryFlag { get; }
        ImageSource CalculateFlag { get; }
        IList<SelectedItem> Members { get; }
        IList<SelectedItem> Nodes { get; }
        int DesignCode { get; set; }
        GALVENO.DataModel.IModelItem ModelItem { get;} 
        object UserData { get; set; }

        string GetSelectionFileName();
    }
}
