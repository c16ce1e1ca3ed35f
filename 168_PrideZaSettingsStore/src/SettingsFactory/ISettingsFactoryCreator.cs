/*
 * Declares a single method that produces an ISettingsFactory.
 */
namespace PrideZa.SettingsStore.SettingsFactory;

public interface ISettingsFactoryCreator
{
    ISettingsFactory CreateSettingsFactory();
}
