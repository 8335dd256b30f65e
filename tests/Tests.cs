/*
 * Checks that SerializationFormatter output reads back through BinaryFormatter and that an
 * unserializable object makes it throw. Also checks that SplitBytes appends only the first count
 * bytes of each call, is empty after a zero count, and returns null after Dispose.
 */
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using CommonClassLibrary;
using Xunit;

public class Tests
{
    [Fact]
    public void SerializedBytesReadBackEqual()
    {
        byte[] bytes = SerializationFormatter.GetSerializationBytes(new[] { "a", "bc" });

        object back = new BinaryFormatter().Deserialize(new MemoryStream(bytes));

        Assert.Equal(new[] { "a", "bc" }, back);
    }

    [Fact]
    public void NonSerializableThrows()
    {
        // Tests has no Serializable attribute, so serializing it fails.
        Assert.Throws<SerializationException>(() => SerializationFormatter.GetSerializationBytes(new Tests()));
    }

    [Fact]
    public void AddBytesGathersPrefixesInOrder()
    {
        SplitBytes split = new SplitBytes();
        // A count of 2 keeps 1 and 2 and drops the trailing 9, and the next call adds only 3.
        split.AddBytes(new byte[] { 1, 2, 9 }, 2);
        split.AddBytes(new byte[] { 3, 9 }, 1);

        Assert.Equal(new byte[] { 1, 2, 3 }, split.ReceiveAllByte);
    }

    [Fact]
    public void FirstCountZeroIsEmptyAndDisposeNulls()
    {
        SplitBytes split = new SplitBytes();
        split.AddBytes(new byte[] { 1 }, 0);
        Assert.Empty(split.ReceiveAllByte);

        split.Dispose();
        Assert.Null(split.ReceiveAllByte);
    }
}
