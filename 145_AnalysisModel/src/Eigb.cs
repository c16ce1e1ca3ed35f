using System.Globalization;

namespace AnalysisModel
{
	/// <summary>
	/// Karta ukladani vlastnich hodnot a vektoru do vysledkoveho souboru
	/// Caruje uzly a jejich fixaci
	/// </summary>
	public class Eigb
	{
		public Eigb()
		{
			// By default six eigenvalues are kept. IEL stays 0 until it is set.
			nep = 6;
		}

		/// <summary>
		/// Pocet vlastnich hodnot, ktere jsou ukladany do vysledkoveho souboru
		/// </summary>
		/// <value>The nep.</value>
		public int Nep
		{
			get { return nep; }
			set { nep = value; }
		}

		/// <summary>
		/// 0 = Ucinna hmotnost a výpocet ucinne hmotnosti není požadován [?];
		/// </summary>
		public int IEL
		{
			get { return iel; }
			set { iel = value; }
		}

		/// <summary>
		/// << 1>> Tisk vlastnich hodnot v tabulce                                          //
		/// << 2>> Karta gridu a fixace do vstupního souboru (.INP) ve tvaru pro program GEOM//
		/// << 3>> Vytvorení ASCII souboru (po techto krocich nahrazujici soubor DAO)        //
		/// << 4>> Vytvorení souboru ve tvaru na jakem je zavisla existence vstupu do EXPO   //
		/// << 5>> Vemtor v uzlove tabulce                                                   //
		/// << 6>> Normalni                                                                  //
		///   1...15 => Karta NM	Hodnoty pouze pro Nastran, pro nomranost vypoctu = 5
		///   1 => Tisk vlastnich hodnot v tabulce
		///   2 => Karta gridu a fixace do vstupního souboru (.INP) ve tvaru pro program GEOM
		///   3 => Vytvorení ASCII souboru (po techto krocich nahrazujici soubor DAO)
		///   4 => Vytvorení souboru ve tvaru na jakem je zavisla existence vstupu do EXPO
		///   5 => Vemtor v uzlove tabulce
		///   6 => Normalni
		/// </summary>
		public override string ToString()
		{
			// The eighth field, IEL, is written only when IEL is positive. With zero or a negative
			// value the card stops after NEP, at six fields.
			if (iel > 0)
			{
				return string.Format(CultureInfo.InvariantCulture,
					"{0,-8}{1,-8}{2,-8}{3,-8}{4,-8}{5,-8}{6,-8}{7,-8}",
					"EIGB",
					string.Empty,
					string.Empty,
					string.Empty,
					string.Empty,
					nep,
					string.Empty,
					iel
					);
			}
			else
			{
				return string.Format(CultureInfo.InvariantCulture,
					"{0,-8}{1,-8}{2,-8}{3,-8}{4,-8}{5,-8}",
					"EIGB",
					string.Empty,
					string.Empty,
					string.Empty,
					string.Empty,
					nep
					);
			}
		}

		private int nep;
		private int iel;
	}
}
