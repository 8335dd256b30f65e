/*
 * Accumulates bytes arriving in pieces into one array: each AddBytes call replaces it with a new
 * array holding the old contents followed by the first count bytes of the new piece.
 */
namespace CommonClassLibrary
{
    public class SplitBytes
    {
        /// <summary>
        /// Stays null until the first AddBytes and again after Dispose.
        /// </summary>
        private byte[] receiveAllByte;

        public SplitBytes()
        {
            this.receiveAllByte = null;
        }

        public byte[] ReceiveAllByte
        {
            get
            {
                return this.receiveAllByte;
            }
        }

        public void Dispose()
        {
            this.receiveAllByte = null;
        }

        public void AddBytes(byte[] recByte, int count)
        {
            byte[] sumByteBuffer;

            if (this.receiveAllByte != null)
            {
                sumByteBuffer = new byte[receiveAllByte.Length + count];

                for (int i = 0; i < this.receiveAllByte.Length; i++)
                {
                    sumByteBuffer[i] = receiveAllByte[i];
                }

                // Appends after the old data; with 4 stored bytes and count 3, bytes go to indexes
                // 4 to 6.
                for (int i = 0; i < count; i++)
                {
                    sumByteBuffer[i + this.receiveAllByte.Length] = recByte[i];
                }
            }
            else
            {
                sumByteBuffer = new byte[count];

                for (int i = 0; i < count; i++)
                {
                    sumByteBuffer[i] = recByte[i];
                }
            }

            this.receiveAllByte = sumByteBuffer;
        }
    }
}
