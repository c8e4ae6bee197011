// MelnoLia's main jobs under Mono. Run from src/MelnoLia/bin/Debug/net48 (see README):
//   csharp -r:MelnoLia.dll -r:GalaSoft.MvvmLight.dll -r:System.Drawing \
//     -r:/usr/lib/mono/4.5/Facades/System.Runtime.dll -r:/usr/lib/mono/4.5/Facades/System.ObjectModel.dll ../../../Example/example.csx
using System.ComponentModel;
using System.Drawing;
using MelnoLia.Units;
using MelnoLia.PngMask;
using MelnoLia.MvvmLight.Observable;
using MelnoLia.MvvmLight.ObservableExtensions;

// Units: parse, convert, compare, compute, write back
var width = new UnitValue("254Mm");
Console.WriteLine("254Mm = {0} = {1}", width.ConvertTo(Unit.Inch), width.ConvertTo(Unit.Pixels(300)));
Console.WriteLine("10Mm == 1Cm: {0}; 10Mm + 0.5Cm = {1}", UnitValue.Mm(10) == UnitValue.Cm(1), UnitValue.Mm(10) + UnitValue.Cm(0.5m));
Console.WriteLine("10x15 cm in mm: {0}", new UnitSize(10m, 15m, Unit.Cm).ConvertTo(Unit.Mm).ToString(1));

// PNG mask: two photo areas, one touching the edge; load, save, preview
string dir = System.IO.Path.GetTempPath();
using (var bmp = new Bitmap(200, 120))
using (var g = Graphics.FromImage(bmp))
{
    g.Clear(Color.Black);
    g.FillRectangle(Brushes.White, 0, 0, 80, 120);
    g.FillEllipse(Brushes.White, 100, 20, 80, 80);
    bmp.Save(dir + "mask.png");
}
var mask = new PngMask(dir + "mask.png");
foreach (var f in mask.Fields)
    Console.WriteLine("field {0}: {1},{2} - {3},{4}", f.FieldId, f.Left, f.Top, f.Right, f.Bottom);
mask.SaveToFile(dir + "mask-saved.png");
Console.WriteLine("saved mask has {0} fields", new PngMask(dir + "mask-saved.png").LastValueId);
using (var preview = mask.GetPreview())
{
    mask.PaintBackground(preview, Color.Gray);
    preview.Save(dir + "mask-preview.png");
    Console.WriteLine("preview written to {0}mask-preview.png", dir);
}

// [DependsOn] and the collection that relays its items' changes
class Media : DependencyObservableObject
{
    string name;
    public string Name { get { return name; } set { Set(ref name, value); } }
}
class Printer : DependencyObservableObject
{
    Media media;
    public Media Media { get { return media; } set { Set(ref media, value); } }
    [DependsOn("Media.Name")] public string Title { get { return "Printer with " + media?.Name; } }
}
var printer = new Printer { Media = new Media() };
((INotifyPropertyChanged)printer).PropertyChanged += (s, e) => Console.WriteLine("printer raised {0}", e.PropertyName);
printer.Media.Name = "10x15";
var medias = new TrulyObservableCollection<Media>(new[] { printer.Media });
((INotifyPropertyChanged)medias).PropertyChanged += (s, e) => Console.WriteLine("collection relayed {0}", e.PropertyName);
medias[0].Name = "13x18";
