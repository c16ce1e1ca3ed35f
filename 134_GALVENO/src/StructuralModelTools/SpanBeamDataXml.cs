using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.Mathematics;
using GALVENO.Services.Concrete.ReinforcedSection;
using System.Windows;

namespace StructuralModelTools {
    /// <summary>
    /// Ve sloupcich cr_css_id_beg, resp. cr_css_id_beg se ulozi
    /// id prurezu, pro ktery navazuje dany prurez. Pokud je prurez svazany se cr_span_beam.type_cross_secton
    /// 1..lomena 2..tahla 3.rychle menici se 11..tlaky. tak se ulozi id spanu,
    /// pokud se pouziva prutovy prurez tk. 4..stavebni 6..vyberovy 7..Smartflex tak se ulozi jeho id.
    /// </summary>
    public class SpanBeamDataXml {
        /// <summary>
        /// All numeric ids and Length start at 0, the three section references start at null, and
        /// both eccentricities start at the origin point.
        /// </summary>
        public SpanBeamDataXml()
        {
            Length = 0;
            CssIdBeg = 0;
            CssIdEnd = 0;
            TypeCrossSection = 0;
            // By default the beginning of the span is the master side for picking the interaction
            // interface.
            MasterCssInSpanBeginning = true;
            BeginSpanCss = null;
            EndSpanCss = null;
            TaperedReinfSection = null;
            Alignment = 0;
            EccBegin = new Point();
            EccEnd = new Point();
        }

        public double Length { get; set; }

        public int TypeCrossSection { get; set; }

        public int Alignment { get; set; }

        public int CssIdBeg { get; set; }

        public int CssIdEnd { get; set; }

        public int CssIdBegParam { get; set; }

        public int CssIdEndParam { get; set; }

        public bool CssInBegFromDB { get; set; }

        public bool CssInEndFromDB { get; set; }

        public double CssInBegFirstParam { get; set; }

        public double CssInEndFirstParam { get; set; }

        /// <summary>
        /// kriterium pro vyber rozhrani spoluprace
        /// </summary>
        public bool MasterCssInSpanBeginning { get; set; }

        /// <summary>
        /// spanpointy ktere jsou nenavazanej a nejsou pari, pokud je MasterCssInSpanBeginning true, tak se pta na pravou stranu
        /// </summary>
        public ICrossSection BeginSpanCss { get; set; }

        public ICrossSection EndSpanCss { get; set; }

        /// <summary>
        /// informace o zadani vyztuze v TRETICH
        /// </summary>
        public ITaperedReinfSection TaperedReinfSection { get; set; }

        public Point EccBegin { get; set; }
        
        public Point EccEnd { get; set; }
    }

    
}
