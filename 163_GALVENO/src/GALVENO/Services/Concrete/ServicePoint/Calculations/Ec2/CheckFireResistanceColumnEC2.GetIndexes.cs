/*
 * Maps a fire resistance class, a lambda value and an n value to a zero-based (row, column) pair.
 * Any input outside the fixed accepted sets throws NotSupportedException. Rows come in blocks of
 * six per resistance class, one row per lambda step; columns follow the four accepted n values.
 */
using System;
using GALVENO.ServiceTypes.Concrete;
using GALVENO.ServiceTypes.Concrete.MemberData;
using GALVENO.ServiceTypes.Concrete.MemberData.Ec2;


namespace GALVENO.Services.Concrete.ServicePoint.Calculations.Ec2
{
    internal static partial class CheckFireResistanceColumnEC2
	{
        private static Tuple<int, int> GetIndexes(FrResistanceType resistanceType, int lambda, double n)
        {
            // Returns a one-based position for lambda from 30 to 80 in steps of 10; any other
            // value, such as 35 or 90, throws.
            int GetLambdaIndex(int lambdaValue)
            {
                switch (lambdaValue)
                {
                    case 30:
                        return 1;
                    case 40:
                        return 2;
                    case 50:
                        return 3;
                    case 60:
                        return 4;
                    case 70:
                        return 5;
                    case 80:
                        return 6;
                    default:
                        throw new NotSupportedException("Bad lambda.");
                }
            }
            int a, b;
            int index = GetLambdaIndex(lambda);

            switch (resistanceType)
            {
                case FrResistanceType.R30:
                    a = index - 1;
                    break;
                case FrResistanceType.R60:
                    // Adding the class offset and then decrementing makes rows zero-based. For
                    // example, R60 with lambda 50 gives 3 + 6 - 1 = 8, so R30 covers rows 0 to 5
                    // and R240 covers rows 30 to 35.
                    a = index + 6;
                    --a;
                    break;
                case FrResistanceType.R90:
                    a = index + 12;
                    --a;
                    break;
                case FrResistanceType.R120:
                    a = index + 18;
                    --a;
                    break;
                case FrResistanceType.R180:
                    a = index + 24;
                    --a;
                    break;
                case FrResistanceType.R240:
                    a = index + 30;
                    --a;
                    break;
                default:
                    throw new NotSupportedException("Bad type of resistance.");
            }

            // n must match 0.15, 0.3, 0.5 or 0.7 within a tolerance of 1e-10, giving columns 0 to
            // 3; a value such as 0.4 throws.
            if (n.IsEqual(0.15, 1e-10))
            {
                b = 0;
            }
            else if (n.IsEqual(0.3, 1e-10))
            {
                b = 1;
            }
            else if (n.IsEqual(0.5, 1e-10))
            {
                b = 2;
            }
            else if (n.IsEqual(0.7, 1e-10))
            {
                b = 3;
            }
            else
            {
                throw new NotSupportedException("Bad 'n' value.");
            }
            // Item1 is the row and Item2 is the column.
            return Tuple.Create(a, b);
        }
    }
}
