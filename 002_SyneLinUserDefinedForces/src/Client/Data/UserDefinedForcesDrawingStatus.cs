/*
 * Holds the serializable drawing settings for user-defined forces. The constructor sets the
 * starting values, and Clone gives an independent shallow copy that callers can change without
 * touching the original.
 */
using SyneLin.UserDefinedForces.Client.Data;
using System.Runtime.Serialization;

namespace SyneLin.UserDefinedForces.Client.Data
{
  [DataContract()]
  public class UserDefinedForcesDrawingStatus
  {
    /// <summary>
    /// DataContract deserialization does not run this constructor, so these defaults apply only to
    /// objects created with new.
    /// </summary>
    public UserDefinedForcesDrawingStatus()
    {
      ActualUdfID = 0;
      ScaleUserForces = 1;
      TypeSelectionUserForces = TypeSelectionUserForces.AllMembers;
      Member1DUserForcesForces = Member1DUserForcesForces.My;
      ResultsExtremeUserForces = ResultsExtremeUserForces.MemberExtreme;
      Type2DScene3DSceneUserForces = Type2DScene3DSceneUserForces.Scene3D;
    }
    public object Clone()
    {
      // Copies each property field by field; the result is typed object, so callers must cast it.
      return MemberwiseClone();
    }
    #region Properties
    [DataMember()]
    public ResultsExtremeUserForces ResultsExtremeUserForces { get; set; }

    [DataMember()]
    public Type2DScene3DSceneUserForces Type2DScene3DSceneUserForces { get; set; }

    [DataMember()]
    public double ScaleUserForces { get; set; }

    [DataMember()]
    public TypeSelectionUserForces TypeSelectionUserForces { get; set; }

    [DataMember()]
    public Member1DUserForcesForces Member1DUserForcesForces { get; set; }

    [DataMember()]
    public int ActualUdfID { get; set; }

    #endregion Properties
  }
}
