using System;
using System.IO;

namespace Agilent.Analytical.GC7890.Driver
{
    /// <summary>
    /// Used to help generically convert raw bytes to numbers.
    /// </summary>
    /// <typeparam name="TNumber">The numeric type, such as float or int.</typeparam>
    public class ConvertRawArgs<TNumber>
    {
		#region NumberReader delegate

        /// <summary>
        /// Defines the signature of a delegate function that will be provided by the caller to read the specific type of numbers.
        /// </summary>
        public delegate TNumber NumberReader();

		#endregion

		#region Data members

        /// <summary>
        /// The array is held by reference and not copied, so changes the caller makes after
        /// construction are seen by the converter.
        /// </summary>
        private byte[] m_arBytes;
        private int m_nStartIndex;
        /// <summary>
        /// This counts bytes, not numbers; for example, 400 bytes of 4-byte floats give 100 values.
        /// </summary>
        private int m_nBufferSize;
        /// <summary>
        /// The reader takes no arguments, so it must read from a reader over ConverterStream that
        /// the caller sets up, one number per call.
        /// </summary>
        private NumberReader m_delNumberReader;
        /// <summary>
        /// The stream is supplied by the caller and this class never disposes of it, so the caller
        /// owns its lifetime.
        /// </summary>
        private MemoryStream m_strmConverter;

		#endregion

		#region Properties

        /// <summary>
        /// Gets the bytes to be converted.
        /// </summary>
        public byte[] InputBytes { get { return this.m_arBytes; } }

        /// <summary>
        /// Gets the start index in the input bytes where the conversion should begin.
        /// </summary>
        public int StartIndex { get { return this.m_nStartIndex; } }

        /// <summary>
        /// Gets the tell how many bytes in the input byte array that should be converted (decoded).
        /// </summary>
        public int BufferSize { get { return this.m_nBufferSize; } }

        /// <summary>
        /// The specific number reader method to use.
        /// </summary>
        public NumberReader ReadNumber { get { return this.m_delNumberReader; } }

        /// <summary>
        /// Gets the temporary stream to use during the conversion process.
        /// </summary>
        public MemoryStream ConverterStream { get { return this.m_strmConverter; } }

		#endregion

		#region ctor

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        /// <param name="arInputBytes">With the exception of CharDataPoints, the contents of this array should contain binary data (not text), and should be in the current machine's native format.</param>
        /// <param name="nStartIndex">The 0-based index to use when reading the next data point from arInputBytes.</param>
        /// <param name="nBufferSize">Total number of bytes (not data points) in arInputBytes that should be processed.</param>
        /// <param name="strmConverter">The MemoryStream that will be wrapped by a binary reader in the converter method.</param>
        /// <param name="rdrFunc">Delegate function that will be used to read specific types of data pointsfrom arInputBytes.</param>
        public ConvertRawArgs(byte[] arInputBytes, int nStartIndex, int nBufferSize, MemoryStream strmConverter, NumberReader rdrFunc)
        {
            // No argument is checked here; nulls, a negative start index, or a size past the end
            // of the array are stored as given.
            this.m_arBytes = arInputBytes;
            this.m_nStartIndex = nStartIndex;
            this.m_nBufferSize = nBufferSize;
            this.m_strmConverter = strmConverter;
            this.m_delNumberReader = rdrFunc;
        }

        #endregion
    }
}
