/*
 * Groups the inputs that select a stored check result for drawing: the result storage, results
 * property, check Guid, results class, extreme mode, and whether minima or maxima are shown.
 */
using GALVENO.DataModel;
using GALVENO.Services.CheckResults;
using GALVENO.StructModel.Combination;
using GALVENO.StructModel.Loading;
using GALVENO.StructModel.Structure;

namespace GALVENO.Results
{
  public class CheckDrawingSettings
  {
    /// <summary>
    /// By default only maxima are drawn; a caller sets DrawMin to add minima.
    /// </summary>
    public CheckDrawingSettings()
    {
      DrawMin = false;
      DrawMax = true;
    }

    public ICheckResultStorage CheckResultStorage { get; set; }
    public IResultsProperty ResultsProperty { get; set; }
    public System.Guid CheckGuid { get; set; }
    public IModelItem ResultsClass { get; set; }
    public MinimumMaximum MinimumMaximum { get; set; }
    public bool DrawMin { get; set; }
    public bool DrawMax { get; set; }
  }
}
