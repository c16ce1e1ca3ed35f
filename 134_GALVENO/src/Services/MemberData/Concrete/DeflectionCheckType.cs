
/*
 * Enumerates three deflection check options: Detailed, LimitSlenderness and No.
 */
namespace GALVENO.Services.MemberData.Concrete {
    public enum DeflectionCheckType {
        Detailed,
        LimitSlenderness,
        No
    }
}
