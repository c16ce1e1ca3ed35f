using System;
using System.Collections.Generic;
using System.Globalization;
using PrideZa.Diagnostics;

namespace AnalysisModel
{
		static class NastranFormat
		{
			static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger( "analysismodel.format" );
			/// <summary>
			/// Values with a magnitude below this are printed as exact zero.
			/// </summary>
			const double ZeroLimit = 1e-24;
			/// <summary>
			/// convert double value to Nastran string representation
			/// 8 characters max
			/// </summary>
			/// <param name="value"></param>
			/// <returns></returns>
			public static string DoubleToString( double value )
			{
				return DoubleToStringFormated( value );
			}

			/// <summary>
			/// An unset value gives an empty string, which becomes a blank field.
			/// </summary>
			public static string DoubleToString( double value, bool valueSet )
			{
				if( !valueSet )
				{
					return string.Empty;
				}
				else
				{
					return DoubleToStringFormated( value );
				}
			}

      internal static string DoubleToStringFormated(double value)
      {
         // NaN becomes 0 and infinities become the largest double of the same sign, so output is
         // always a number.
         if (double.IsNaN(value) || double.IsInfinity(value))
         {
            LogUnexpectedValue(value);
            value = double.IsNaN(value) ? 0 : Math.Sign(value) * double.MaxValue;
         }
         else if ((-ZeroLimit < value) && (value < ZeroLimit))
         {
            value = 0;
         }

         string ret;
         // Fixed notation for moderate values, scientific otherwise; the positive limit 9999999.5
         // is larger than the negative limit because a minus sign takes one character.
         if ((value > 0.00900 && value < 9999999.5 || value > -999999.5 && value < -0.0090) || value == 0)
         {
            ret = value.ToString("0.0#####", CultureInfo.InvariantCulture);
            if (ret.Length > 8)
            {
               // Decimals left to fit 8 characters; for example 12.3456789 has its point at index
               // 2, so it is rounded to 5 decimals, giving 12.34568.
               int numdec = 7 - ret.IndexOf('.');
               ret = Math.Round(value, numdec).ToString("0.0######", CultureInfo.InvariantCulture);
               if (ret.Length > 8)
               {
                  //We can get here for values like 0,99 ; 1,99;  99,9 ; 199.999......;  We do not
                  //have treatment of such values so cut from right side at 8 character.
                  ret = ret.Substring(0, 8);
               }
            }
         }
         else
         {
            ret = value.ToString("0.00###e+0", CultureInfo.InvariantCulture);
            int roundcomp = 0;
            //In case that some number would be formated as 9.99E+10 , it would be rounded to 1.0E+11.
            //That would print to 0.10E+12 that is not correct notation of this number (1.000E+12).
            //Special treatment of the 10 in the exponent is needed here.
            if (ret.EndsWith("+10"))
            {
               ret = value.ToString("#0.00###e+0", CultureInfo.InvariantCulture);
               roundcomp = 1;
            }

            int l = ret.IndexOf('e');
            if (ret.Length < 10)
            {
               // A short mantissa is kept and only the 'e' is removed, for example 1.5e+12 becomes
               // 1.5+12.
               ret = ret.Remove(l, 1);
            }
            else
            {
               double vl = double.Parse(ret.Substring(0, l), CultureInfo.InvariantCulture);
               int rdn = 1;
               // The length of the exponent text decides how many mantissa decimals remain; longer
               // exponents leave fewer.
               switch (ret.Length - l)
               {
                  case 3: //number <0,1)
                     rdn = 3;
                     break;
                  case 4:
                     rdn = 2;
                     break;
               }

               rdn = rdn - roundcomp;
               // Positive values keep one more decimal because they have no sign character.
               vl = Math.Round(vl, value < 0 ? rdn : rdn + 1);
               ret = vl.ToString("0.0###", CultureInfo.InvariantCulture) + ret.Substring(l + 1);
            }
         }

         return ret;
      }

