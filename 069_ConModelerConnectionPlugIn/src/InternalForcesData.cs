/*
 * Serializable set of internal forces for a beam and load: axial force N, shears Vy and Vz, and
 * moments Mx, My and Mz. Each set is tagged with an id, a beam id, a load id and a begin flag.
 * Copy transfers these into an existing instance.
 */
using System;
using SyneLin.Common;
using SyneLin.Connections.Data;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace ConModeler.ConnectionPlugIn;

/// <summary>
/// The debugger view divides by 1000, so N = 12500 shows as N=12.5; the stored values are
/// unchanged.
/// </summary>
[DataContract]
[WsDataRecord]
[Serializable]
[DebuggerDisplay("{Id}, {MatrixId}, N={N/1000}, Vz={Vz/1000} My={My/1000}")]
public class InternalForcesData
{
    #region Constructors

    public InternalForcesData()
    {
    }

    #endregion Constructors

    #region Public Properties
    [DataMember]
    public int Id { get; set; }

    [DataMember]
    public int BeamId { get; set; }

    [DataMember]
    public int LoadId { get; set; }

    [DataMember]
    public double N { get; set; }

    [DataMember]
    public double Vy { get; set; }

    [DataMember]
    public double Vz { get; set; }

    [DataMember]
    public double Mx { get; set; }

    [DataMember]
    public double My { get; set; }

    [DataMember]
    public double Mz { get; set; }

    [DataMember]
    public bool IsBegin { get; set; }

    [DataMember, Obsolete]
    public double AbsPosition { get; set; }

    /// <summary>
    /// New in CBFEM 13.0.0
    /// </summary>
    [DataMember, Obsolete]
    public ForcesIn ForceIn { get; set; }
    #endregion Public Properties
    #region Static Methods

    /// <summary>
    /// AbsPosition and ForceIn are not copied, so the target keeps its own values for them.
    /// </summary>
    public static void Copy(InternalForcesData from, InternalForcesData to)
    {
        to.Id = from.Id;
        to.BeamId = from.BeamId;
        to.LoadId = from.LoadId;
        to.N = from.N;
        to.Vy = from.Vy;
        to.Vz = from.Vz;
        to.Mx = from.Mx;
        to.My = from.My;
        to.Mz = from.Mz;
        to.IsBegin = from.IsBegin;
    }



    #endregion Static Methods
}
