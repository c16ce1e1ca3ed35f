using System.Globalization;
using System.Text;

namespace GALVENO.Common
{
	public static class StringHelper
	{
		/// <summary>
		/// Allows for fast removal of diacritism characters from a string
		/// </summary>
		/// <param name="Text">The text to remove the diacritism from</param>
		/// <returns>A string without diacriticims</returns>
		public static string RemoveDiacritism( string Text )
		{
          // Decomposing to FormD splits a letter such as "é" into "e" plus a nonspacing mark,
          // which the loop then drops.
          string normalizedString = Text.Normalize( NormalizationForm.FormD );
          StringBuilder stringBuilder = new StringBuilder();

          for ( int i = 0; i < normalizedString.Length; i++ )
          {
               if ( CharUnicodeInfo.GetUnicodeCategory( normalizedString[i] ) != UnicodeCategory.NonSpacingMark )
               {
                    stringBuilder.Append( normalizedString[i] );
               }
          }

          // Recomposing to FormC rejoins any characters still decomposed, such as letters carrying
          // other kinds of marks.
          return stringBuilder.ToString().Normalize( NormalizationForm.FormC );
		}

		public static string Base64Decode( string base64EncodedData )
		{
			byte[] dataInByteArrayFormat = System.Convert.FromBase64String( base64EncodedData );
			return System.Text.Encoding.UTF8.GetString( dataInByteArrayFormat );
		}

		public static string Base64Encode( string plainText )
		{
			return System.Convert.ToBase64String( System.Text.Encoding.UTF8.GetBytes( plainText ) );
		}
	}
}
