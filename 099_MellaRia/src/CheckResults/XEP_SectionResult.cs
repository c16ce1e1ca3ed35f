/*
 * Builds and holds per-section check results. CheckResultsCount records how many numeric and text
 * slots a result needs and creates a SectionResult pre-filled with zeros and empty strings, so
 * later code can write to any slot by index. SectionResult also collects EWN codes and can write
 * them, joined with semicolons, into one chosen string slot.
 */
using System.Collections.Generic;
using System.Linq;

namespace MellaRia.CheckResults
{
    class CheckResultsCount
    {

        public CheckResultsCount(int numD, int numS)
        {
            numDouble = numD;
            numString = numS;
        }

        public int numDouble  { get; private set; }
        public int numString { get; private set; }

        public SectionResult CreateEmptyResult()
        {
            SectionResult res = new SectionResult { doubleValues = new List<double>(new double[numDouble])};
            for (int i=0;i<numString;i++)
            {
                res.stringValues.Add("");
            }
            return res;
        }
    }


    class SectionResult
    {
        public List<double> doubleValues; //result values
        public List<string> stringValues; //result values
        public List<string> EWNCodes;     // list of EWN for string output

        public void FillListEWNstrResult(int listEwNIndex)
        {
            // A negative index means no slot is reserved for EWN output, and the call does
            // nothing.
            if (listEwNIndex >= 0)
                stringValues[listEwNIndex] = AllEWN;
        }

        public SectionResult()
        {
            doubleValues = new List<double>();
            stringValues = new List<string>();
            EWNCodes = new List<string>();
        }

        private string AllEWN
        {
            get
            {
                return string.Join(";", EWNCodes);
            }
        }
    }
}
