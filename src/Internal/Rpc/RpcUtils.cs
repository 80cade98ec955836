/*
 * Renders bytes as a hex dump. Each line holds an eight-digit hex offset, the bytes as hex pairs
 * with an extra gap after every eighth, and a printable-ASCII column. One char buffer is reused
 * and overwritten for every line before being appended, so a short final line must blank its
 * unused cells. The array overload maps null to a marker and otherwise defers to the span version.
 */
using System.Text;

namespace LorraLia.FridaSdk.Internal.Rpc;

internal static class RpcUtils
{
    public static string ToHexDump(ReadOnlySpan<byte> bytes, int bytesPerLine = 16)
    {
        if (bytesPerLine <= 0)
        {
            bytesPerLine = 16;
        }

        var bytesLength = bytes.Length;
        if (bytesLength == 0)
        {
            return string.Empty;
        }

        // Eight offset digits, then three cells that stay blank from the template.
        const int addrLength = 11;

        // For 16 bytes per line: 16*3 + 15/8 + 2 = 48 + 1 + 2 = 51 columns.
        var hexColLength = bytesPerLine * 3 + (bytesPerLine - 1) / 8 + 2;

        var lineLength = addrLength + hexColLength + bytesPerLine + Environment.NewLine.Length;
        var lineTemplate = (new string(' ', lineLength - Environment.NewLine.Length) + Environment.NewLine).ToCharArray();

        var result = new StringBuilder((bytesLength + bytesPerLine - 1) / bytesPerLine * lineLength);

        for (var i = 0; i < bytesLength; i += bytesPerLine)
        {
            var addr = (uint)i;
            lineTemplate[0] = "0123456789ABCDEF"[(int)(addr >> 28) & 0xF];
            lineTemplate[1] = "0123456789ABCDEF"[(int)(addr >> 24) & 0xF];
            lineTemplate[2] = "0123456789ABCDEF"[(int)(addr >> 20) & 0xF];
            lineTemplate[3] = "0123456789ABCDEF"[(int)(addr >> 16) & 0xF];
            lineTemplate[4] = "0123456789ABCDEF"[(int)(addr >> 12) & 0xF];
            lineTemplate[5] = "0123456789ABCDEF"[(int)(addr >> 8) & 0xF];
            lineTemplate[6] = "0123456789ABCDEF"[(int)(addr >> 4) & 0xF];
            lineTemplate[7] = "0123456789ABCDEF"[(int)addr & 0xF];

            var hexColOffset = addrLength;
            var asciiColOffset = addrLength + hexColLength;

            for (var j = 0; j < bytesPerLine; j++)
            {
                // Adds one extra space before bytes 8, 16 and so on, matching the group-gap term
                // in hexColLength.
                if (j > 0 && (j & 7) == 0)
                {
                    hexColOffset += 1;
                }

                // Past the end of the input, blank the cells so bytes left from the previous line
                // do not reappear.
                if (i + j >= bytesLength)
                {
                    lineTemplate[hexColOffset] = ' ';
                    lineTemplate[hexColOffset + 1] = ' ';
                    lineTemplate[asciiColOffset] = ' ';
                }
                else
                {
                    var @byte = bytes[i + j];
                    lineTemplate[hexColOffset] = "0123456789ABCDEF"[(@byte >> 4) & 0xF];
                    lineTemplate[hexColOffset + 1] = "0123456789ABCDEF"[@byte & 0xF];
                    // Bytes outside 32 to 126 appear as a middle dot.
                    lineTemplate[asciiColOffset] = @byte is >= 32 and <= 126 ? (char)@byte : (char)183;
                }

                hexColOffset += 3;
                asciiColOffset += 1;
            }

            result.Append(lineTemplate);
        }

        return result.ToString();
    }

    public static string ToHexDump(byte[]? bytes, int bytesPerLine = 16)
    {
        return bytes == null ? "<null>" : ToHexDump(bytes.AsSpan(), bytesPerLine);
    }
}
