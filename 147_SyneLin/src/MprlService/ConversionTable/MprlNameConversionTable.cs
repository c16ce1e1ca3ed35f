using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Serialization;

namespace SyneLin.MprlService.ConversionTable
{
  /// <summary>
  /// Represents the MPRL conversion table for a single name with regular expression matching.
  /// </summary>
  public class MprlNameConversionTable :
                IMprlNameConversionTable
  {
    #region CTOR

    public MprlNameConversionTable( )
    {
      rows = new List<MprlCTRow>( );
    }

    #endregion

    #region Properties

    public List<MprlCTRow> Rows
    {
      get
      {
        return rows;
      }
    }

    #endregion

    #region IMprlNameConversionTable implementation

    /// <summary>
    /// Attempts to convert the given element name.
    /// </summary>
    /// <param name="elementName">A string that represents the element name as taken from RST file.</param>
    /// <param name="alternativeNames">Out parameter that gets the string array containing the alternative names for 
    /// the given element name. The parameter is null if the method returns false.</param>
    /// <returns>true if the given elementName was converted or false if there is no match for the given name.</returns>
    public bool TryConvertName( string elementName, ref string[ ] alternativeNames )
    {
      alternativeNames = null;
      if ( elementName == null )
        return false;

      // A source element name can be converted to several target names
      List<string> names = new List<string>( );

      foreach ( var r in Rows )
      {
        if ( r.ExprType == ExpressionType.Regex )
        {
          // A new compiled Regex is built for every regex row on every call.
          Regex regex = new Regex( r.Expression, RegexOptions.Compiled | RegexOptions.CultureInvariant );

          if ( regex.IsMatch( elementName ) )
          {
            // This option is allowed:
            // <ConversionRow ExprType="0" Expression="^S(\d+?)" Mask="$1; N$1" />
            // the mask may produce several names separated by ';'
            var resNames = regex.Replace( elementName, r.Mask ).Split( ';' );

            foreach ( var name in resNames )
            {
              names.Add( name.Trim( ) );
            }
          }
        }
        else if ( r.ExprType == ExpressionType.FullName )
        {
          if ( elementName == r.Expression )
          {
            names.Add( r.Mask );
            break;
          }
        }
      }

      // If found at least one match
      if ( names.Any( ) )
      {
        // Duplicate names from different rows are not removed.
        alternativeNames = names.ToArray( );
        return true;
      }

      return false;
    }

    #endregion

    private List<MprlCTRow> rows;
  } // class MprlNameConversionTable
}
