using System.Collections.Generic;
using System.ComponentModel;
using MelnoLia.MvvmLight.Observable;
using MelnoLia.MvvmLight.ObservableExtensions;
using Xunit;

namespace MelnoLia.Tests
{
    public class ObservableTests
    {
        public class Media : DependencyObservableObject
        {
            private string name;
            public string Name { get { return name; } set { Set(ref name, value); } }
        }

        public class Printer : DependencyObservableObject
        {
            private Media media;
            private int copies;
            public Media Media { get { return media; } set { Set(ref media, value); } }
            public int Copies { get { return copies; } set { copies = value; NotifyPropertyChanged("set_Copies"); } }
            [DependsOn("Copies")] public string CopiesText => copies + " copies";
            [DependsOn("CopiesText")] public int CopiesTextLength => CopiesText.Length;
            [DependsOn("Media.Name")] public string MediaName => media?.Name;
            [DependsOn("Loop2")] public int Loop1 => 1;
            [DependsOn("Loop1")] public int Loop2 => 2;
        }

        public class PrinterViewModel : DependencyViewModelBase
        {
            private Printer printer;
            public Printer Printer { get { return printer; } set { OnPropertyChanged(nameof(Printer), value, () => printer = value); } }
            [DependsOn("Printer.Media.Name")] public string Title => printer?.Media?.Name;
        }

        private static List<string> record(INotifyPropertyChanged source)
        {
            var names = new List<string>();
            source.PropertyChanged += (s, e) => names.Add(e.PropertyName);
            return names;
        }

        [Fact]
        public void DependentPropertiesAreRaisedWithTheirSources()
        {
            var printer = new Printer();
            var raised = record(printer);
            printer.Copies = 2;
            Assert.Equal(new[] { "Copies", "CopiesText", "CopiesTextLength" }, raised);
        }

        [Fact]
        public void NestedSourceFollowsTheObjectItIsHeldIn()
        {
            var printer = new Printer { Media = new Media() };
            var raised = record(printer);
            var old = printer.Media;
            old.Name = "10x15";
            Assert.Equal(new[] { "MediaName" }, raised);

            raised.Clear();
            printer.Media = new Media();
            Assert.Equal(new[] { "Media", "MediaName" }, raised);

            raised.Clear();
            old.Name = "13x18";
            Assert.Empty(raised);
            printer.Media.Name = "20x30";
            Assert.Equal(new[] { "MediaName" }, raised);
        }

        [Fact]
        public void ViewModelRaisesDependentsTwoLevelsDown()
        {
            var printer = new Printer { Media = new Media() };
            var viewModel = new PrinterViewModel();
            var raised = record(viewModel);
            viewModel.Printer = printer;
            Assert.Same(printer, viewModel.Printer);
            Assert.Equal(new[] { "Printer", "Title" }, raised);

            raised.Clear();
            printer.Media.Name = "15x20";
            printer.Media = new Media();
            Assert.Equal(new[] { "Title", "Title" }, raised);
        }

        [Fact]
        public void MutuallyDependentPropertiesDoNotLoop()
        {
            var printer = new Printer();
            var raised = record(printer);
            printer.RaisePropertyChanged("Loop1");
            Assert.Equal(new[] { "Loop1", "Loop2" }, raised);
        }

        [Fact]
        public void CollectionReraisesChangesOfTheItemsItHolds()
        {
            var kept = new Media();
            var removed = new Media();
            var collection = new TrulyObservableCollection<Media>(new[] { kept });
            collection.Add(removed);
            var raised = new List<string>();
            ((INotifyPropertyChanged)collection).PropertyChanged += (s, e) => raised.Add(e.PropertyName);

            kept.Name = "a";
            removed.Name = "b";
            Assert.Equal(new[] { "Name", "Name" }, raised);

            collection.Remove(removed);
            raised.Clear();
            removed.Name = "c";
            Assert.Empty(raised);

            collection.Clear();
            kept.Name = "d";
            Assert.DoesNotContain("Name", raised);
        }
    }
}
