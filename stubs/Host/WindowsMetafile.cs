// Part of the CAD host example: the host exports its current view as a placeable Windows
// metafile, here the view's frame and its diagonals, one drawing unit a logical unit.
using System;
using System.Drawing;
using System.IO;

namespace Syrofen.Idaho.AutoCAD.Host
{
    public static class WindowsMetafile
    {
        private const ushort UnitsPerInch = 100;

        public static void WriteView(string path, RectangleF view)
        {
            short width = (short)Math.Round(view.Width);
            short height = (short)Math.Round(view.Height);
            short[][] records =
            {
                new short[] { 0x020B, 0, 0 },                    // SETWINDOWORG y, x
                new short[] { 0x020C, height, width },           // SETWINDOWEXT y, x
                new short[] { 0x041B, height, width, 0, 0 },     // RECTANGLE bottom, right, top, left
                new short[] { 0x0214, 0, 0 },                    // MOVETO y, x
                new short[] { 0x0213, height, width },           // LINETO y, x
                new short[] { 0x0214, height, 0 },
                new short[] { 0x0213, 0, width },
                new short[] { 0x0000 },                          // end of file
            };

            using (BinaryWriter writer = new BinaryWriter(File.Create(path)))
            {
                short[] placeable = { unchecked((short)0xCDD7), unchecked((short)0x9AC6), 0, 0, 0, width, height, (short)UnitsPerInch, 0, 0 };
                short checksum = 0;
                foreach (short word in placeable)
                {
                    writer.Write(word);
                    checksum ^= word;
                }
                writer.Write(checksum);

                int size = 9, maxRecord = 0;
                foreach (short[] record in records)
                {
                    size += record.Length + 2;
                    maxRecord = Math.Max(maxRecord, record.Length + 2);
                }
                writer.Write((short)1);
                writer.Write((short)9);
                writer.Write((short)0x0300);
                writer.Write(size);
                writer.Write((short)0);
                writer.Write(maxRecord);
                writer.Write((short)0);

                foreach (short[] record in records)
                {
                    writer.Write(record.Length + 2);
                    foreach (short word in record)
                        writer.Write(word);
                }
            }
        }
    }
}
