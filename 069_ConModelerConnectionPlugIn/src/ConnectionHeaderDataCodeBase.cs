using System;
using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using PrideZa.ConnectionBasicTypes;

namespace ConModeler.ConnectionPlugIn
{
    /// <summary>
    /// Every concrete subclass must be listed both as a KnownType for DataContract and as a
    /// JsonDerivedType for System.Text.Json. If a type is missing from either list, that serializer
    /// cannot round-trip it. The JSON discriminator is the class name, so renaming a class breaks
    /// documents that were already stored.
    /// </summary>
    [KnownType(typeof(ConnectionHeaderDataAISC))]
    [KnownType(typeof(ConnectionHeaderDataCSA))]
    [JsonDerivedType(typeof(ConnectionHeaderDataAISC), typeDiscriminator: nameof(ConnectionHeaderDataAISC))]
    [JsonDerivedType(typeof(ConnectionHeaderDataCSA), typeDiscriminator: nameof(ConnectionHeaderDataCSA))]
    public abstract class ConnectionHeaderDataCodeBase : ICloneable, IConnectionHeaderDataCodeBase
    {
        public virtual string GetCodeEditionName()
        {
            return string.Empty;
        }

        /// <summary>
        /// MemberwiseClone copies fields shallowly, so reference-type fields in subclasses are
        /// still shared with the original unless the subclass overrides Clone to copy them.
        /// </summary>
        public virtual object Clone()
        {
            return MemberwiseClone();
        }
    }
}
