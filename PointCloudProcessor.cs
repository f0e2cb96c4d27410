/*
 * Decodes point-cloud data from a BinaryReader: variable-length integers and point records of
 * position and 5-6-5 colour, collected into an F# list and written out as comma-separated lines.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;
using Microsoft.FSharp.Collections;

public static partial class PhotosynthProcessor
{
    public partial class PointCloudProcessor
    {
        /// <summary>
        /// Takes 7 bits per byte, high group first, until a byte with the top bit set: bytes 0x01,
        /// 0x85 give (1 &lt;&lt; 7) | 5 = 133.
        /// </summary>
        internal int readCompressedInt(int i, BinaryReader br)
        {
            var b = br.ReadByte();
            var value = (i << 7) | (b & 127);
            if ((b & 128) == 0)
            {
                return this.readCompressedInt(value, br);
            }
            return value;
        }
        internal FSharpList<Tuple<float, float, float, ushort, ushort, ushort>> readPoints(FSharpList<Tuple<float, float, float, ushort, ushort, ushort>> pts, int numPoints, BinaryReader br)
        {
            var read = FSharpList<Tuple<float, float, float, ushort, ushort, ushort>>.Empty;
            for (int k = 0; k < numPoints; k++)
            {
                float x = readBigEndianFloat(br);
                float y = readBigEndianFloat(br);
                float z = readBigEndianFloat(br);
                ushort colour = readBigEndianShort(br);
                // Each channel scales to 0-255, e.g. green 32 gives 32 * 255 / 63 = 129.
                ushort r = (ushort)(((colour >> 11) & 31) * 255 / 31);
                ushort g = (ushort)(((colour >> 5) & 63) * 255 / 63);
                ushort b = (ushort)((colour & 31) * 255 / 31);
                read = FSharpList<Tuple<float, float, float, ushort, ushort, ushort>>.Cons(new Tuple<float, float, float, ushort, ushort, ushort>(x, y, z, r, g, b), read);
            }
            // Cons prepends, so the records are reversed into read order before being appended
            // after pts.
            return ListModule.Append(pts, ListModule.Reverse(read));
        }
        internal string pointsToString(StringBuilder sb, FSharpList<Tuple<float, float, float, ushort, ushort, ushort>> pts)
        {
            foreach (var p in pts)
            {
                // Invariant culture keeps '.' as the decimal point, so commas only separate
                // fields.
                sb.AppendFormat(CultureInfo.InvariantCulture, "{0},{1},{2},{3},{4},{5}", p.Item1, p.Item2, p.Item3, p.Item4, p.Item5, p.Item6).AppendLine();
            }
            return sb.ToString();
        }
    }
}
