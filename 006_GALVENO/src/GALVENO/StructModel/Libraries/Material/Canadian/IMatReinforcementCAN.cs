/*
 * Declares the COM-visible contract for Canadian reinforcement, adding to IMatReinforcement the
 * doubles Fsy, Fsu and Epssu, a ReinfDiagramType choice and a GradeType.
 */
using System;
using GALVENO.DataModel;

namespace GALVENO.StructModel.Libraries.Material.Canadian
{
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("7A54EBE5-8449-49EA-9E7C-2B4B443E4F99")]
    public interface IMatReinforcementCAN : IMatReinforcement
    {
        double Fsy { get; set; }
        double Fsu { get; set; }
        double Epssu { get; set; }
        ReinfDiagramType DiagramType { get; set; }
        GradeType GradeType { get; set; }
    }
}
