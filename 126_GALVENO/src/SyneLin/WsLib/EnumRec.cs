/*
 * Pairs a value of any type with a description, both serialized as data members, and shows the
 * description as its text, for example in lists.
 */
using System.Runtime.Serialization;

namespace SyneLin.WsLib
{
    
    [DataContract]
    public class EnumRec<T>
    {
        [DataMember] public T Value { get; set; }
        [DataMember] public string Description { get; set; }
        public EnumRec() { }
        public EnumRec(T value, string description)
        {
            Value = value;
            Description = description;
        }
        public override string ToString()
        {
            return Description.ToString();
        }
    }
}
