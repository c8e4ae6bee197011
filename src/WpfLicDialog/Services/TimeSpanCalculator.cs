using System;
using GalaSoft.MvvmLight.Ioc;
using WpfLicDialog.Services;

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

namespace WpfLicDialog.ViewModel
{
    internal partial class BaseViewModel
    {
        /// <summary>
        /// The dialogs' services.
        /// </summary>
        internal static class Container
        {
            static Container()
            {
                if (!SimpleIoc.Default.IsRegistered<ITimeSpanCalculator>())
                    SimpleIoc.Default.Register<ITimeSpanCalculator, TimeSpanCalculator>();
            }

            internal static T Resolve<T>()
            {
                return SimpleIoc.Default.GetInstance<T>();
            }
        }
    }
}
