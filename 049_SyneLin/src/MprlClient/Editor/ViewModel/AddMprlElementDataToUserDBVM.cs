/*
 * Lets the user pick or create a user database table and confirm an element name, then adds an
 * MPRL element to that table through AddMprlElementIntoUserDBCommand. PerformAdd drives the flow:
 * it builds a filter from the element's data, lists matching tables from the database storage,
 * shows a modal dialog bound to this object and, on OK, runs the command and keeps its header in
 * Result. While that dialog is open, NewTableCommand can add table entries and the indexer checks
 * the name against the selected table.
 */
using GALVENO;
using SyneLin.Controls;
using SyneLin.MprlClient.Properties;
using SyneLin.MprlEditor.Commands;
using SyneLin.MprlEditor.View;
using SyneLin.MprlEditor.View.Commands;
using SyneLin.MprlModel;
using SyneLin.MprlModel.DataContract;
using SyneLin.MprlModel.StorageManager;
using SyneLin.MprlService.Commands;
using PrideZa.Mvvm.Command;
using PrideZa.Mvvm.Vm;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace SyneLin.MprlClient.Editor.ViewModel
{
  public class AddMprlElementDataToUserDbVm : BindableBase
  {
    public AddMprlElementDataToUserDbVm()
    {
      NewTableCommand = new DelegateCommand(OnNewTableCommand);
    }

    /// <summary>
    /// Main dialog of PerformAdd; set only while it is shown, and used as owner of the new-table
    /// dialog.
    /// </summary>
    private MprlCommandWindow _dlg;
    private MprlFilter _filter;
    /// <summary>
    /// Database storage fetched by PerformAdd; the indexer reads tables from it, so validation
    /// relies on PerformAdd having run first.
    /// </summary>
    IStorage _storage;


    public void PerformAdd(AddMprlElementDataToUserDbArg addMprlElementDataArguments)
    {
      // Cleared first so that a cancelled dialog leaves Result null rather than the header from an
      // earlier call.
      myResult = null;
      _filter = CreateFilter(addMprlElementDataArguments);

      _storage = StorageManager.Instance.GetStorageByType(StorageType.Database);

      var result = _storage.GetDatabaseTree(_filter);
      AvailableTables = new ObservableCollection<Tuple<string, Guid>>();
      foreach(var table in result)
      {
        AvailableTables.Add(new Tuple<string, Guid>(table.TableName, table.TableUniqueID));
      }

      // When no table matches the filter, a single default entry is offered; its Guid.Empty marks
      // it as not existing in the database yet.
      if(!AvailableTables.Any())
      {
        AvailableTables.Add(new Tuple<string, Guid>(GetDefaultTableName(addMprlElementDataArguments), Guid.Empty));
      }

      TableName = AvailableTables.First();

      ElementName = addMprlElementDataArguments.MprlElement.Name;

      // onValidateData is handed to the window, which gets the name conflict message from the
      // indexer through it.
      _dlg = new MprlCommandWindow(onValidateData)
      {
        MyContent = { Content = new AddMprlElementDataToUserDBCmdView() },
        DataContext = this,
        Owner = addMprlElementDataArguments.WindowOwner
                ?? MessageDialog.DefaultOwner as Window,
        WindowStartupLocation = WindowStartupLocation.CenterOwner,
        ShowInTaskbar = false,
        Title = "MPRL",
        SizeToContent = SizeToContent.WidthAndHeight
      };

      if(_dlg.ShowDialog() == true)
      {
        // ElementName can be changed on GUI
        addMprlElementDataArguments.MprlElement.Name = ElementName;

        // execute command
        var arg = new AddMprlElementIntoUserDBCommandArg();

        arg.ContainerType = addMprlElementDataArguments.ContainerType;
        arg.GroupName = GetGroupName(addMprlElementDataArguments.ContainerType, addMprlElementDataArguments.MprlElement);

        arg.MprlElement = addMprlElementDataArguments.MprlElement;
        arg.TableName = TableName.Item1;

        AddMprlElementIntoUserDBCommand command = new AddMprlElementIntoUserDBCommand();
        myResult = command.Execute(arg);
      }

      // Runs whether or not the user confirmed, so the window is released and no longer bound to
      // this object.
      _dlg.DataContext = null;
      _dlg.Dispose();
      _dlg = null;
    }

    IMprlElementHeader myResult;
    public IMprlElementHeader Result => myResult;

    Tuple<string, Guid> tableName;

    public Tuple<string, Guid> TableName
    {
      get { return tableName; }
      set
      {
        tableName = value;
        RaisePropertyChanged(nameof(TableName));
        // ElementName is raised too because its validation depends on the selected table, so
        // changing the table re-checks the name.
        RaisePropertyChanged(nameof(ElementName));
      }
    }

    public ObservableCollection<Tuple<string, Guid>> AvailableTables { get; set; }

    private string elementName;

    public string ElementName
    {
      get { return elementName; }
      set { SetProperty(ref elementName, value); }
    }

    public ICommand NewTableCommand { get; set; }

    /// <summary>
    /// Returns an error text for a property name, empty meaning valid. For ElementName with an
    /// existing table, the table is read by its Guid; if it already holds an element named like
    /// ElementName, e.g. 'A' and 'A', the formatted NameConflict resource is returned.
    /// </summary>
    public string this[string columnName] => columnName switch
    {
      nameof(ElementName) when (Guid.Empty == TableName.Item2) => string.Empty,
      nameof(ElementName) when (_storage.GetTable(TableName.Item2)
                .FirstOrDefault(el => el.Name == ElementName) != null) => string.Format(Resources.NameConflict, ElementName),
      _ => string.Empty,
    };

    /// <summary>
    /// Builds the table filter from the container type and from values stored as strings in the
    /// element's Data, turned into enum values by name with Enum.Parse. Material and Section read
    /// the same two keys.
    /// </summary>
    private MprlFilter CreateFilter(AddMprlElementDataToUserDbArg arg)
    {
      MprlFilter filter = new MprlFilter();
      filter.ContainerType = arg.ContainerType;
      switch (arg.ContainerType)
      {
        case TableContainerType.Material:
          {
            PropertyDescriptor data_countryCode =
            arg.MprlElement.Data.FirstOrDefault(x => x.Name == "IMprlMaterial.CountryCode");

            filter.CountryCodeFilter = (GALVENO.CountryCode)Enum.Parse(typeof(GALVENO.CountryCode), data_countryCode.Value as string);

            PropertyDescriptor data_materialType =
                arg.MprlElement.Data.FirstOrDefault(x => x.Name == "IMprlMaterial.MaterialType");

            filter.MaterialFilter = (MaterialType)Enum.Parse(typeof(MaterialType), data_materialType.Value as string);
          }
          break;

        case TableContainerType.Section:
          {
            PropertyDescriptor data_countryCode =
              arg.MprlElement.Data.FirstOrDefault(x => x.Name == "IMprlMaterial.CountryCode");

            filter.CountryCodeFilter = (GALVENO.CountryCode)Enum.Parse(typeof(GALVENO.CountryCode), data_countryCode.Value as string);

            PropertyDescriptor data_materialType =
                arg.MprlElement.Data.FirstOrDefault(x => x.Name == "IMprlMaterial.MaterialType");

            filter.MaterialFilter = (MaterialType)Enum.Parse(typeof(MaterialType), data_materialType.Value as string);
          }
          break;

        case TableContainerType.Fastener:
          {
            // Fasteners without a country code are filtered as washers and the break leaves the
            // switch at once; with one, the code is set and the type becomes screw.
            var countryCodeData = arg.MprlElement.Data.FirstOrDefault(x => x.Name == "IMprlMaterial.CountryCode");
            if(countryCodeData == null)
            {
              filter.FastenerTypeFilter = FastenerType.Washer;
              break;
            }
            else
            {
              filter.CountryCodeFilter = (GALVENO.CountryCode)Enum.Parse(typeof(GALVENO.CountryCode), countryCodeData.Value as string);
            }

            filter.FastenerTypeFilter = FastenerType.Screw;
          }
          break;
      }

      return filter;
    }

    /// <summary>
    /// Maps the container type to a fixed group key; materials are matched by the enum name of
    /// their stored type, and an unlisted material type falls through to '-n/a-'.
    /// </summary>
    private string GetGroupName(TableContainerType containerType, MprlElementData mprlElement)
    {
      if(containerType == TableContainerType.Material)
      {
        var data_materialType = mprlElement.Data.FirstOrDefault(x => x.Name == "IMprlMaterial.MaterialType");
        // We cannot use ToString because we need valid GroupName
        if(data_materialType.Value.ToString() == MaterialType.Steel.ToString())
          return "#LNG081";
        if(data_materialType.Value.ToString() == MaterialType.Concrete.ToString())
          return "#LNG080";
        if(data_materialType.Value.ToString() == MaterialType.Aluminium.ToString())
          return "#LNG082";
        if(data_materialType.Value.ToString() == MaterialType.Bolt.ToString())
          return "#LNG083";
        if(data_materialType.Value.ToString() == MaterialType.Weld.ToString())
          return "#LNG094";
      }
      if(containerType == TableContainerType.Section)
      {
        return "#LNG060";
      }
      if(containerType == TableContainerType.Fastener)
      {
        return "#LNG093";
      }

      return "-n/a-";
    }

    /// <summary>
    /// Name of the fallback table when the database has none matching. Pin data gives 'PIN';
    /// otherwise the stored country code is the name, with Eurocode mapped to 'EC'. A missing
    /// country code or another container type gives 'USER'.
    /// </summary>
    private string GetDefaultTableName(AddMprlElementDataToUserDbArg arg)
    {
      switch (arg.ContainerType)
      {
        case TableContainerType.Material:
        case TableContainerType.Section:
        case TableContainerType.Fastener:

          var data_countryCode =
                    arg.MprlElement.Data.FirstOrDefault(x => x.Name == "IMprlMaterial.CountryCode");
          
          var pinData = arg.MprlElement.Data.FirstOrDefault(x => x.Name == "Pin.HasPinCap");
          if (pinData != null)
          {
            return "PIN";
          }

          if (data_countryCode == null)
          {
            break;
          }

          if (data_countryCode.Value.ToString() == CountryCode.Eurocode.ToString())
          {
            // it's very special case... tables doesn't match country codes
            return "EC";
          }
          else
            return data_countryCode.Value.ToString();        


      }

      return "USER";
    }


    /// <summary>
    /// Asks for a new table name in a child dialog owned by the main one; on OK the name is added
    /// with Guid.Empty, so the indexer skips the name check for it.
    /// </summary>
    private void OnNewTableCommand()
    {
      using (var dlg = new MprlCommandWindow(null))
      {
        TableNameVM vm = new TableNameVM() { Name = Resources.NewTable };

        dlg.MyContent.Content = new EditNameControl();
        dlg.DataContext = vm;
        dlg.Owner = _dlg;
        dlg.WindowStartupLocation = WindowStartupLocation.CenterOwner;
        dlg.ShowInTaskbar = false;
        dlg.Title = Resources.NewTable;
        dlg.SizeToContent = SizeToContent.WidthAndHeight;

        if(dlg.ShowDialog() == true)
        {
          TableName = new Tuple<string, Guid>(vm.Name, Guid.Empty);
          AvailableTables.Add(TableName);
          // Raised again after the entry is in AvailableTables, since the setter above fired
          // before it was added.
          RaisePropertyChanged(nameof(TableName));
        }

      }
    }

    private string onValidateData()
    {
      return this["ElementName"];
    }

    class TableNameVM
    {
      public string Name { get; set; }
    }

  }
}
