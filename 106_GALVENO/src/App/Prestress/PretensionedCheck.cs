/*
 * Runs a long-term-only losses step that writes a text report for a pretensioned tendon instead of
 * computing a loss. CalculateLongTermLosses reads the section, tendon and message list from
 * Context and takes four section values. When the tendon is indicated at the top, it swaps these
 * values in pairs. It then passes heading strings and four formatted value lines to
 * StaticHolder032 together with the message list.
 */
using GALVENO.Results.Checks;
using GALVENO.Services.Prestress;
using GALVENO.StructModel.Libraries.Prestress;
using System.Collections.Generic;

namespace App.Prestress
{
    internal class PretensionedCheck : LongTermLossesCalculator
    {
        internal PretensionedCheck(LossesCalculationBase calculation) : base(calculation)
        {
        }

        public override bool IsShortTermRequired()
        {
            return false;
        }

        public override bool IsLongTermRequired()
        {
            return true;
        }

        /// <summary>
        /// IsShortTermRequired returns false. If this is called anyway, it throws the exception
        /// object returned by InstanceHolder10.Get().
        /// </summary>
        public override void CalculateShortTermLosses()
        {
            throw InstanceHolder10.Get();
        }

        public override void CalculateLongTermLosses()
        {
            // Only an outcome still at NotCalculated is raised to OK, so a result set earlier on
            // Context is kept.
            if (Context.Outcome == CheckResult.NotCalculated)
            {
                Context.Outcome = CheckResult.OK;
            }

            TendonGeometry section = Context.SectionData;
            ITendonCalculationData tendon = Context.Tendon;
            IList<string> messages = Context.CheckMessages;
            string text;

            // the values are swapped for a tendon indicated at the top
            bool isTop = false;
            // Both Top and TopAnchored count as top. StaticHolder018 is invoked once for each
            // comparison.
            if (StaticHolder018.Invoke(tendon) == TendonIndication.Top || StaticHolder018.Invoke(tendon) == TendonIndication.TopAnchored)
            {
                isTop = true;
            }

            double firstValue = SingletonHolder119.Invoke(section);
            double secondValue = SingletonHolder112.Invoke(section);
            double thirdValue = InstanceHolder024.Invoke(section);
            double fourthValue = DisplacementCalculator.Invoke(section);

            // These error fields are set on every call, whatever the outcome.
            Context.ErrorMessage = Marker38.Get();
            Context.ErrorInfo = TypeErrorInfo.CheckNotExecuted;

            if (isTop)
            {
                StaticHolder032.Invoke(messages, MessageCatalog.GetString(857));
                StaticHolder032.Invoke(messages, InstanceHolder098.Get());
                StaticHolder032.Invoke(messages, SingletonHolder14.Get());
                StaticHolder032.Invoke(messages, SingletonHolder37.Get());

                // Pairs are exchanged here. If SingletonHolder119 yields 5 and SingletonHolder112
                // yields 8, a top tendon reports firstValue 8 and secondValue 5. The
                // InstanceHolder024 and DisplacementCalculator values swap the same way.
                firstValue = SingletonHolder112.Invoke(section);
                secondValue = SingletonHolder119.Invoke(section);
                thirdValue = DisplacementCalculator.Invoke(section);
                fourthValue = InstanceHolder024.Invoke(section);
            }
            else
            {
                StaticHolder032.Invoke(messages, MessageCatalog.GetString(1031));
                StaticHolder032.Invoke(messages, StressLabel.Get());
                StaticHolder032.Invoke(messages, SingletonHolder14.Get());
                StaticHolder032.Invoke(messages, InstanceHolder70.Get());
            }

            // labelled values in the report
            text = MessageCatalog.GetString(1523);
            // Lines are written in the order first, third, second, fourth. SingletonHolder34
            // builds each one from format string 719, a label and the boxed value.
            text = SingletonHolder34.Get(MessageCatalog.GetString(719), text, (object)firstValue);
            StaticHolder032.Invoke(messages, text);

            text = MessageCatalog.GetString(1685);
            text = SingletonHolder34.Get(MessageCatalog.GetString(719), text, (object)thirdValue);
            StaticHolder032.Invoke(messages, text);

            text = MessageCatalog.GetString(1610);
            text = SingletonHolder34.Get(MessageCatalog.GetString(719), text, (object)secondValue);
            StaticHolder032.Invoke(messages, text);

            text = MessageCatalog.GetString(1792);
            text = SingletonHolder34.Get(MessageCatalog.GetString(719), text, (object)fourthValue);
            StaticHolder032.Invoke(messages, text);
        }
    }
}
