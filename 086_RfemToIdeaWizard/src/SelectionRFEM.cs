/*
 * Holds two lists of integer node and beam numbers for a selection. Both start empty, so readers
 * get empty lists rather than null unless a setter assigns null.
 */
using System.Collections.Generic;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Geometry3D;
using SyneLin.OpenModel.Loading;
using SyneLin.OpenModel.Model;

using RFEM5Support;


namespace RfemToIdeaWizard
{
    internal class SelectionRFEM
    {

       List<int> selNodes = null;
       List<int> selBeams = null;


       internal SelectionRFEM()
       { 
            selNodes = new List<int>();
            selBeams = new List<int>();
       }

        internal List<int> SelNodes
        {
            get { return selNodes; }
            set { selNodes = value; }
        }

        internal List<int> SelBeams
        {
            get { return selBeams; }
            set { selBeams = value; }
        }

    }



}
