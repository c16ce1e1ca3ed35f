/*
 * Builds a map from accepted element names to name-conversion tables, using a plain-text index
 * file. Load reads the index line by line and resolves each listed table file relative to the
 * index's directory. Each file is deserialized from XML into a MprlNameConversionTable and added
 * under its name, and the result is exposed through the Index property.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace SyneLin.MprlService.ConversionTable
{
  /// <summary>
  /// Represents the index of the MPRL conversion tables as loaded from the XML file.
  /// </summary>
  public class MprlConversionTablesIndex :
                IMprlConversionTablesIndex
  {
    #region CTOR

    public MprlConversionTablesIndex( )
    {
      index = new Dictionary<string, IMprlNameConversionTable>();
    }

    #endregion

    #region IMprlConversionTablesIndex Members

    public IDictionary<string, IMprlNameConversionTable> Index
    {
      get { return index; }
    }

    #endregion

    #region Class methods

    public static MprlConversionTablesIndex Load( string inxFilename )
    {
      MprlConversionTablesIndex CTIndex = new MprlConversionTablesIndex( );
      // A missing index file gives an empty index, not an exception.
      if ( File.Exists( inxFilename ) )
      {
        // Index file syntax:
        // {acceptedElementName} {conversionTableFile}
        string[] lines = File.ReadAllLines( inxFilename );
        foreach ( var line in lines )
        {
          // Splitting on single spaces yields empty tokens for runs of spaces, and the loop skips
          // them. For example, "  Beam   beam.xml extra" gives the name Beam and the file
          // beam.xml, and the break drops extra. A line with fewer than two tokens adds nothing.
          var tokens = line.Split( ' ' );
          string acceptedElementName = null;
          string tableFile = null;
          bool acceptedTaken = false;
          foreach ( var token in tokens )
          {
            if ( !string.IsNullOrWhiteSpace( token ) )
            {
              if ( !acceptedTaken )
              {
                acceptedElementName = token.Trim( );
                acceptedTaken = true;
              }
              else
              {
                tableFile = token.Trim( );
                break;
              }
            }
          } // Foreach token

          if ( !string.IsNullOrWhiteSpace( acceptedElementName ) &&
              !string.IsNullOrWhiteSpace( tableFile ) )
          {
            // Relative Cords names are expected in the index
            string fullPath = Path.Combine( Path.GetDirectoryName( inxFilename ), tableFile );
            // Table files that do not exist are skipped without notice. A deserialized result that
            // is not a MprlNameConversionTable is skipped by the null check.
            if (File.Exists(fullPath))
            {
              // XmlSerializer didn't work with interface type property, so I had to move to concrete type
              var xs = new XmlSerializer(typeof(MprlNameConversionTable));
              using (TextReader tr = new StreamReader(fullPath))
              {
                var nameConversionTable = xs.Deserialize(tr) as MprlNameConversionTable;
                if (nameConversionTable != null)
                {
                  // Dictionary.Add throws ArgumentException when a name repeats on a later line,
                  // which aborts the whole Load.
                  CTIndex.Index.Add(acceptedElementName, nameConversionTable);
                }
              }
            }
          }
        } // Foreach line
      }

      return CTIndex;
    }
    #endregion

    #region Fields

    private IDictionary<string, IMprlNameConversionTable> index;

    #endregion
  }
}
