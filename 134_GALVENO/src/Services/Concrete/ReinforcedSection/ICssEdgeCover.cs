/*
 * Holds a cover value and EdgeCoverType for one edge, located by IdCss, IdOpening and IndexEdge,
 * with a read-only IdEdge. Events are attached and detached through a matching pair of methods
 * taking an IReinforcedSectionObserver, and component and opening ids can be remapped from old to
 * new.
 */
using System;
using System.Xml.Serialization;

namespace GALVENO.Services.Concrete.ReinforcedSection
{
        public interface ICssEdgeCover:ICloneable,IDisposable
        {
            int IdCss { get; set; }
            int IdOpening { get; set; }
            int IndexEdge { get; set; }
            int IdEdge { get; }
            double Cover { get; set; }
            EdgeCoverType Type { get; set; }        
    
            void AddCoverEdgeEvents(IReinforcedSectionObserver reinfSectionObs);
            void RemoveCoverEdgeEvents(IReinforcedSectionObserver reinfSectionObs);
            void SetBackCover();
            void UpdateCssComponentId(int oldId, int newId);
            void UpdateCssOpeningId(int compId, int oldId, int newId);
            bool Compare(ICssEdgeCover with);
        }
}
