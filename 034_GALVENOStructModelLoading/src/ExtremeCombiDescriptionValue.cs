/*
 * A persistent, read-only record linking a result id, a model item by id and by guid id, an
 * extreme type and a load id to an ExtremeCombiDescription. All values are set once in the
 * constructor.
 */
using Perst;

namespace GALVENO.StructModel.Loading
{
    /// <summary>
    /// Description of extreme value
    /// </summary>
    [System.Reflection.Obfuscation(Feature = "renaming")]
    [SyneLin.BriviDex.BriviDexIgnoreClassAttribute]
    internal class ExtremeCombiDescriptionValue : Persistent
    {
        int rcId;
        int modelItemId;
        DangerousItem typeExtreme;
        ExtremeCombiDescription combiDescription;
        int loadId;
        int modelItemGuidId;

        /// <summary>
        /// The parameter order differs from the field order: the guid id comes third, before the
        /// extreme type. Callers must pass arguments in that order.
        /// </summary>
        public ExtremeCombiDescriptionValue(int rcId, 
            int modelItemId, int modelItemGuidId, DangerousItem typeExtreme, ExtremeCombiDescription combiDescription, 
            int loadId)
        {
            this.rcId = rcId;
            this.modelItemId = modelItemId;
            this.modelItemGuidId = modelItemGuidId;
            this.typeExtreme = typeExtreme;
            this.combiDescription = combiDescription;
            this.loadId = loadId;
        }

        public int RcId
        {
            get { return rcId; }
        }

        public int ModelItemId
        {
            get { return modelItemId; }
        }

        public int ModelItemGuidId
        {
            get { return modelItemGuidId; }
        }

        public DangerousItem TypeExtreme
        {
            get { return typeExtreme; }
        }

        public ExtremeCombiDescription CombiDescription
        {
            get { return combiDescription; }
        }

        public int LoadId
        {
            get { return loadId; }
        }
    }
}
