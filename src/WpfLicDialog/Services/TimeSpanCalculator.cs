using System;

namespace WpfLicDialog.Services
{
    internal interface ITimeSpanCalculator
    {
        TimeSpan? CalculateTimeSpan(DateTime? expirationDate);
    }

    /// <summary>
    /// Time left until an expiration date.
    /// </summary>
    internal class TimeSpanCalculator : ITimeSpanCalculator
    {
        public TimeSpan? CalculateTimeSpan(DateTime? expirationDate)
        {
            return expirationDate - DateTime.Now;
        }
    }
}