      /// <summary>
      /// convert double value to Nastran string representation
      /// 8 characters max
      /// </summary>
      /// <param name="value"></param>
      /// <returns></returns>
      internal static string DoubleToStringFormatedPlus(double value)
      {
          if (double.IsNaN(value) || double.IsInfinity(value))
          {
            LogUnexpectedValue(value);
            value = double.IsNaN(value) ? 0 : Math.Sign(value) * double.MaxValue;
          }
          else if ((-ZeroLimit < value) && (value < ZeroLimit))
          {
            value = 0;
          }

          string ret;
          // The upper positive limit is 999999.5 here because the leading plus sign takes a
          // character.
          if ((value > 0.00900 && value < 999999.5 || value > -999999.5 && value < -0.0090) || value == 0)
          {
            ret = value.ToString("+0.0#####;-0.0#####;0.0", CultureInfo.InvariantCulture);
            if (ret.Length > 8)
            {
              int numdec = 7 - ret.IndexOf('.');
              ret = Math.Round(value, numdec).ToString("+0.0######;-0.0######;0", CultureInfo.InvariantCulture);
              if (ret.Length > 8)
              {
                  //We can get here for values like 0,99 ; 1,99;  99,9 ; 199.999......;  We do not
                  //have treatment of such values so cut from right side at 8 character.
                  ret = ret.Substring(0, 8);
              }
            }
          }
          else
          {
            ret = value.ToString("+0.00###e+0;-0.00###e+0", CultureInfo.InvariantCulture);
            int roundcomp = 0;
            //In case that some number would be formated as 9.99E+10 , it would be rounded to 1.0E+11.
            //That would print to 0.10E+12 that is not correct notation of this number (1.000E+12).
            //Special treatment of the 10 in the exponent is needed here.
            if (ret.EndsWith("+10"))
            {
              ret = value.ToString("#0.00###e+0", CultureInfo.InvariantCulture);
              roundcomp = 1;
            }

            int l = ret.IndexOf('e');
            if (ret.Length < 10)
            {
              ret = ret.Remove(l, 1);
            }
            else
            {
              double vl = double.Parse(ret.Substring(0, l), CultureInfo.InvariantCulture);
              int rdn = 1;
              switch (ret.Length - l)
              {
                  case 3: //number <0,1)
                      rdn = 3;
                      break;
                  case 4:
                      rdn = 2;
                      break;
              }

              rdn = rdn - roundcomp;
              // Both signs round alike, because the sign character is always present.
              vl = Math.Round(vl, rdn);
              ret = vl.ToString("+0.0##;-0.0##", CultureInfo.InvariantCulture) + ret.Substring(l + 1);
            }
          }

          return ret;
      }

			/// <summary>
			/// convert double value to Nastran string representation
			/// 16 characters max
			/// </summary>
			/// <param name="value"></param>
			/// <returns></returns>
			internal static string DoubleToAnExtendFormatedString( double value )
			{
				if( double.IsNaN( value ) || double.IsInfinity( value ) )
				{
                    LogUnexpectedValue( value );
                    value = double.IsNaN( value ) ? 0 : Math.Sign( value ) * double.MaxValue;
				}
          else if ((-ZeroLimit < value) && (value < ZeroLimit))
          {
              value = 0;
          }	

				string ret;
				// The 16-character variant keeps fixed notation up to about 1e14 before switching
				// to scientific.
				if( ( value > 0.00900 && value < 9.99999999999995e13 || value > -9.99999999999995e13 && value < -0.0090 ) || value == 0 )
				{
					ret = value.ToString( "0.0##############", CultureInfo.InvariantCulture );
					if( ret.Length > 16 )
					{
						int numdec = 15 - ret.IndexOf( '.' );
						ret = Math.Round( value, numdec ).ToString( "0.0#############", CultureInfo.InvariantCulture );
						if( ret.Length > 16 )
						{
							ret = ret.Substring( 0, 16 );
						}
					}
				}
				else
				{
					ret = value.ToString( "0.00###########e+0", CultureInfo.InvariantCulture );
					int roundcomp = 0;
					//In case that some number would be formated as 9.99E+10 , it would be rounded to 1.0E+11.
					//That would print to 0.10E+12 that is not correct notation of this number (1.000E+12).
					//Special treatment of the 10 in the exponent is needed here.
					if( ret.EndsWith( "+10" ) )
					{
						ret = value.ToString( "#0.00###########e+0", CultureInfo.InvariantCulture );
						roundcomp = 1;
					}

					int l = ret.IndexOf( 'e' );
					if( ret.Length < 18 )
					{
						ret = ret.Remove( l, 1 );
					}
					else
					{
						double vl = double.Parse( ret.Substring( 0, l ), CultureInfo.InvariantCulture );
						int rdn = 1;
						switch( ret.Length - l )
						{
							case 3: //number <0,1)
								rdn = 11;
								break;
							case 4:
								rdn = 10;
								break;
						}
						rdn = rdn - roundcomp;
						vl = Math.Round( vl, value < 0 ? rdn : rdn + 1 );
						ret = vl.ToString( "0.0###########", CultureInfo.InvariantCulture ) + ret.Substring( l + 1 );
					}
				}

				return ret;
			}

            private static void LogUnexpectedValue(double value)
            {
                // Frame 2 skips this method and the formatter, so the log names the method that
                // called the formatter.
                System.Reflection.MethodBase method = new System.Diagnostics.StackFrame(2).GetMethod();
                Type type = method.DeclaringType;
                string name = method.Name;
                ideaLogger.LogInformation($"Unexpected value '{value}' from '{type}.{name}'");
            }
    }
}
