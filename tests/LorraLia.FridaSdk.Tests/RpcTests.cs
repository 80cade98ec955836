/*
 * Tests the hex-dump layout of RpcUtils.ToHexDump, including its null, empty and zero-width cases,
 * and the message of FridaNamedPipeRpcException.
 */
using System.Text;
using LorraLia.FridaSdk.Internal.Rpc;
using Xunit;

namespace LorraLia.FridaSdk.Tests;

public class RpcTests
{
    [Fact]
    public void HexDumpLaysOutFullAndShortLines()
    {
        var bytes = Encoding.ASCII.GetBytes("ABCDEFGH").Concat(new byte[] { 0x00, 0x7F, 0x20, 0x7E }).Concat(Encoding.ASCII.GetBytes("abcd"))
            .Concat(new byte[] { 0xFF, (byte)'z' }).ToArray();

        // Each hex column is 51 characters wide (16 bytes × 2, 15 separators, one extra space
        // after the eighth byte, then 3 spaces), so "FF 7A" plus 46 spaces also fills 51. Bytes
        // 0x00, 0x7F and 0xFF print as "·", while 0x20 stays a space.
        var expected =
            "00000000   41 42 43 44 45 46 47 48  00 7F 20 7E 61 62 63 64   ABCDEFGH·· ~abcd" + Environment.NewLine +
            "00000010   FF 7A" + new string(' ', 46) + "·z" + new string(' ', 14) + Environment.NewLine;
        Assert.Equal(expected, RpcUtils.ToHexDump(bytes));
    }

    [Fact]
    public void HexDumpEdgeCases()
    {
        var bytes = Encoding.ASCII.GetBytes("0123456789abcdefXY");

        // A width of 0 dumps the same as the 16-byte default.
        Assert.Equal(RpcUtils.ToHexDump(bytes, 16), RpcUtils.ToHexDump(bytes, 0));
        Assert.Equal("<null>", RpcUtils.ToHexDump((byte[])null));
        Assert.Equal(string.Empty, RpcUtils.ToHexDump(Array.Empty<byte>()));
    }

    [Fact]
    public void NamedPipeRpcExceptionDescribesTheFailedCall()
    {
        var error = new FridaNamedPipeRpcException(5, "boom", "Error", "at g()", "agent.js", 3, 14);

        // Neither the error type, the stack trace nor the last argument, 14, appears in the
        // message.
        Assert.Equal("FridaRPC error has occurred, CorrelationId: 5 - boom @ agent.js:3", error.Message);
    }
}
