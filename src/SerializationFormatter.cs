/*
 * Converts an object graph to a byte array by serializing it with BinaryFormatter into an
 * in-memory stream.
 */
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace CommonClassLibrary
{
    public class SerializationFormatter
    {
        private SerializationFormatter()
        { }

        public static byte[] GetSerializationBytes(object obj)
        {
            BinaryFormatter binaryFormat = new BinaryFormatter();

            MemoryStream memory = new MemoryStream();

            binaryFormat.Serialize(memory, obj);

            // ToArray copies the written bytes, so the result outlives the stream.
            byte[] serializedBytes = memory.ToArray();

            memory.Close();

            return serializedBytes;
        }
    }
}
