/*
 * Design codes use char values as their integers, so eAICS36005ASD is 65 ('A') and eASD is 57
 * ('9').
 */
using System.Runtime.InteropServices;

namespace SelteDex
{
    [Guid("12E9CA42-2659-41EF-85DB-4710EF65100C")]
    public enum ESteelDesignCode
    {
        eAICS36005ASD = 'A',
        eAISC36005LRFD = 'B',
        eASD = '9',
        eLRFD = 'L',
        eCANCSA_1994 = 'C',
        eBS5950_1990 = 'G',
        /// <summary>
        /// Both BS5950 members equal 71, so ToString on either value may return either name.
        /// </summary>
        eBS5950_2000 = 'G', // same as above
        eEurocode3 = 'E',
        eAS4100_99 = 'K',
        eIS80007WSD = 'I',
        eIS80007LSD = 'J',
        eAICS36010ASD = 'N',
        eAISC36010LRFD = 'O',
        eAISC36016ASD = 'U',
        eAISC36016LRFD = 'V'
    }
}
