/*
 * Records whether the rebar with a given Id is used, as a persistent flag whose Id is fixed at
 * construction.
 */
using GALVENO.DataModel;

namespace GALVENO.StructModel.Structure
{
    public class RebarSingleSelection : PersistentBase, IRebarSingleSelection
    {
        private int id;
        /// <summary>
        /// Defaults to false. The setter calls Modify only when the value actually changes.
        /// </summary>
        private bool use;

        public RebarSingleSelection(int id)
        {
            this.id = id;
        }

        public int Id
        {
            get { return id; }
        }

        public bool Use
        {
            get
            {
                return use;
            }
            set
            {
                if (use != value)
                {
                    use = value;
                    Modify();
                }
            }
        }
    }
}
