using System;
using PrideZa.UserMprl.Infrastructure.Entities;

namespace PrideZa.UserMprl.Data
{
    /// <summary>
    /// Reference for user cross-section or material profile
    /// </summary>
    public abstract record UserMprlCrossSectionRef
    {
        /// <summary>
        /// Returns null for a missing record or one without a usable reference.
        /// </summary>
        internal static UserMprlCrossSectionRef? Create(CrossSectionRef? entity)
        {
            if (entity is null)
            {
                return null;
            }

            // A user cross-section takes precedence when the record also holds profile ids.
            if (entity.UserCss is not null)
            {
                return new User(entity.UserCss.Id);
            }

            // A profile reference needs both ids; only one of them falls through to null.
            if (entity.MprlId.HasValue && entity.MprlTableId.HasValue)
            {
                return new Mprl(entity.MprlId.Value, entity.MprlTableId.Value);
            }

            return null;
        }

        /// <summary>
        /// Reference to material profile
        /// </summary>
        public record Mprl(Guid Id, Guid Table) : UserMprlCrossSectionRef;

        /// <summary>
        /// Reference to user cross-section
        /// </summary>
        public record User(Guid Id) : UserMprlCrossSectionRef;
    }
}
