/*
 * Reuses the CAN steel property grid unchanged, except that IsMember returns true; the key builder
 * goes straight to base.
 */
using PrideZa.SharedSettings;

namespace PrideZa.ConnectionSharedSettings.UI.PropertyGridResources.Member
{
    public class SteelCANMemberPropertyGrid : SteelCANPropertyGrid
    {
        public SteelCANMemberPropertyGrid(IKeyBuilder keyBuilder) : base(keyBuilder) 
        {

        }

        protected override bool IsMember => true;
    }
}
