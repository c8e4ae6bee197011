using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Threading.Tasks;

namespace MelnoLia.PngMask
{
    [Serializable]
    public partial class PngMask
    {
        [NonSerialized]
        public int ResArrayWidth;
        [NonSerialized]
        public int ResArrayHeight;
        [NonSerialized]
        public int[,] ResArray;
        [NonSerialized]
        public int LastValueId = 0;
        [NonSerialized]
        public bool IsInitialized;
        [NonSerialized]
        public volatile bool WaitForSave;
        [NonSerialized]
        public static int ContentLimit = 20;
        [NonSerialized]
        public static int ReferenceMaskWidth = 800;
        [NonSerialized]
        public static int ReferenceMaskHeight = 800;
        [NonSerialized]
        public static string PngPhotoNoString;
        public int Width;
        public int Height;
        public string SourceFileName;

        public Bitmap Mask;

        [Serializable]
        public class Field
        {
            public int FieldId;
            public int Left = ReferenceMaskWidth;
            public int Top = ReferenceMaskHeight;
            public int Bottom;
            public int Right;
            [NonSerialized]
            public int oldFieldId;
            public bool IsInitialized;

            public Field(int id)
            {
                FieldId = id;
                // Any pixel of a mask of any size lies left of and above these.
                Left = int.MaxValue;
                Top = int.MaxValue;
                Bottom = 0;
                Right = 0;
                oldFieldId = -1;
                IsInitialized = false;

            }
            public void ExpandAreaIfNeeded(int x, int y)
            {
                if (x < this.Left)
                {
                    Left = x;
                    oldFieldId = -1;
                }
                if (y < Top)
                {
                    Top = y;
                    oldFieldId = -1;
                }
                if (x > Right)
                {
                    Right = x;
                    oldFieldId = -1;
                }
                if (y > Bottom)
                {
                    Bottom = y;
                    oldFieldId = -1;
                }
            }
            public bool IsToSmall()
            {
                return (this.Bottom - this.Top+1 < ContentLimit || this.Right - this.Left+1 < ContentLimit);
            }

        }
        public List<Field> Fields;

