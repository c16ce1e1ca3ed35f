using SyneLin.MprlModel.DataContract;
using SyneLin.MprlModel.StorageManager;
using SyneLin.MprlModel.Tables;
using SyneLin.MprlModel.Tables.Access.Xml;
using System;
using System.Linq;

namespace SyneLin.MprlService.Commands
{
  /// <summary>
  /// Adding MPRL element (table header and table item) into user database
  /// </summary>
  public class AddMprlElementIntoUserDBCommand
  {
    /// <summary>
    /// Call this command
    /// </summary>
    /// <param name="arg">Argument of Execute method</param>
    /// <returns> return ResultClass  </returns>
    public MprlModel.IMprlElementHeader Execute( object arg )
    {
      //check argment
      AddMprlElementIntoUserDBCommandArg argument = arg as AddMprlElementIntoUserDBCommandArg;

      //use real name of materi.. material type.. tmaterialtype.. 
      if ( string.IsNullOrWhiteSpace( argument.GroupName ) )
      {
        // Section containers get a fixed group name; other containers take it from the element's
        // material type property.
        if ( argument.ContainerType == MprlModel.TableContainerType.Section )
        {
          argument.GroupName = "#LNG093";
        }
        else
        {
          //LoadGroupName
          PropertyDescriptor propertyDescriptor =
            argument.MprlElement.Data.FirstOrDefault( x => x.Name == "IMprlMaterial.MaterialType" );

          argument.GroupName = propertyDescriptor?.Value.ToString( );
        }
      }

      //check if tableName exist
      if ( string.IsNullOrWhiteSpace( argument.TableName ) )
      {
        //loadTablename
        PropertyDescriptor propertyDescriptor =
         argument.MprlElement.Data.FirstOrDefault( x => x.Name == "IMprlMaterial.CountryCode" );

        // Using "as string" leaves TableName null when the value is not a string.
        argument.TableName = propertyDescriptor?.Value as string;
      }

      //get user database
      MprlModel.IStorage userStorage = StorageManager.Instance.GetStorageByType( StorageType.XamlUser );

      // The header table is created first so its id can be stamped on both the header and the
      // element.
      Guid uniqueId = CreateMprlElementHeaderTable( userStorage,
        argument.ContainerType, argument.GroupName, argument.TableName, argument.TableID );

      var mprlElementHeader = CreateElementHeader( userStorage );

      mprlElementHeader.ElementTableType = argument.ContainerType;
      mprlElementHeader.DatabaseTableUniqueId = uniqueId;

      argument.MprlElement.DatabaseTableUniqueId = mprlElementHeader.DatabaseTableUniqueId;
      //including unique id element
      if ( argument.MprlElement.UniqueElementId.Equals( Guid.Empty ) )
      {
        argument.MprlElement.UniqueElementId = Guid.NewGuid( );
      }

      mprlElementHeader.UniqueElementId = argument.MprlElement.UniqueElementId;

      mprlElementHeader.Name = argument.MprlElement.Name;

      // The element is written and saved only when the storage reports Xaml; otherwise nothing is
      // persisted.
      AddElementToDB( userStorage, argument.MprlElement, mprlElementHeader );

      return mprlElementHeader;
    }

    /// <summary>
    /// Add material MPRL section into DB  
    /// </summary>
    /// <param name="storage">storage</param>
    /// <param name="element">element</param>
    /// <param name="header">header ID</param>
    private void AddElementToDB( MprlModel.IStorage storage, MprlModel.DataContract.MprlElementData element, MprlModel.IMprlElementHeader header )
    {
      // The storage is saved right after each add, so every call writes the file.
      if ( storage.StorageType == StorageType.Xaml )
      {
        XamlStorage xmlStorage = storage as XamlStorage;

        QueryTools.AddMprlElementData( xmlStorage.StorageData, element, header );

        //save
        xmlStorage.Save( );
      }
    }

    /// <summary>
    /// Create a new table in the database to contain items of the given MPRL type with given name.
    /// </summary>
    /// <param name="storage">storage</param>
    /// <param name="containerType">type</param>
    /// <param name="tableGroupName">group name of MPRL element</param>
    /// <param name="tableName">table name of MPRL element</param>
    /// <returns></returns>
    private Guid CreateMprlElementHeaderTable( MprlModel.IStorage storage, MprlModel.TableContainerType containerType, string tableGroupName, string tableName, Guid tableUniqueID )
    {
      // Any storage type other than Xaml gets Guid.Empty as the table id.
      if ( storage.StorageType == StorageType.Xaml )
      {
        var storageData = ( storage as XamlStorage ).StorageData;

        return MprlDBFactory.CreateElementHeaderTable( storageData, containerType,
            tableGroupName, tableName, tableUniqueID );
      }
      else
      {
        // No other storages than Xaml allowed at this time
        return Guid.Empty;
      }
    }

    /// <summary>
    /// Creates the element header compatible with the given storage.
    /// </summary>
    /// <param name="storage">The storage.</param>
    /// <returns></returns>
    public static MprlModel.IMprlElementHeader CreateElementHeader( MprlModel.IStorage storage )
    {
      // Returns null for any storage whose type is not Xaml.
      if ( storage.StorageType == StorageType.Xaml )
      {
        return new MprlModel.MprlElementHeader( );
      }
      else
      {
        // No other storages than Xaml allowed at this time
        return null;
      }
    }
  }

  /// <summary>
  /// Static function argument
  /// </summary>
  public class AddMprlElementIntoUserDBCommandArg
  {
    /// <summary>
    /// MPRL element
    /// </summary>
    public MprlModel.DataContract.MprlElementData MprlElement { get; set; }

    /// <summary>
    /// Container type
    /// </summary>
    public MprlModel.TableContainerType ContainerType { get; set; }

    /// <summary>
    /// Group name of MPRL element
    /// if is null, use element property "IMprlMaterial.MaterialType"
    /// </summary>
    public string GroupName { get; set; }

    /// <summary>
    /// Name of MPRL element
    /// if is null, use element property "IMprlMaterial.CountryCode"
    /// </summary>
    public string TableName { get; set; }

    /// <summary>
    /// Table ID of MPRL element
    /// </summary>
    public Guid TableID { get; set; }
  }
}
