/*
 * Exposes steel fire design settings, a reset taking app settings, and an ISteelFireDesign chosen
 * by isFire.
 */
namespace GALVENO.Services.Steel.FireDesign;

public interface IFireDesignService
{
    GALVENO.ApplicationSettings.FireDesign.ISteelFireDesignSettings FireDesignSettings { get; }
    void Reset(GALVENO.ProjectData.IAppSettings appSettings);
    ISteelFireDesign GetFireDesignService(bool isFire);
}
