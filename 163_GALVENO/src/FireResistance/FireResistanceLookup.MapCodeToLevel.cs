/*
 * Converts one of six fixed codes, 30 through 80 in steps of ten, into a level from 1 to 6, and
 * rejects any other code.
 */
namespace FireResistance
{
    using System;
    internal static partial class FireResistanceLookup
    {
        internal static int MapCodeToLevel(int code)
        {
            switch (code)
            {
                // Each step of ten adds one level; for example, 50 gives 3.
                case 30:
                    return 1;
                case 40:
                    return 2;
                case 50:
                    return 3;
                case 60:
                    return 4;
                case 70:
                    return 5;
                case 80:
                    return 6;
            }
            // Other codes such as 35 or 90 throw here rather than returning a default level.
            throw new NotSupportedException(ErrorMessages.GetString(849));
        }
    }
}
