using System;

namespace PrideZa.ConDesignProposer.Common
{
    /// <summary>
    /// Extension methods for <see cref="ConDesignItem"/>
    /// </summary>
    public static class ConDesignItemExtensions
    {
        /// <summary>
        ///  Determines wheter the <see cref="ConDesignItem"/> is part of the built-in design set
        /// </summary>
        public static bool IsIdeaSetItem(this IConDesignItem item)
        {
            // Compares against the built-in set id; items from any other set, including the public
            // one, report false.
            return item.ConDesignSetId == PrivateDesignSetId;
        }

        /// <summary>
        /// Parses the constant string on every access; a changed constant that is not a valid Guid
        /// throws a FormatException here.
        /// </summary>
        private static Guid PrivateDesignSetId
        {
            // Guid.Parse ignores letter case, so the upper-case constant still matches lower-case
            // stored ids.
            get { return Guid.Parse(Constants.PrideZaDesignSetID); }
        }
    }
}
