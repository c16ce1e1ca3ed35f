namespace GALVENO.ServiceTypes.Concrete.MemberData.Ec2
{
  /// <summary>
  /// Fire resistance classes of the tabulated data of EN 1992-1-2 that the fire checks and their
  /// tables read: R (load bearing), REI / EI (with integrity and insulation) and the groups the
  /// table readers of namespace FireResistance name.
  /// </summary>
  public enum FrResistanceType
  {
    R30,
    R60,
    R90,
    R120,
    R180,
    R240,
    R360,
    R480,

    /// <summary>
    /// The rows of Table 5.2a (columns) under the names FireResistanceLookup gives them: A is R30,
    /// B_shape1 R60, B_shape2 R90, C_shape1 R120, C_shape2 R180, D R240 (its rows are those of
    /// CheckFireResistanceColumnEC2.Table52a_MoreSides and Table52a_OneSide).
    /// </summary>
    A = R30,
    B_shape1 = R60,
    B_shape2 = R90,
    C_shape1 = R120,
    C_shape2 = R180,
    D = R240,

    REI30,
    REI_30,
    REI_60,
    REI_90,
    REI_120,
    REI_180,
    REI_240,
    REI_360,
    REI30_503,
    REI60_503,
    REI90_503,
    REI120_503,
    REI180_503,
    REI240_503,
    EI_30,
    EI_60,
    EI_90,
    EI_120,
    EI_180,
    EI_240,
    Rto30,
    Rto60,
    Rto90,
    Rto120,
    Rto180,
    Rto240,
    FF0,
    FF15,
    FF30,
    FF45,
    FF60,
    FF90,
    D0,
    D1,
    D2,
    D3,
    D4,
    D5,
    cD0,
    cD1,
    cD2,
    cD3,
    cD4,
    cDNA,
    Class_A,
    Class_B,
    Class_Axial_Limit_Low,
    Class_Axial_Limit_High,
    Class_Bt_Limit_Low,
    Class_Bt_Limit_High,
    Class_F7,
    Class_F8,
    Class_F9,
    Class_F10,
    Class_F11,
    Class_F12,
  }
}
