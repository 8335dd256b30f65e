/*
 * Serializes the command-line arguments, feeds them to a SplitBytes in pieces of at most 16 bytes,
 * then deserializes the gathered buffer and prints both lengths and the words.
 */
#:project ../src/CommonClassLibrary.csproj
#:property EnableUnsafeBinaryFormatterSerialization=true
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using CommonClassLibrary;

byte[] sent = SerializationFormatter.GetSerializationBytes(args);
SplitBytes receiver = new SplitBytes();

for (int i = 0; i < sent.Length; i += 16)
{
    // The end is clamped to the array length, so a 40-byte payload splits into pieces of 16, 16
    // and 8 bytes.
    byte[] chunk = sent[i..Math.Min(i + 16, sent.Length)];
    receiver.AddBytes(chunk, chunk.Length);
}

string[] words = (string[])new BinaryFormatter().Deserialize(new MemoryStream(receiver.ReceiveAllByte));
Console.WriteLine($"sent {sent.Length} bytes, gathered {receiver.ReceiveAllByte.Length}");
Console.WriteLine(string.Join(" ", words));
