/*
 * Plain record of a design set, exposed through IConDesignSet. It holds identity, naming,
 * ownership, a read-only flag, creation and modification times, and its ConDesignSetType.
 */
using System;

namespace PrideZa.ConDesignProposer.Common
{
    public class ConDesignSet : IConDesignSet
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
		public string Description { get; set; }
		public bool ReadOnly { get; set; }
        public string OwnerId { get; set; }
		public DateTime Created { get; set; }
		public DateTime Modified { get; set; }
		public ConDesignSetType Type { get; set; }
	}
}
