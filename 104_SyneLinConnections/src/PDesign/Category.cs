/*
 * Connection categories with explicit values from 0 to 15, marked as a data contract for
 * serialization.
 */
using System.Runtime.Serialization;

namespace SyneLin.Connections.PDesign
{
    [DataContract]
    public enum Category
    {
        EndPlatePin = 0,
        EndPlateSemigrid = 1,
        EndPlateRigid = 2,
        GussetPlate = 3,
        SplicePin = 4,
        SpliceRigid = 5,
        FinPlatePin = 6,
        FinPlateRigid = 7,
        CleatPin = 8,
        CleatRigid = 9,
        Weld = 10,
        ConnectingPlate = 11,
        PlateToPlate = 12,
        BasePlatePin = 13,
        BasePlateRigid = 14,
        MockUp = 15
    }
}
