/*
 * Wraps a design member's integer id, which is fixed at construction and returned unchanged by
 * GetIdentifier.
 */
namespace GALVENO.StructModel.Structure.FireExposure
{
    public class DesignMemberIdentifier : FireExposureIdentifierBase<int>
    {
        private int designMemberId;

        public DesignMemberIdentifier(int designMemberId)
        {
            this.designMemberId = designMemberId;
        }
        public override int GetIdentifier()
        {
            return designMemberId;
        }
    }
}
