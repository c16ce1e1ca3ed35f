/*
 * Design set identifier strings. PublicDesignSetGuid is parsed once at type initialization and
 * does not follow later changes to PublicDesignSetID.
 */
using System;

namespace PrideZa.ConDesignProposer.Common
{
    public class Constants
    {
        public static string PrideZaDesignSetID = "D211B448-DA3E-4F91-9F1F-1ED2844EC644";
        public static string PublicDesignSetID = "9e7eebef-0892-4f01-9b2f-a0a74824f579";
        public static Guid PublicDesignSetGuid = Guid.Parse(PublicDesignSetID);
    }
}
