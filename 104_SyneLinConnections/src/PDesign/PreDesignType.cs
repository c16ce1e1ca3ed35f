/*
 * Data-contract enum selecting Initdesign (0) or Predesign (1).
 */
using System.Runtime.Serialization;

namespace SyneLin.Connections.PDesign
{
    [DataContract]
    public enum PreDesignType
    {
        Initdesign = 0,
        Predesign = 1
    }
}