        private Color[] colorTable;


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool RefreshSingleNeighbor(int x, int y, int newValue)
        {
            if (x>=0 && x < ResArrayWidth &&
                 y >= 0 && y < ResArrayHeight)
            {
                // Only pixels still marked -1 are claimed, so a pixel already given an id is never
                // overwritten here.
                if (ResArray[x, y] == -1)
                {
                    // The field list is indexed by id minus one, so ids start at 1. An id of 0
                    // would index -1 and throw.
                    Fields[newValue - 1].ExpandAreaIfNeeded(x, y);
                    ResArray[x, y] = newValue; //Если нашли белое - запишем
                    // Neighbours already carrying another id are recorded as the same area.
                    RefreshNeighborValue(x, y, newValue);
                    return true;

                }
            }
            return false;

            }
        /// <summary>
        /// Coordinates outside the bitmap read as 0, meaning background, so border pixels need no
        /// special case in the neighbour checks.
        /// </summary>
        private int GetNeighborValue (int x, int y)
        {
            if (x >= 0 && x < ResArrayWidth &&
                 y >= 0 && y < ResArrayHeight)
                 return ResArray[x, y];
            return 0;
        }
        /// <summary>
        /// Checks all eight neighbours, diagonals included. Every neighbour carrying a different
        /// positive id is recorded as equivalent to newValue, so touching regions can be merged
        /// later.
        /// </summary>
        private bool RefreshNeighborValue(int x, int y, int newValue)
        {
            bool result = false;
            int g = GetNeighborValue(x - 1, y);
            if (g > 0 && g != newValue) { SetFieldIdEquivalence(newValue, g); result = true; }
            g = GetNeighborValue(x + 1, y);
            if (g > 0 && g != newValue) { SetFieldIdEquivalence(newValue, g); result = true; }
            g = GetNeighborValue(x, y - 1);
            if (g > 0 && g != newValue) { SetFieldIdEquivalence(newValue, g); result = true; }
            g = GetNeighborValue(x, y + 1);
            if (g > 0 && g != newValue) { SetFieldIdEquivalence(newValue, g); result = true; }

            g = GetNeighborValue(x - 1, y-1);
            if (g > 0 && g != newValue) { SetFieldIdEquivalence(newValue, g); result = true; }
            g = GetNeighborValue(x + 1, y-1);
            if (g > 0 && g != newValue) { SetFieldIdEquivalence(newValue, g); result = true; }
            g = GetNeighborValue(x - 1, y + 1);
            if (g > 0 && g != newValue) { SetFieldIdEquivalence(newValue, g); result = true; }
            g = GetNeighborValue(x +1 , y + 1);
            if (g > 0 && g != newValue) { SetFieldIdEquivalence(newValue, g); result = true; }
            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void RefreshLastValueId()
        {
            LastValueId = Fields[Fields.Count - 1].FieldId;
            for (int i = Fields.Count-2; i >= 0; i--)
            {
                if (Fields[i].FieldId == LastValueId - 1 && !Fields[i].IsToSmall())
                {
                    LastValueId--;
                }
                else
                    break;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void GenerateFieldLists()
        {
            LastValueId = 0;

            // Twenty fields are made up front because ids index straight into this list; the
            // parser adds one for each further id.
            Fields = new List<Field>(20);
            for (int i=0;i<20;i++)
            {
                Fields.Add(new Field(i + 1));
            }//Добавим ожидаемое количество фотографий, действительное количество соберем в процессе
            if (ResArray == null)
            {
                ResArray = new int[ResArrayWidth, ResArrayHeight];
            }
            // The bitmap is locked as 32bpp, 4 bytes per x. Only the first byte of a pixel is
            // tested against zero.
            BitmapData data = Mask.LockBits(new Rectangle(0, 0, ResArrayWidth, ResArrayHeight), System.Drawing.Imaging.ImageLockMode.ReadWrite, PixelFormat.Format32bppRgb);
            unsafe
            {
                byte* pointer = (byte*)(void*)data.Scan0.ToPointer();
                int[,] binaryArray;
                //сначала определим группы для всех фоток
                int from = 1;
                int to = ResArrayHeight;

                // Foreground pixels start as -1, not yet claimed by any area.
                for (int y = 0; y < ResArrayHeight; y++)
                    for (int x = 0; x < ResArrayWidth; x++)
                        ResArray[x, y] = pointer[x * 4 + y * data.Stride] != 0 ? -1 : 0;

                void ParseMaskMap2(int fromRow, int toRow)
                {
                    for (int y = fromRow; y < toRow; y++)
                    {
                        // A row is labelled as a whole, so bands parsed on other threads see
                        // each labelled pixel together with the equivalences it recorded.
                        lock (Fields)
                        for (int x = 0; x < ResArrayWidth; x++)
                        {
                            // Any non-zero byte counts as part of a photo area. A zero byte is
                            // stored as 0, which means background.
                            if (pointer[x * 4 + y * data.Stride] != 0)
                            {
                                if (ResArray[x, y] == -1)
                                {
                                    // No neighbour claimed this pixel, so it opens a new area
                                    // with the next id.
                                    LastValueId++;
                                    if (LastValueId > Fields.Count)
                                        Fields.Add(new Field(LastValueId));
                                    ResArray[x, y] = LastValueId;
                                    Fields[LastValueId - 1].ExpandAreaIfNeeded(x, y);
                                    RefreshNeighborValue(x, y, LastValueId);
                                }
                                // The area's id passes on to every neighbour not claimed yet.
                                int id = ResArray[x, y];
                                RefreshSingleNeighbor(x - 1, y, id);
                                RefreshSingleNeighbor(x + 1, y, id);
                                RefreshSingleNeighbor(x, y - 1, id);
                                RefreshSingleNeighbor(x, y + 1, id);
                                RefreshSingleNeighbor(x - 1, y - 1, id);
                                RefreshSingleNeighbor(x + 1, y - 1, id);
                                RefreshSingleNeighbor(x - 1, y + 1, id);
                                RefreshSingleNeighbor(x + 1, y + 1, id);
                            }
                            else
                                ResArray[x, y] = 0;
                        }
                    }
                }

                // Rows are split into equal bands, one per thread; the last band takes the rows
                // left over by the division.
                if (SettingsConfiguration.Instance.MultiThreadingAllowParsing && to > 50)
                {
                    int threads = SettingsConfiguration.Instance.NumOfThreadsForParsing;
                    Parallel.For(0, threads, (part) =>
                    {
                        ParseMaskMap2(part * (ResArrayHeight / threads),
                            part == threads - 1 ? ResArrayHeight : (part + 1) * (ResArrayHeight / threads));
                    });

                }
                else
                {
                    ParseMaskMap2(0, to);
                }//Общие иды назначены
                while (WaitForSave == true) ;
                // Unlocks only after any save in progress has cleared WaitForSave, because
                // SaveToFile locks the same Mask.
                Mask.UnlockBits(data);
                //Определим Максимальные габариты изображения в блоке
                Field PhotoField = new Field(1);
                for (int i = 1; i <= 20; i++)
                {
                    // A field with Bottom still 0 was never expanded, so the used ids end here and
                    // LastValueId is cut back to the count of real fields.
                    if (Fields[i - 1].Bottom == 0)
                    {
                        //Если фотография в блоке последняя - его поля не содержат координат фотографии - исключим ее.
                        //Если бы она была первой, то этого кода не было бы, инициализация Field выделяет память под 20 фоток, каждая из которых сразу
                        //не инициализирована. Будем исходить из того, что правый нижний угол в блоке будет содержать фотографию.
                        LastValueId = i - 1;
                        break;
                    }
                    if (Fields[i - 1].Top < PhotoField.Top) PhotoField.Top = Fields[i - 1].Top;
                    if (Fields[i - 1].Left < PhotoField.Left) PhotoField.Left = Fields[i - 1].Left;
                    if (Fields[i - 1].Bottom > PhotoField.Bottom) PhotoField.Bottom = Fields[i - 1].Bottom;
                    if (Fields[i - 1].Right > PhotoField.Right) PhotoField.Right = Fields[i - 1].Right;

                }
                RefreshFields();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Apply(Bitmap bmp)
        {
            // Labelling runs lazily on the first preview if it has not run yet.
            if (Fields == null || Fields.Count==0) GenerateFieldLists();

            BitmapData data = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);

            Parallel.For(0, ResArrayHeight, y =>
          {
              unsafe
              {
                  // The row offset assumes 4 bytes per pixel with no padding, which holds for the
                  // 32bppArgb lock used here.
                  byte* pointer = (byte*)(void*)data.Scan0.ToPointer() + sizeof(int) * y * bmp.Width;
                  for (int x = 0; x < ResArrayWidth; x++)
                  {
                      if (ResArray[x, y] > 0)
                      {
                          // Each channel keeps the brighter of the mask pixel and the field
                          // colour. The colour table is indexed by FieldId minus one and used
                          // again from its start for fields beyond its 19 entries.
                          Color c = colorTable[(Fields[ResArray[x, y] - 1].FieldId - 1) % colorTable.Length];
                          pointer[x * 4] = (byte)(Math.Max(c.B, (byte)pointer[x * 4]));
                          pointer[x * 4 + 1] = (byte)(Math.Max(c.G, (byte)pointer[x * 4 + 1]));
                          pointer[x * 4 + 2] = (byte)(Math.Max(c.R, (byte)pointer[x * 4 + 2]));
                          pointer[x * 4 + 3] = (byte)(Math.Max(c.A, (byte)pointer[x * 4 + 3]));
                      }
                  }
              }
          });
            bmp.UnlockBits(data);
        }

        public PngMask(string path)
        {
            // Drawn into a 32-bit copy first: Mono's Clone does not convert indexed (one-bit, palette) images.
            using (Bitmap file = new Bitmap(path))
            using (Bitmap inBmp = new Bitmap(file))
            {
                // The mask is cloned into its own bitmap so the file handle is released when the
                // using block ends.
                Mask = inBmp.Clone(new Rectangle(0, 0, inBmp.Width, inBmp.Height), PixelFormat.Format32bppRgb); 
            }
            ResArrayWidth = Mask.Width;
            ResArrayHeight = Mask.Height;
            // Labelling runs before colorTable is assigned. Nothing here reads the table during
            // labelling.
            GenerateFieldLists();
            Width = Mask.Width;
            Height = Mask.Height;
            SourceFileName = path;
            colorTable = new Color[]
            {
                Color.FromArgb(0, 0, 0, 0),
                Color.FromArgb(0, 170, 119, 41),
                Color.FromArgb(0, 83, 119, 215),
                Color.FromArgb(0, 121, 126, 108),
                Color.FromArgb(0, 95, 119, 162),
                Color.FromArgb(0, 71, 159, 231),
                Color.FromArgb(0, 111, 19, 242),
                Color.FromArgb(0, 142, 13, 180),
                Color.FromArgb(0, 193, 199, 101),
                Color.FromArgb(0, 143, 128, 26),
                Color.FromArgb(0, 171, 120, 226),
                Color.FromArgb(0, 147, 75, 121),
                Color.FromArgb(0, 152, 121, 142),
                Color.FromArgb(0, 64, 92, 197),
                Color.FromArgb(0, 149, 71, 204),
                Color.FromArgb(0, 74, 107, 234),
                Color.FromArgb(0, 102, 39, 150),
                Color.FromArgb(0, 44, 96, 70),
                Color.FromArgb(0, 202, 19, 163)
            };
        }

        public Bitmap GetPreview()
        {            
            Bitmap bmp = new Bitmap(Mask);
            Apply(bmp);
            return bmp;
        }
        public void SavePreview(string path)
        {
            Bitmap bmp = new Bitmap(Mask);
            Apply(bmp);
            // Only a trailing "bmp" is checked, with case mattering, and it is swapped for "png".
            // Paths shorter than 3 characters throw.
            if (path.Substring(path.Length - 3) == "bmp")
            {
                path = path.Substring(0, path.Length - 3) + "png";
            }
            bmp.Save(path);

        }
        public void SaveToFile(string path)
        {
            // Flags the save so that labelling and Refresh wait and do not lock Mask at the same
            // time.
            WaitForSave = true;
            BitmapData data = Mask.LockBits(new Rectangle(0, 0, ResArrayWidth, ResArrayHeight), System.Drawing.Imaging.ImageLockMode.ReadWrite, PixelFormat.Format32bppRgb);
            Parallel.For(0, ResArrayWidth, x =>
          {
              unsafe
              {
                  for (int y = 0; y < ResArrayHeight; y++)
                  {
                      byte* pointer = (byte*)(void*)data.Scan0.ToPointer();
                      // Pixels of a kept photo field are written white and every other pixel black,
                      // giving a plain black and white mask.
                      int r = ResArray[x, y] != 0 ? 255 : 0;
                      pointer[x * 4 + y * data.Stride] = (byte)r;
                      pointer[x * 4 + y * data.Stride + 1] = (byte)r;
                      pointer[x * 4 + y * data.Stride + 2] = (byte)r;
                  }
              }
          });

            Mask.UnlockBits(data);
            Mask.Save(path);
            WaitForSave = false;

        }
        public static PngMask LoadFromFile(string path)
        {
            PngMask mask = new PngMask(path);
            return mask;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Task Refresh()
        {
            return Task.Run(async () =>
            {
                while (this.WaitForSave == true)
                {
                    await Task.Yield();
                }
                IsInitialized = false;
                GenerateFieldLists();
                RefreshFields();
                IsInitialized = true;
            });
        }
    }

}
