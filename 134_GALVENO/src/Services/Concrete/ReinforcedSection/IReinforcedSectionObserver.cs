using GALVENO.Services.NonConformity;
using GALVENO.Services.Setup;

namespace GALVENO.Services.Concrete.ReinforcedSection
{
  /// <summary>
  /// Implemented by any class that wants to observe some reinforced section with
  /// its reinforcement items.
  /// </summary>
  public interface IReinforcedSectionObserver
  {
    /// <summary>
    /// Called with the changed object as subject; the observer decides from its type which
    /// reinforcement item was touched.
    /// </summary>
    void Update(object subject);

    /// <summary>
    /// All observers are checked for needed actions after the bar diameter was changed.
    /// </summary>
    /// <param name="subject">Changed parameter</param>
    void OnBarDiameterChange(object subject);

    /// <summary>
    /// Returns a flag from the check run after one bar's diameter changed, with the calculation
    /// setup and the collection that receives non-conformities for the section.
    /// </summary>
    bool OnBarDiameterChanges(IReinfBarBase bar, ICalculationSetup concSetup,
      INonConformityInSection nonConformity);

    /// <summary>
    /// Counterpart of OnBarDiameterChange for a change that affects several bars at once.
    /// </summary>
    void OnBarDiameterMultiChange(object subject);

    /// <summary>
    /// All observers are checked for needed actions after the bar material was changed.
    /// </summary>
    /// <param name="subject">Changed parameter</param>
    void OnBarMaterialChange(object subject);

    void OnBarPositionChange(object subject);

    void OnGroupBarDiameterChange(object subject);

    /// <summary>
    /// Group form of OnBarDiameterChanges; it receives the whole bar group rather than a single
    /// bar.
    /// </summary>
    bool OnGroupBarDiameterChanges(IReinfBarsGroupBase group, ICalculationSetup concSetup,
      INonConformityInSection nonConformity);

    void OnGroupBarDiameterMultiChange(object subject);

    void OnGroupNumberBarChange(object subject);

    /// <summary>
    /// Runs after the number of bars in a layer changed and returns a flag; any non-conformities
    /// found go to the passed collection.
    /// </summary>
    bool OnGroupNumberBarChangeAction(IReinfBarsGroupBase reinfLayer, ICalculationSetup concSetup,
      INonConformityInSection nonConformity);

    void OnGroupBarDistancesChange(object subject);

    void OnGroupBarMaterialChange(object subject);

    void OnGroupInpPosData(object subject);

    void OnStirrupDiameterChange(object subject);

    /// <summary>
    /// Stirrup counterpart of the diameter checks; it receives the changed stirrup, the setup and
    /// the non-conformity collection.
    /// </summary>
    bool OnStirrupDiameterChangeAction(IOneStirrup stirrup, ICalculationSetup concSetup,
      INonConformityInSection nonConformity);

    /// <summary>
    /// All observers are checked for needed actions after the bar diameter of mandrel
    /// was changed in a stirrup.
    /// </summary>
    /// <param name="subject">Changed parameter</param>    
    void OnDiameterOfMandrelChange(object subject);

    /// <summary>
    /// Check run after the mandrel diameter of a stirrup changed; it takes the same arguments as
    /// the stirrup diameter check.
    /// </summary>
    bool OnDiameterOfMandrelChangeAction(IOneStirrup stirrup, ICalculationSetup concSetup, INonConformityInSection nonConformity);

    void OnStirrupDetailingChange(object subject);

    void OnStirrupShearCheckChange(object subject);

    void OnStirrupTorsionCheckChange(object subject);

    void OnStirrupMaterialChange(object subject);

    void OnStirrupVertexChange(object subject);

    /// <summary>
    /// All observers are checked for needed actions after the distance
    /// between stirrups was changed.
    /// </summary>
    /// <param name="subject">Changed parameter</param>
    void OnStirrupDistanceChange(object subject);

    /// <summary>
    /// All observers are checked for needed actions after the edge cover was changed.
    /// </summary>
    /// <param name="subject">Changed parameter</param>
    void OnEdgeCoverChange(object subject);

    /// <summary>
    /// Check run after the edge cover changed; it takes the changed cover, the calculation setup
    /// and the non-conformity collection, and returns a flag.
    /// </summary>
    bool OnEdgeCoverChangeAction(ICssEdgeCover edgeCover, ICalculationSetup concSetup,
      INonConformityInSection nonConformity);

    void OnBentUpBarChange(object subject);

    void OnPrestressReinforcementTypeChange(object subject);

    void OnReinforcementTypeChange(object subject);

    void OnMandrelDiameterChange(object subject);

    void OnBarInclinationChange(object subject);

    void OnTendonInclinationChange(object subject);

    void OnTendonLayersInclinationChange(object subject);

    void OnTendonTimeInstallationChange(object subject);

    void OnTendonLayerTimeInstallationChange(object subject);

    void OnTendonDuctMaterialChange(object subject);

    void OnTendonDuctLayerMaterialChange(object subject);

    void OnGroupBarLayerAngle(object subject);

    void OnGroupBarLayerCoverData(object subject);

    void OnGroupTypeLayer(object subject);

    void OnChangeActualSelectedLayer(object subject);

    void OnUpdatedLayerBarsPosition(object subject);

    void OnAddBarInLayer(object subject);

    /// <summary>
    /// This function is called immediately when some string settings within layer is changed - if number of bars,
    /// distance, offset before first bar, spacing of spites... became inconsistent
    /// </summary>
    void OnLayerStringSetting(object subject);

    void OnLoopedBarLayerShapeChange(object subject);

    void OnLoopedBarLayerMaterialChange(object subject);
  }
}
