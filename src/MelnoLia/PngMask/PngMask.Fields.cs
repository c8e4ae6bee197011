using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;

namespace MelnoLia.PngMask
{
    /// <summary>
    /// Merging of the touching areas found by the parser into numbered photo fields.
    /// </summary>
    public partial class PngMask
    {
        /// <summary>
        /// File name of a format's mask inside its folder.
        /// </summary>
        public const string PngMaskFileName = "PngMask.png";

        /// <summary>
        /// Raised with 100 percent each time the photo fields have been worked out.
        /// </summary>
        [field: NonSerialized]
        public event EventHandler<ProgressChangedEventArgs> Progress;

        /// <summary>
        /// Id → id it was found to touch; the chain ends at the area's representative id.
        /// </summary>
        [NonSerialized]
        private Dictionary<int, int> fieldIdEquivalence = new Dictionary<int, int>();

        /// <summary>
        /// File name of the mask image.
        /// </summary>
        public string Image
        {
            get { return System.IO.Path.GetFileName(SourceFileName); }
        }

        /// <summary>
        /// Loads and parses a mask on a worker thread.
        /// </summary>
        public static Task<PngMask> Create(string path)
        {
            return Task.Run(() => new PngMask(path));
        }

        /// <summary>
        /// Paints the pixels outside the photo fields in the given colour and writes
        /// "PngPhotoNoString n" in the middle of each field n.
        /// </summary>
        public void PaintBackground(Bitmap bmp, Color background)
        {
            if (Fields == null || Fields.Count == 0) GenerateFieldLists();
            for (int y = 0; y < ResArrayHeight; y++)
                for (int x = 0; x < ResArrayWidth; x++)
                    if (ResArray[x, y] <= 0)
                        bmp.SetPixel(x, y, background);
            using (Graphics g = Graphics.FromImage(bmp))
            using (var font = new Font(FontFamily.GenericSansSerif, 12))
            using (var format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                foreach (Field field in Fields)
                    g.DrawString((PngPhotoNoString + " " + field.FieldId).Trim(), font, Brushes.Black,
                        new RectangleF(field.Left, field.Top, field.Right - field.Left + 1, field.Bottom - field.Top + 1), format);
        }

        private int findFieldId(int id)
        {
            int next;
            while (fieldIdEquivalence.TryGetValue(id, out next))
                id = next;
            return id;
        }

        /// <summary>
        /// Records that the areas a and b touch, so they become one field.
        /// </summary>
        private void SetFieldIdEquivalence(int a, int b)
        {
            a = findFieldId(a);
            b = findFieldId(b);
            // The smaller id stands for both.
            if (a < b)
                fieldIdEquivalence[b] = a;
            else if (b < a)
                fieldIdEquivalence[a] = b;
        }

        /// <summary>
        /// Merges the touching areas, drops those too small for a photo and numbers the rest 1..n
        /// in reading order of their first pixel.
        /// </summary>
        private void RefreshFields()
        {
            var merged = new SortedDictionary<int, Field>();
            for (int id = 1; id <= Fields.Count; id++)
            {
                Field f = Fields[id - 1];
                if (f.Right < f.Left)
                    continue;
                int root = findFieldId(id);
                Field m;
                if (!merged.TryGetValue(root, out m))
                    merged[root] = m = new Field(root);
                m.ExpandAreaIfNeeded(f.Left, f.Top);
                m.ExpandAreaIfNeeded(f.Right, f.Bottom);
            }

            // Bands parsed on several threads give ids in no fixed order, so the merged areas are
            // ranked by their first pixel in reading order.
            var order = new Dictionary<int, int>();
            for (int y = 0; y < ResArrayHeight; y++)
                for (int x = 0; x < ResArrayWidth; x++)
                    if (ResArray[x, y] > 0)
                    {
                        int root = findFieldId(ResArray[x, y]);
                        if (!order.ContainsKey(root))
                            order[root] = order.Count;
                    }

            var fields = new List<Field>();
            var newIds = new Dictionary<int, int>();
            foreach (var pair in merged.OrderBy(p => order[p.Key]))
            {
                if (pair.Value.IsToSmall())
                    continue;
                pair.Value.FieldId = fields.Count + 1;
                pair.Value.oldFieldId = pair.Key;
                pair.Value.IsInitialized = true;
                newIds[pair.Key] = pair.Value.FieldId;
                fields.Add(pair.Value);
            }

            for (int x = 0; x < ResArrayWidth; x++)
                for (int y = 0; y < ResArrayHeight; y++)
                    if (ResArray[x, y] > 0)
                    {
                        int newId;
                        ResArray[x, y] = newIds.TryGetValue(findFieldId(ResArray[x, y]), out newId) ? newId : 0;
                    }

            fieldIdEquivalence.Clear();
            Fields = fields;
            LastValueId = fields.Count;
            IsInitialized = true;
            Progress?.Invoke(this, new ProgressChangedEventArgs(100, null));
        }
    }
}
