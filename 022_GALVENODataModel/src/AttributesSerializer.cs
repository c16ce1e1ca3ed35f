/*
 * Serializes a list of arbitrary objects to XML and back. The list is written as a "count"
 * attribute on the owning element, then one Attribute element per item, each tagged with its
 * runtime type and holding that object's own XmlSerializer output. The implicit conversions let
 * the list and this wrapper stand in for each other, with null mapping to null.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml;

namespace GALVENO.DataModel
{
  public class AttributesSerializer : IXmlSerializable
  {

    private List<Object> attributes;

    public AttributesSerializer()
    {
    }

    public AttributesSerializer(List<Object> attributes)
    {
      this.attributes = attributes;
    }

    public List<Object> Attributes
    {
      get { return this.attributes; }
    }

    public static implicit operator AttributesSerializer(List<Object> p)
    {
      if(p!=null)
        return new AttributesSerializer(p);
      else
        return null;
    }

    public static implicit operator List<Object>(AttributesSerializer p)
    {
      if (p != null)
        return p.Attributes;
      else
        return null;
    }




    public XmlSchema GetSchema()
    {
      return null;
    }

    public void ReadXml(XmlReader reader)
    {
      // The count attribute is required; int.Parse throws when it is absent or not a number.
      int count = int.Parse(reader.GetAttribute("count"));
      attributes = new List<object>(count);

      reader.ReadStartElement();

      if (count < 1)
      {
        return;
      }

      for (int i = 0; i < count; i++)
      {
        // Only the type name and assembly name are kept from the written assembly-qualified name,
        // so "Ns.Pt, Geo, Version=..., Culture=..." resolves as "Ns.Pt,  Geo" whatever the
        // version.
        string[] t = reader.GetAttribute("type").Split(new char[] { ',' }, 3);
        string attrType = string.Format("{0}, {1}", t[0], t[1]);

        reader.ReadStartElement();

        Type type = Type.GetType(attrType);
        // An item whose type cannot be resolved is skipped, so the list can end up shorter than
        // count.
        if (type == null)
        {
          reader.Skip();
          reader.ReadEndElement();
          continue;
        }

        XmlSerializer ser = new XmlSerializer(type);
        object data = ser.Deserialize(reader);
        attributes.Add(data);


        reader.ReadEndElement();


      }
      reader.ReadEndElement();
    }

    public void WriteXml(XmlWriter writer)
    {
      writer.WriteAttributeString("count", attributes.Count.ToString());
      foreach (object attr in attributes)
      {
        writer.WriteStartElement("Attribute");

        Type t = attr.GetType();
        writer.WriteAttributeString("type", t.AssemblyQualifiedName);

        XmlSerializer ser = new XmlSerializer(t);
        ser.Serialize(writer, attr);

        writer.WriteEndElement();
      }
    }
  }

}
