/*
 * Describes a user-defined bridge type with a traffic-load flag. CopyTo copies the name and flag
 * through an overridable step that ends by marking the target modified.
 */
using GALVENO.DataModel;
using PrideZa.BasicTypes;

namespace GALVENO.StructModel.Loading
{
    public class UserTypeOfBridge : ElementBase, IUserTypeOfBridge
    {
        public bool IsTrafficLoad { get; set; }

        public void CopyTo(IUserTypeOfBridge to)
        {
            this.CopyToBase(to);
        }

        protected virtual void CopyToBase(IUserTypeOfBridge to)
        {
            to.Name = this.Name;
            to.IsTrafficLoad = this.IsTrafficLoad;
            to.Modify();
        }
    }
}
