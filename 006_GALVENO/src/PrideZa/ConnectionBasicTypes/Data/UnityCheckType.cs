namespace PrideZa.ConnectionBasicTypes.Data
{
    /// <summary>
    /// Defintion of the unity check types for the bolt and anchor plate
    /// </summary>
    public enum UnityCheckType
    {
        /// <summary>
        /// Unity check only tension resistance of the bolt / anchor plate
        /// </summary>
        Tension,

        /// <summary>
        /// Unity check only shear resistance of the bolt / NOT USED FOR ANCHOR PLATE
        /// </summary>
        Shear,

        /// <summary>
        /// Unity check shear and tension interaction
        /// </summary>
        Interaction,

        /// <summary>
        /// Any other check: it counts only for the overall maximum
        /// </summary>
        Other,

        /// <summary>
        /// Unity check of a bending or compression resistance (stand-off anchors): counts, as
        /// Other, only for the overall maximum
        /// </summary>
        MOMENT,
        Compression,

        /// <summary>
        /// Unity check the Canadian anchor checks give to the shear of the anchor steel, the shear
        /// breakout and the pry-out: counts, as Other, only for the overall maximum
        /// </summary>
        ReinforcementMaterial,

        // Other names the code checks use for the same types: the European (upper case) and the
        // American ones (axial: the tension of an anchor).
        TENSION = Tension,
        SHEAR = Shear,
        Axial = Tension
    } 
}
