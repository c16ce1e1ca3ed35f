/*
 * An immutable pair of a load case id and its multiplying coefficient. ExtremeCombiDescription
 * uses these pairs for its hash and for the per-item equality check.
 */
namespace GALVENO.StructModel.Loading
{
    /// <summary>
    /// Load case and multiply factor
    /// </summary>
    [System.Reflection.Obfuscation(Feature = "renaming")]
    [SyneLin.BriviDex.BriviDexIgnoreClassAttribute]
    internal struct ExtremeCombiDescriptionItem
    {
        int lcID;
        double coeff;
        public ExtremeCombiDescriptionItem(int lcID, double coeff)
        {
            this.lcID = lcID;
            this.coeff = coeff;
        }

        public int LcID
        {
            get { return lcID; }
        }

        public double Coeff
        {
            get { return coeff; }
        }
    }
}
