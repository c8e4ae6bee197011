using System;
using System.Collections.Generic;
using System.IO;

namespace PrintManager
{
    /// <summary>
    /// 合并文件的读写: a merged file is a text file with the header "MergeImage Type:1" and one
    /// point a line, "X;Y;pen-up;pen-down;dash;pen;r,g,b" (flags 0/1).
    /// </summary>
    public static class SavePLTtoFile
    {
        public static void WriteMergePltToTextFile(List<HPGLPoint> points, string path)
        {
            using (StreamWriter writer = new StreamWriter(path, false))
            {
                writer.WriteLine("MergeImage Type:1");
                foreach (HPGLPoint p in points)
                {
                    writer.WriteLine(p.X + ";" + p.Y + ";" + (p.IsPenUp ? 1 : 0) + ";" + (p.IsPenDown ? 1 : 0) + ";" + (p.IsDash ? 1 : 0) + ";" + p.PenWidth + ";" + p.ColorString);
                }
            }
        }

        /// <summary>
        /// Reads one line of a merged file; count gains one for each pen-down point.
        /// </summary>
        public static void ReadMergePltFromTextFile(ref List<HPGLPoint> points, string line, ref int count)
        {
            string[] parts = line.TrimEnd('\r').Split(';');
            if (parts.Length < 7)
            {
                return;
            }
            HPGLPoint point = new HPGLPoint()
            {
                X = Convert.ToInt32(parts[0]),
                Y = Convert.ToInt32(parts[1]),
                IsPenUp = parts[2] == "1",
                IsPenDown = parts[3] == "1",
                IsDash = parts[4] == "1",
                PenWidth = Convert.ToInt32(parts[5]),
                ColorString = parts[6]
            };
            points.Add(point);
            if (point.IsPenDown)
            {
                count++;
            }
        }
    }
}
