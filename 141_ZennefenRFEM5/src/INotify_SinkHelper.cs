/*
 * Receives callbacks through INotify and forwards each one to the delegate stored in the matching
 * field. The event provider creates one helper per subscribed handler and fills in one delegate
 * field and the advise cookie.
 */
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
  // Notify interface event sink

  [ClassInterface(ClassInterfaceType.None)]
  [TypeLibTypeAttribute(TypeLibTypeFlags.FHidden)]
  public sealed class INotify_SinkHelper : INotify
{ 
     	public INotify_CalculationStatusEventHandler m_CalculationStatusDelegate = null;
     	public INotify_CalculationFinishedEventHandler m_CalculationFinishedDelegate = null;
     	public INotify_QuestionEventHandler m_QuestionDelegate = null;
     	/// <summary>
     	/// The cookie returned by Advise, kept so the provider can Unadvise this helper. It stays 0
     	/// until the provider sets it.
     	/// </summary>
     	public int m_dwCookie = 0;

       internal INotify_SinkHelper()
       {
       }

        //System interface bridge
       public void CalculationStatus(ref string status)
       { 
         if (m_CalculationStatusDelegate != null)
         {
            m_CalculationStatusDelegate(ref status);
         }
       }
       public void CalculationFinished(ErrorInfo[] errors)
       { 
         if (m_CalculationFinishedDelegate != null)
         {
            m_CalculationFinishedDelegate(errors);
         }
       }

       /// <summary>
       /// With no question handler attached, the answer is false.
       /// </summary>
       public bool Question(ref ErrorInfo question)
       {
          if (m_QuestionDelegate != null)
             return m_QuestionDelegate(ref question);
          else
             return false;
       }

}
}
