/*
 * Extends the generic combination input with an EC combination type and two bridge load rating
 * settings. TypeOfCombiI maps the EC type onto the integer category the base class works with.
 * CopyToBase copies the base data first, then the EC type, and finally marks the target as
 * modified.
 */
using SyneLin.OpenModel.Loading;
using GALVENO.DataModel;
using SyneLin.OpenModel;
using PrideZa.BasicTypes;
using SyneLin.OpenModel.Result;

namespace GALVENO.StructModel.Loading
{
    /// <summary>
    /// Combination input for EC
    /// </summary>
    [System.Diagnostics.DebuggerDisplay("{Name}, Items = {Items.Count}")]
    [SyneLin.BriviDex.IdeaAddToXMLAttribute]
    public class CombiInputEC : CombiInput, ICombiInputEC
    {
        /// <summary>
        /// .ctor
        /// </summary>
        public CombiInputEC()
        {
            // New inputs start with exchange switched off and rating type X. Any other starting
            // value has to be set after construction.
            this.ExBridgeLoadRatingType = false;
            this.BridgeLoadRatingType = BridgeLoadRatingType.X;
        }

        /// <summary>
        /// Type of combination
        /// </summary>
        public TypeOfCombi_EC TypeCombiEC { get; set; }

        /// <summary>
        /// Method override
        /// </summary>
        protected override int TypeOfCombiI()
        {
            // The six ULS and SLS variants map to category 0 and the three ACC seismic variants
            // map to category 1. For example, SLS_Frequent gives 0 and ACC_Seismic_Lt gives 1.
            switch (TypeCombiEC)
            {
                case TypeOfCombi_EC.ULS:
                case TypeOfCombi_EC.SLS_Characteristic:
                case TypeOfCombi_EC.SLS_Frequent:
                case TypeOfCombi_EC.SLS_QuasiPermanent:
                case TypeOfCombi_EC.ULS_Seismic:
                case TypeOfCombi_EC.ULS_STR:
                    return 0;
                case TypeOfCombi_EC.ACC_Seismic:
                case TypeOfCombi_EC.ACC_Seismic_Lt:
                case TypeOfCombi_EC.ACC_Seismic_Lb:
                    return 1;
                default:
                    // An EC type not listed above falls back to the base TypeOfCombination value,
                    // so it is not forced into 0 or 1.
                    return TypeOfCombination;
            }
        }

        /// <summary>
        /// Copy data to base
        /// </summary>
        protected override void CopyToBase(ICombiInput to)
        {
            // The base copy runs first and the EC type is written after it. The target must be a
            // CombiInputEC, because the cast result is dereferenced directly.
            base.CopyToBase(to);
            (to as CombiInputEC).TypeCombiEC = this.TypeCombiEC;
            (to as IModelItem).Modify();
        }

        /// <summary>
        /// Bridge load rating type X,Y,Z)(load rating 2022)
        /// </summary>
        public BridgeLoadRatingType BridgeLoadRatingType { get; set; }

        /// <summary>
        /// Exchange bridge loading type X,Y,Z)(load rating 2022)
        /// </summary>
        public bool ExBridgeLoadRatingType { get; set; }
    }
}
