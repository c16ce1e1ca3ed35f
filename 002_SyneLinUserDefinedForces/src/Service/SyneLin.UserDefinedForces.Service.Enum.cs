/*
 * TypeIdent member names are the strings that UserDefinedForcesData parses to select its
 * dictionaries.
 */
namespace SyneLin.UserDefinedForces.Service
{
    public enum TaskIdent
    { LoadCases,
	  UserForces,
    }

    public enum TypeIdent
    { LoadCases,
	  UserForces,
    }
}
