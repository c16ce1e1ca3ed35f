using System;

namespace PrideZa.ConDesignProposer.Common
{
    /// <summary>
    /// A set of connection design items (built-in, private or company).
    /// </summary>
    public interface IConDesignSet
    {
        Guid Id { get; set; }

        string Name { get; set; }

        ConDesignSetType Type { get; set; }
    }
}
