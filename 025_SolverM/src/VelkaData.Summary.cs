using Serilog;
using SolverMc;
using static SolverMi.XML;
using static SolverM.VelkaData.Member;
using Newtonsoft.Json;

namespace SolverM
{
  /// <summary>
  /// Výsledná data celého modelu (podkreslit, že tohle je prázdné staveniště - volnost ohledně podkladů)
  /// Velká data s uloženým mezivýpočtem, ten nebude zbytečně opakován 
  /// </summary>
  public partial class VelkaData
  {
  }
}
