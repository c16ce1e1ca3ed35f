/*
 * Supplies wizard directory paths and fixed images for the aggregate groups, and expands an image
 * path into a full one.
 */
namespace PrideZa.Connections.PresentationLogic.Helpers
{
    public  interface IWizardPathManager
    {
        string RootDirectory { get; }
        string NewWizardDataDirectory { get; }

        string AllGeometriesImagePath { get; } 
        string AllTimberImagePath { get; } 
        string AllSeismicImagePath { get; } 

        string ImageFullPath(string imagePath);

    }
}
