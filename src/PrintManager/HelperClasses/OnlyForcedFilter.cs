/*
 * An NLog filter whose two branches both return Neutral. Events with or without an ImportedAction
 * property are therefore left to the other filters and rules.
 */
using NLog;
using NLog.Filters;

namespace PrintManager.HelperClasses
{
    public sealed class OnlyForcedFilter : Filter
    {
        protected override FilterResult Check(LogEventInfo logEvent)
        {
            if (logEvent.Properties.ContainsKey("ImportedAction"))
            {
                return FilterResult.Neutral;
            }
            else
            {
                return FilterResult.Neutral;
            }
        }
    }
}
