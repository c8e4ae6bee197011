/*
 * Describes a print format by size, name, resolution and selection. LoadFromFile builds it either
 * from an "unrand" file name or from the file's version resource, and size strings are derived for
 * display.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace PrintManager.Model
{
    public partial class MSFormat
    {
        private double _width;
        private double _height;
        private string _name;
        private double _dpi;
        private bool _selected;

        public double Width
        {
            get { return _width; }
            set
            {
                _width = value;
            }
        }
        public double Height
        {
            get { return _height; }
            set
            {
                _height = value;
            }
        }
        public string Name
        {
            get { return _name; }
            set
            {
                _name = value;
            }
        }
        public double Dpi
        {
            get { return _dpi; }
            set
            {
                _dpi = value;
            }
        }

        public bool IsSelected
        {
            get => _selected;
            set
            {
                if (_selected == value)
                {
                    return;
                }

                _selected = value;
            }
        }

        public string FormatInfo => $"{Name} ({Width} x {Height})";

        public static MSFormat LoadFromFile(string path)
        {
            MSFormat format;
            // The match is case-sensitive. For "unrand.2.10x15.bmp" the name is "10x15". The first
            // half, "10", and the part after the middle character, "15", each go through
            // convertCmd with the default unrand resolution.
            if (Path.GetFileName(path).Contains("unrand"))
            {
                string name = Path.GetFileNameWithoutExtension(path).Replace("unrand.2.", "");
                double width = convertCmd(int.Parse(name.Substring(0, name.Length / 2)),
                    SettingsConfiguration.Instance.DefaultUnrandResolution);
                double height = convertCmd(int.Parse(name.Substring(name.Length / 2 + 1)),
                    SettingsConfiguration.Instance.DefaultUnrandResolution);
                format = new MSFormat
                {
                    Width = width,
                    Height = height,
                    Name = name,
                    Dpi = 1
                };
            }
            else
            {
                // Otherwise the version resource supplies the size from Comments, the name from
                // InternalName and the dpi from ProductVersion, falling back to 54 when that does
                // not parse as a number.
                FileVersionInfo info = FileVersionInfo.GetVersionInfo(path);
                var (width, height) = getDimensionsFromInfo(info.Comments);
                format = new MSFormat
                {
                    Width = width,
                    Height = height,
                    Name = info.InternalName,
                    Dpi = double.TryParse(info.ProductVersion, out double dpi) ? dpi : 54
                };
            }

            return format;
        }
        public string FormatNameString
        {
            get
            {
                // Floors each side after convertDpcm with the format's dpi.
                return $"{Math.Floor(convertDpcm(Width,Dpi))}x{Math.Floor(convertDpcm(Height,Dpi))}";
            }
        }
        public string FormatSizeString
        {
            get
            {
                // Rounds each side divided by 106 to the nearest whole number, ties to even; for
                // example 1590 gives 15.
                return $"{Math.Round(Width / 106.0,0)}x{Math.Round(Height / 106.0,0)}";
            }
        }

    }
}
