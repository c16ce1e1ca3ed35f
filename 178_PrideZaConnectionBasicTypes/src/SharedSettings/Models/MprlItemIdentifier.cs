/*
 * Identifies an item by two Guids, one for its table and one for the item within it.
 */
using System;

namespace PrideZa.ConnectionBasicTypes.SharedSettings.Models
{
    public class MprlItemIdentifier
    {
        public Guid TableId { get; set; }
        public Guid ItemId { get; set; }
        
        public MprlItemIdentifier() {}
    }
}
