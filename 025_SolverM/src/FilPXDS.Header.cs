namespace SolverM
{
  public partial class FilPXDS
  {
    public static partial class Header
    {
	    /// <summary>
	    /// Each member is a fixed slot index into the model file's header, so the numbers are the
	    /// file layout. Declaration order means nothing, and an existing value must never be
	    /// renumbered or reused for another meaning.
	    /// </summary>
	    public enum e_ix
	    {
		    /// <summary>
		    /// Slots 0 and 11 hold the version pair. Subversion sits among the model slots rather
		    /// than next to the version, so no new entry may take 11.
		    /// </summary>
		    PX_VERZIA = 0,              // magic number (10001 SolverM, 9999, 2015..., also used as version no)
		    PX_SUBVERZIA = 11,          // subversion no 
		    //
		    PX_MODEL = 1,               // ulohy 0-rovin, 1-priestor, 
		    PX_NDIM = 2,                // dimenzie 1,2,3,4
		    PX_JF = 3,                  //  typ jednotiek
		    PX_NN = 4,                  // pocet uzlov
		    PX_NBEAM = 5,               // pocet 1D elementov
		    PX_NELEM = 6,               // pocet 2D elementov
		    PX_NBRIK = 7,               // pocet 3D elementov
		    PX_KONT = 8,                // ulohy kontaktu
		    PX_KONTB = 9,               // ff pocet
		    PX_SUP_NREC = 10,           // pocet nadpisov v subore ".rec"
		    PX_NGEOM = 12,              // priemery
		    PX_NPHYS = 13,              // pruzny modul
		    PX_RAD = 14,                // rozmery prierezu
		    PX_PLATEKIRCH = 15,         // 1 = elementy vzdy ploche
		    PX_EXCL = 16,               // ak 1 1D lina zdvojite3 ak existuje na vykreslenie
		    PX_PLHIN = 17,              // pocet diskretizacnych rovin v plasti pre nelinearne uvazovane prierezove zmeny * 10 
		    PX_UNILAT = 18,             // moznost ignorovat podiel tlaku <0 pri vypocte prierezu
		    PX_CONTACT = 19,            // 0 nie je model kontaktu;  1,2 vsetky kriteria;  3 posuvy 4 posuvy + napetia
		    PX_NTYPELEM = 20,           // typ elementu z petStepForm
		    PX_NTYPBRIK = 21,           // typ elementu z petStepForm
		    PX_DIMIX = 55,              // up to now max value of dimensions
		    //
		    PX_1D_FF_POC = 64,          // pocetFF
		    PX_1D_FF_TYP_POC = 65,      // pocetTypovFF
		    PX_2D_FF_POC = 66,          // plocheFF
		    PX_2D_FF_TYP_POC = 67,      // pocetTypovPlocheFF
		    PX_3D_FF_POC = 68,          // priestoroveFF
		    PX_3D_FF_TYP_POC = 69,      // pocetTypovPriestFF
		    PX_1D_TUH_POC = 70,			// tuheDST 
		    PX_2D_TUH_POC = 71,         // tuheSST
		    PX_3D_TUH_POC = 72,         // tuheTST
		    PX_1D_SUBS_POC = 73,		// poddajneDST
		    PX_1D_SUBS_TYP_POC = 74,    // pocetTypovPoddaj

		    PX_2D_SUBS_POC = 75,		// poddajneSST
		    PX_2D_SUBS_TYP_POC = 76,    // pocetTypovPlochePodd

		    PX_1D_REL_POC = 77,			// releaseDST 
		    PX_1D_REL_TYP_POC = 78,     // releaseTypy

		    PX_2D_REL_POC = 79,			// releaseDST 
		    PX_2D_REL_TYP_POC = 80,     // releaseTypy

		    PX_1D_EXC_POC = 81,			// vynutene exc DST 
		    PX_1D_EXC_TYP_POC = 82,     // releaseTypy exc
		    PX_2D_EXC_POC = 83,			// vynutene exc SST 
		    PX_2D_EXC_TYP_POC = 84,     // releaseTypy exc

		    PX_1D_ROT_POC = 85,			// rot limity DST 
		    PX_1D_ROT_TYP_POC = 86,     // releaseTypy exc

		    PX_1D_CAB1D_POC = 87,  		// tuha tat
		    PX_1D_CAB1D_TYP_POC = 88,   // typy tuhej tat

		    PX_1D_CAB2D_POC = 89,  		// tuha sevne pnutie
		    PX_1D_CAB2D_TYP_POC = 90,   // typy tuhej sevne pnutie

		    PX_1D_KLAD_POC = 91,  		// kladinoveNosniky

		    PX_2D_ELEM_TYPE_POC = 92,   // 2D_element
		    PX_2D_TYPE_ELEM_POC = 93,   // 2D_typ elementu
		    PX_3D_ELEM_TYPE_POC = 94,   // 3D_element
		    PX_3D_TYPE_ELEM_POC = 95,   // 3D_typ elementu

		    /// <summary>
		    /// From here most groups are triples BYTE, TYP_TAB, TAB at consecutive slots. The 1D,
		    /// 2D and 3D families are interleaved by value: 2D stiff at 149..151 sits between 1D
		    /// release at 145..147 and 1D forced at 169..171.
		    /// </summary>
		    PX_1D_TUH_BYTE = 139,
		    PX_1D_TUH_TYP_TAB = 140,
		    PX_1D_TUH_TAB = 141,

		    PX_1D_SUBS_BYTE = 142,
		    PX_1D_SUBS_TYP_TAB = 143,
		    PX_1D_SUBS_TAB = 144,

		    PX_1D_REL_BYTE = 145,
		    PX_1D_REL_TYP_TAB = 146,
		    PX_1D_REL_TAB = 147,

		    PX_1D_EXC_BYTE = 169,
		    PX_1D_EXC_TYP_TAB = 170,
		    PX_1D_EXC_TAB = 171,

		    PX_1D_ROT_BYTE = 172,
		    PX_1D_ROT_TYP_TAB = 173,
		    PX_1D_ROT_TAB = 174,

		    PX_1D_KLAD_BYTE = 175,
		    PX_1D_KLAD_TYP_TAB = 176,
		    PX_1D_KLAD_TAB = 177,

		    PX_1D_CAB1D_BYTE = 189,
		    PX_1D_CAB1D_TYP_TAB = 190,
		    PX_1D_CAB1D_TAB = 191,

		    PX_1D_CAB2D_BYTE = 192,
		    PX_1D_CAB2D_TYP_TAB = 193,
		    PX_1D_CAB2D_TAB = 194,

		    PX_2D_TUH_BYTE = 149,
		    PX_2D_TUH_TYP_TAB = 150,
		    PX_2D_TUH_TAB = 151,

		    PX_2D_SUBS_BYTE = 152,
		    PX_2D_SUBS_TYP_TAB = 153,
		    PX_2D_SUBS_TAB = 154,

		    PX_2D_REL_BYTE = 155,
		    PX_2D_REL_TYP_TAB = 156,
		    PX_2D_REL_TAB = 157,

		    PX_2D_EXC_BYTE = 179,
		    PX_2D_EXC_TYP_TAB = 180,
		    PX_2D_EXC_TAB = 181,

		    PX_3D_TUH_BYTE = 159,
		    PX_3D_TUH_TYP_TAB = 160,
		    PX_3D_TUH_TAB = 161,

		    /// <summary>
		    /// MAK, PULL, CONSTR and HANGMAK_TO3D take slots 110..131, between the count block and
		    /// the table triples.
		    /// </summary>
		    PX_MAK_POC = 110, //*lPx.lPole[MAK_POC+i], uzol 1, uzol 2, vleku slana pruziny, lehota v dnoch
		    PX_MAK_TAB = 111, //*poDi.origIn2[lPx.lPole[MAK_TAB+1]].p4[j], posun, sila

		    PX_PULL_GROUP = 120,       // *lPx.lPole[PX_PULL_GRP_POC+i],   zaciatocne napnutie, ni, mi, hi, naz
		    PX_PULL_GROUP_TAB = 121,   // *lPx.lPole[PX_PULL_GRP_TAB+i] + 0+1+2    vyz.fi, uzolk, idellem
		    PX_PULL_CABLE_TAB = 122,   // *lPx.lPole[PX_PULL_GRP_TAB+i] + 3        tabulka priradenia tuh.tyce / k PX_PULL_GROUP_polia letoveho zaseku

		    PX_CONSTR_POC = 130,
		    PX_CONSTR_TAB = 131,

		    PX_1D_FF_BYTE = 199,
		    PX_1D_FF_TYP_TAB = 200,
		    PX_1D_FF_TAB = 201,

		    PX_2D_FF_BYTE = 202,
		    PX_2D_FF_TYP_TAB = 203,
		    PX_2D_FF_TAB = 204,

		    PX_3D_FF_BYTE = 205,
		    PX_3D_FF_TYP_TAB = 206,
		    PX_3D_FF_TAB = 207,

		    PX_2D_ELEM_TYPE_BYTE = 209,
		    PX_2D_ELEM_TYPE_TAB = 210,
		    PX_2D_TYPE_ELEM_BYTE = 211,
		    PX_2D_TYPE_ELEM_TAB = 212,

		    PX_3D_ELEM_TYPE_BYTE = 213,
		    PX_3D_ELEM_TYPE_TAB = 214,
		    PX_3D_TYPE_ELEM_BYTE = 215,
		    PX_3D_TYPE_ELEM_TAB = 216,

		    // hangmak casovy priebeh
		    PX_HANGMAK_TO1D_POC = 252,
		    PX_HANGMAK_TO1D_TAB = 253,

		    PX_HANGMAK_TO2D_POC = 250,
		    PX_HANGMAK_TO2D_TAB = 251,

		    PX_HANGMAK_TO3D_POC = 127,
		    PX_HANGMAK_TO3D_TAB = 128,

		    PX_HANGMAK_AR_POC = 23,
		    PX_HANGMAK_AR_TAB = 24,

		    // vynutene posuny
		    PX_HANGMAK_EXC_POC = 197,
		    PX_HANGMAK_EXC_TAB = 198,

		    // konstitutinve vztahy velkych elementov
		    PX_1D_COND_TYP_TAB = 217,
		    PX_1D_COND_TYP_POC = 218,
		    PX_1D_COND_TAB = 219,
		    PX_1D_COND_POC = 220,

		    PX_2D_COND_TYP_TAB = 221,
		    PX_2D_COND_TYP_POC = 222,
		    PX_2D_COND_TAB = 223,
		    PX_2D_COND_POC = 224,

		    PX_3D_COND_TYP_TAB = 225,
		    PX_3D_COND_TYP_POC = 226,
		    PX_3D_COND_TAB = 227,
		    PX_3D_COND_POC = 228,

		    PX_1D_SEEP_TYP_TAB = 229,
		    PX_1D_SEEP_TYP_POC = 230,
		    PX_1D_SEEP_TAB = 231,
		    PX_1D_SEEP_POC = 232,

		    PX_2D_SEEP_TYP_TAB = 233,
		    PX_2D_SEEP_TYP_POC = 234,
		    PX_2D_SEEP_TAB = 235,
		    PX_2D_SEEP_POC = 236,

		    PX_3D_SEEP_TYP_TAB = 237,
		    PX_3D_SEEP_TYP_POC = 238,
		    PX_3D_SEEP_TAB = 239,
		    PX_3D_SEEP_POC = 240,

		    // change of stiffness
		    PX_CSS_CHANGE_TYP_TAB = 243,
		    PX_CSS_CHANGE_TAB = 244,
		    PX_CSS_CHANGE_POC = 245,

		    // membrane
		    PX_2D_LAM_TYP_TAB = 246,
		    PX_2D_LAM_TYP_POC = 247,
		    PX_2D_LAM_TAB = 248,
		    PX_2D_LAM_POC = 249,

		    // redukcny koeficient redukovanej hmotnosti elementov
		    PX_RED_MASS_TAB = 241,
		    PX_RED_MASS_POC = 242,

		    // invited discrete elements with a region of dependec a position, also count of displacements DOF//
		    PX_DE_REGION_POC = 254,
		    /// <summary>
		    /// This takes slot 255, the same value as PX_DIM below, so Enum.ToString or
		    /// Enum.GetName on 255 may return either name. Any slot added above 255 must raise
		    /// PX_DIM with it.
		    /// </summary>
		    PX_DE_REGION_TAB = 255,

		    // KEEP LAST! used for dimension!
		    PX_DIM = 255
	    };
	    
    }

    /// <summary>
    /// Direction of a stiffness change as a sign. Members count on from -1, so down = -1, none = 0,
    /// up = 1, and none is the default value of the type.
    /// </summary>
    public enum e_stiff_change
    {
      down = -1,
      none,
      up
    };

  }

}
