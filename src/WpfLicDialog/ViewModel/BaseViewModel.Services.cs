using GalaSoft.MvvmLight.Ioc;
using MelnoLia.MvvmLight.CultureManager;
using WpfLicDialog.Services;

namespace WpfLicDialog.ViewModel
{
    internal partial class BaseViewModel
    {
        static BaseViewModel()
        {
            Globalizer.Register(Properties.Resources.ResourceManager);
        }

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
