/*
 * Light description of a design item. The constructor gives every string property an empty value,
 * so a new instance has no null strings until a caller sets one.
 */
using System;

namespace PrideZa.ConDesignProposer.Common
{
    /// <summary>
    /// light DTO item containing main description properties
    /// </summary>
    public class ConDesignItemLite
    {
        public ConDesignItemLite()
        {
            Description = string.Empty;
            Id = Guid.Empty;
            PictureUrl = string.Empty;
            DesignCode = string.Empty;
        }
        public Guid Id { get; set; }
        public string Description { get; set; }
        public string PictureUrl { get; set; }
        public string DesignCode { get; set; }
    }
}
