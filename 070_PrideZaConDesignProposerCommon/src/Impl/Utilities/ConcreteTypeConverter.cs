using System;
using Newtonsoft.Json;

namespace PrideZa.ConDesignProposer.Common.Impl.Utilities
{
    /// <summary>
    /// Reads a property as the concrete type TConcrete (through the serializer, so its other
    /// converters still take part) and writes it as it is.
    /// </summary>
    public class ConcreteTypeConverter<TConcrete> : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            return true;
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            return serializer.Deserialize<TConcrete>(reader);
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            serializer.Serialize(writer, value);
        }
    }
}
