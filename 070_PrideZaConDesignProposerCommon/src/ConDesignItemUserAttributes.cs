using System;

namespace PrideZa.ConDesignProposer.Common
{
    /// <summary>
    /// User attributions like favorites and votes
    /// </summary>
    public class ConDesignItemUserAttributes
    {
        /// <summary>
        /// Links the item to a user; the pair is kept per user.
        /// </summary>
        public Guid DesignItemId { get; set; }

        public string UserId { get; set; }

        public int Likes { get; set; }



    }
}
