/*
 * Defines a separate InMemoryProvider type that adds no members, so it behaves exactly like
 * InMemoryProvider.
 */
namespace PrideZa.SharedSettings.Providers;

public class WindowUnsavedChangesProvider : InMemoryProvider
{

}
