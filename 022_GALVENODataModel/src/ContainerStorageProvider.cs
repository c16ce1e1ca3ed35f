/*
 * Gives containers access to their container storage through a weak reference, so the provider
 * does not keep the storage alive. SetStorage replaces the target, and GetStorage returns it, or
 * null once it has been collected.
 */
using System;

using Perst;
using PrideZa.Diagnostics;

namespace GALVENO.DataModel
{
  public class ContainerStorageProvider : IContainerStorageProvider
  {
    private static IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("common.datamodel.containerstorageprovider");

    [NonSerialized]
    WeakReference containerStorageWeakRef; // avoid memory leak

    public ContainerStorageProvider() { }
    public ContainerStorageProvider(IContainerStorage storage)
    {
      ideaLogger.LogDebug($"ContainerStorageProvider stotageType = {storage?.GetType().Name} StorageId = {storage?.UniqueId}");
      SetStorage(storage);
    }

    public IContainerStorage GetStorage()
    {
      return (IContainerStorage)containerStorageWeakRef.Target;
    }

    public void SetStorage(IContainerStorage contStorage)
    {
      ideaLogger.LogDebug($"SetStorage stotageType = {contStorage?.GetType().Name} StorageId = {contStorage?.UniqueId}");
      // Each call replaces the reference; passing null makes GetStorage return null.
      containerStorageWeakRef = new WeakReference(contStorage);
    }
  }
}
