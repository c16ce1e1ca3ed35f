using System.Xml.Serialization;

namespace SyneLin.MprlService.ConversionTable
{
  /// <summary>
  /// How a conversion row matches a name: by regular expression or by the whole name.
  /// </summary>
  public enum ExpressionType
  {
    [XmlEnum( "0" )]
    Regex = 0,

    [XmlEnum( "1" )]
    FullName = 1,
  }

  /// <summary>
  /// One row of a name conversion table file:
  /// &lt;ConversionRow ExprType="0" Expression="^S(\d+?)" Mask="$1; N$1" /&gt;.
  /// A regex row replaces the match with Mask (names separated by ';'); a full name row gives Mask
  /// for the name equal to Expression.
  /// </summary>
  [XmlType( "ConversionRow" )]
  public class MprlCTRow
  {
    [XmlAttribute]
    public ExpressionType ExprType { get; set; }

    [XmlAttribute]
    public string Expression { get; set; }

    [XmlAttribute]
    public string Mask { get; set; }
  }
}
