using GalaSoft.MvvmLight;

namespace PrintManager.Model
{
    /// <summary>
    /// Print counters of one format: formats (orders) and prints, today and in total.
    /// </summary>
    public class FormatStatistics : ObservableObject
    {
        private int todayFormat;
        private int totalFormat;
        private int todayPrint;
        private int totalPrint;

        public int TodayFormat { get => todayFormat; set => Set(ref todayFormat, value); }
        public int TotalFormat { get => totalFormat; set => Set(ref totalFormat, value); }
        public int TodayPrint { get => todayPrint; set => Set(ref todayPrint, value); }
        public int TotalPrint { get => totalPrint; set => Set(ref totalPrint, value); }
    }
}
