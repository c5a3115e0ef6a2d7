using System;
using System.IO;
using System.Xml;
using System.Text;
using System.Net.Sockets;
using System.Diagnostics;
using System.Threading;
using System.Collections.Generic;

namespace Agilent.Analytical.GC7890.Driver
{
	/// <summary>
	/// This class represents a single communications channel between the <see
	/// cref="EmfEventChannel{OwningEmfEventType}">EmfEventChannel</see> and an instrument.
	/// </summary>
	public abstract class SubscriptionChannel : IDisposable
	{
		//=====================================================================
		#region Static fields
		/// <summary>
		/// The global debug tracer for all <see cref="SubscriptionChannel" /> objects
		/// </summary>
		public static TraceSource tracer = new TraceSource("GC7890SubscriptionChannel", SourceLevels.Off);

		/// <summary>
		/// Channel indexes start at 1 and wrap from Int32.MaxValue back to 1, so 0 and negative
		/// values are never handed out.
		/// </summary>
		private static int s_nNextChanIndex = 1;
		/// <summary>
		/// Indexes in this list are skipped when the next index is chosen.
		/// </summary>
		private static List<Int32> s_lstUsedChanIndexes = new List<Int32>(10);

		/// <summary>
		/// The largest number of bytes that we expect to encounter when reading a subscript message data
		/// </summary>
		public const Int32 CacheBufferSize = 32768;
		#endregion

		//=====================================================================
		#region Nested Types
		/// <summary>
		/// This describes which portion of the HTTP / SOAP exchange we are reading, and thus what kind of 
		/// processing needs to be done
		/// </summary>
		/// <remarks>
		/// <para>
		/// A single exchange between event subscription server and client can be described as being:
		///    HTTP request line -+-> HTTP header line -+-> blank line -+-> SOAP envelope 
		///                        \---- ... ---------- /
		/// </para>
		/// </remarks>		
		public enum ReadingState
		{
			/// <summary>
			/// No bytes have ever been received at all from the instrument, or all bytes from a complete
			/// message have been received. The <see cref="SubscriptionChannel" /> expects the
			/// very first bytes of a new message from the instrument to contain the HTTP header line
			/// </summary>
			AwaitingFirstBytes,

			/// <summary>
			/// The first byte of a new message exchange has been received; we expect subsequent bytes to contain
			/// HTTP header lines until a blank line is received
			/// </summary>
			AfterFirstHttpLine,

			/// <summary>
			/// We've received some of the HTTP request body (i.e. the SOAP envelope), and we will 
			/// keep processing subsequent bytes until we've got the entire message
			/// </summary>
			GatheringSoap
		} 
		#endregion

		//=====================================================================
		#region Static methods
		private static void IncrementChanIndex()
		{
			// Wrapping to 1 keeps the counter positive; incrementing past Int32.MaxValue would
			// give Int32.MinValue.
			if (s_nNextChanIndex == Int32.MaxValue)
				s_nNextChanIndex = 1;
			else
				s_nNextChanIndex += 1;
		}

		private static Int32 GetNextChanIndex()
		{
			// The index returned is the counter's current value. The search below only positions
			// the counter for the following call.
			Int32 nNextIndex = s_nNextChanIndex;
			IncrementChanIndex();

			// It is extremely unlikely we will ever hit the loop boundary condition here, but just in case...
			bool bChannelIndexHasBeenFound = false;
			// The loop ends when it comes back round to the index just taken, which means every
			// other index is in the used list.
			while (s_nNextChanIndex != nNextIndex)
			{
				if (s_lstUsedChanIndexes.Contains(s_nNextChanIndex) == false)
				{
					bChannelIndexHasBeenFound = true;
					break;
				}

				IncrementChanIndex();
			}

			if (bChannelIndexHasBeenFound == false)
				throw new InvalidOperationException("All channel numbers are used");
				
			return nNextIndex;
		}
		
		#endregion

		//=====================================================================
		#region Instance fields
		private TcpClient m_clientCommLink = null;
		private NetworkStream m_strmReceiverStream = null;
		private ReadingState m_stateReading;
		/// <summary>
		/// Incoming bytes accumulate here from offset 0 up to m_nNextCachePos. A whole SOAP body
		/// must fit, which is why a Content-Length larger than the buffer is rejected.
		/// </summary>
		private Byte[] m_arCachedBytes = new Byte[CacheBufferSize];
		/// <summary>
		/// Count of valid cached bytes and offset for the next read; it stays between 0 and the
		/// buffer length.
		/// </summary>
		private int m_nNextCachePos = 0;
		private bool m_bDisposed = false;
		private Int32 m_nChannelIndex;
		/// <summary>
		/// Header names and values are stored trimmed and upper-cased, so lookups must use
		/// upper-case keys such as "CONTENT-LENGTH".
		/// </summary>
		private Dictionary<string, string> m_dictHttpFields = new Dictionary<string, string>();
		private Int32 m_nExpectedSoapLength = 0;
		/// <summary>
		/// Starts at 1 for the creator. The channel disposes itself when ReleaseReference brings
		/// this to 0.
		/// </summary>
		private int m_nReferenceCount = 1;

		/// <summary>
		/// An object that is only used for 'lock' statements
		/// </summary>
		protected object m_objLock = new Object();

		private NewDataMessageHandler m_delNewMessage;
		private EventHandler<EventLogPacket> m_delNoteworthyEvent;

		#endregion

		//=====================================================================
		#region Instance properties

		/// <summary>
		/// The communications link between this channel and the instrument
		/// </summary>
		public TcpClient ClientCommLink
		{
			get
			{
				return m_clientCommLink;
			}
		}

		/// <summary>
		/// Raw bytes that this <see cref="SubscriptionChannel" /> will fill with incoming bytes
		/// when <see cref="HandleIncomingBytes" /> is called.
		/// </summary>
        public Byte[] CachedBytes
        {
            get
            {
                return m_arCachedBytes;
            }
            set
            {
                // Replacing the buffer changes both the read capacity and the Content-Length
                // limit. The new buffer must be able to hold the m_nNextCachePos bytes already
                // counted as valid.
                m_arCachedBytes = value;
            }
        }

        /// <summary>
        /// Reports how the <see cref="SubscriptionChannel" /> is reading messages from the instrument
        /// </summary>
        public ReadingState ProcessingState
        {
            get
            {
                return m_stateReading;
            }
        }

		/// <summary>
		/// A systems-unique identifier for each channel
		/// </summary>
		public Int32 ChannelIndex
		{
			get
			{
				return m_nChannelIndex;
			}
		}

		#endregion

		//=====================================================================
		#region Constructors
        /// <summary>
        /// The default constructor for <see cref="SubscriptionChannel" />
        /// </summary>
        public SubscriptionChannel()
            : this(null)
        {
        }

		/// <summary>
		/// Create an instance of <see cref="SubscriptionChannel" /> for gathering information from an 
		/// incoming GC service subscription stream
		/// </summary>
		/// <param name="dataMessageHandler">A function to call when an part of an event message has
		/// arrived from the instrument's incoming stream (either HTTP or SOAP). The stream itself will
		/// handle any response the requested operation requires.
		/// </param>
		public SubscriptionChannel(NewDataMessageHandler dataMessageHandler)
		{
			m_nChannelIndex = GetNextChanIndex();
			m_delNewMessage = dataMessageHandler;
		}
		#endregion

		//=====================================================================
		#region Instance methods
		private void DeleteCachedBytes(int nNbrToDelete)
		{
			// Deleting everything just resets the position; otherwise the remaining bytes are
			// shifted to the front. Example: with 100 cached bytes, deleting 30 moves bytes 30..99
			// to 0..69 and leaves the position at 70.
			if (nNbrToDelete == m_nNextCachePos)
				m_nNextCachePos = 0;
			else
			{
				Array.Copy(m_arCachedBytes, nNbrToDelete, m_arCachedBytes, 0, m_nNextCachePos - nNbrToDelete);
				m_nNextCachePos = m_nNextCachePos - nNbrToDelete;
			}
		}

		/// <summary>
		/// Handles one line of the request-line phase. It returns true when the cache is empty or
		/// no full line has arrived yet, which ends the loop in HandleIncomingBytes. It returns
		/// false when unprocessed bytes remain, so the loop calls again.
		/// </summary>
		private bool HandleFirstBytes()
		{
			using (ScopeTracer hfbTrace = new ScopeTracer(tracer, "SubscriptionChannel[{0}].HandleFirstBytes()", ChannelIndex))
			{
				if (m_stateReading != ReadingState.AwaitingFirstBytes)
				{
					throw new InvalidOperationException(String.Format(
						"SubscriptionChannel[{0}].HandleFirstBytes was called in state {1}; should be in state AwaitingFirstBytes",
						ChannelIndex, m_stateReading));
				}

				if (m_nNextCachePos == 0)
				{
					tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, 
						"SubscriptionChannel[{0}].HandleFirstBytes() exiting with no bytes to read.", ChannelIndex);
					return true;	// y/n needs more processing; no bytes to check therefore return true to empty cache
				}
				// Next cache byte is never 0 below this point

				string strCache = Encoding.ASCII.GetString(m_arCachedBytes, 0, m_nNextCachePos);
				// ASCII is enough to locate CRLF. Bytes above 127 become '?' but keep their
				// positions, so a character index equals a byte index.
				Int32 nPushCachePos = strCache.IndexOf("\r\n");
				if (nPushCachePos == -1)
				{
					// Not enough bytes to process the line yet. Wait for more bytes and check again.
					tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId,
						"SubscriptionChannel[{0}].HandleFirstBytes() exiting with incomplete line.", ChannelIndex);
					return true;
				}

				// Only the blank line is removed. The state stays AwaitingFirstBytes, so the next
				// call examines the following line.
				if (nPushCachePos == 0)
				{
					// It is perfectly normal for an HTTP stream to initiate 
					// with one or more blank lines. They are simply discarded as they are not content.
					DeleteCachedBytes(2);
				}
				else
				{
					string strFirstLine = strCache.Substring(0, nPushCachePos);
					// The line and its CRLF are removed before validation, so a rejected request
					// line is discarded and the state stays AwaitingFirstBytes.
					DeleteCachedBytes(nPushCachePos + 2);

					// Looking for the HTTP Request-Line:
					string[] anLineElements = strFirstLine.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);

					if (anLineElements.Length != 3)
					{
						tracer.TraceEvent(TraceEventType.Warning, Thread.CurrentThread.ManagedThreadId,
							"SubscriptionChannel[{0}].HandleFirstBytes: expected HTTP Request-Line; line has {1} parts instead of 3",
							ChannelIndex, anLineElements.Length);
						// Returning false while bytes remain lets the loop try the next line as a
						// new request line.
						return (m_nNextCachePos == 0);
					}

					if (anLineElements[0].Equals("POST", StringComparison.InvariantCulture) == false)
					{
						tracer.TraceEvent(TraceEventType.Warning, Thread.CurrentThread.ManagedThreadId,
							"SubscriptionChannel[{0}].HandleFirstBytes: Request-line first element was \"{1}\", not \"POST\"",
							ChannelIndex, anLineElements[0]);
						return (m_nNextCachePos == 0);
					}
					tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId,
						"SubscriptionChannel[{0}].HandleFirstBytes: Request-line second element was \"{1}\"",
						ChannelIndex, anLineElements[1]);

					// Only the exact, case-sensitive text "HTTP/1.1" is accepted as the version.
					if (anLineElements[2].Equals("HTTP/1.1", StringComparison.InvariantCulture) == false)
					{
						tracer.TraceEvent(TraceEventType.Warning, Thread.CurrentThread.ManagedThreadId,
							"SubscriptionChannel[{0}].HandleFirstBytes: Request-line third part (\"{1}\") does not match \"HTTP/1.1\"",
							ChannelIndex, anLineElements[2]);
						return (m_nNextCachePos == 0);
					}

					m_stateReading = ReadingState.AfterFirstHttpLine;
				}
			}

			return (m_nNextCachePos == 0);
		}

		/// <summary>
		/// Consumes one header line per call. A blank line ends the header, and the next state is
		/// chosen from Content-Length.
		/// </summary>
		private bool HandleHttpHeaderLine()
		{
			tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "SubscriptionChannel[{0}].HandleHttpHeaderLine() called (exit not traced).", m_nChannelIndex);
			if (m_stateReading != ReadingState.AfterFirstHttpLine)
			{
				tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "SubscriptionChannel[{0}].HandleHttpHeaderLine() called with reading state \"{1}\", not \"ReadingState.AfterFirstHttpLine\"", ChannelIndex, m_stateReading);
				throw new InvalidOperationException(String.Format(
					"SubscriptionChannel[{0}].HandleHttpHeaderLine() called with reading state \"{1}\", not \"ReadingState.AfterFirstHttpLine\"",
					ChannelIndex, m_stateReading));
			}

			if (m_nNextCachePos == 0)
				return true;
			// Next cache pos is guaranteed to be non-zero from here on.

			string strCache = Encoding.ASCII.GetString(m_arCachedBytes, 0, m_nNextCachePos);
			int nPushCachePos = strCache.IndexOf("\r\n");
			if (nPushCachePos == -1)
				return true; // Wait for more bytes and look again.

			if (nPushCachePos == 0)
			{
				tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId,
					"SubscriptionChannel[{0}].HandleHttpHeaderLine: Received blank line.", ChannelIndex);

				// blank HTTP line, so it's time to start reading soap!
				DeleteCachedBytes(2);

				if (m_dictHttpFields.ContainsKey("CONTENT-LENGTH") == false)
				{
					tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId,
						"SubscriptionChannel[{0}].HandleHttpHeaderLine: No Content-length specification found in HTTP header lines", ChannelIndex);
					// No content? This is a symptom that the stream's header lines are messed up, so this cached message should be discarded and keep reading the process stream
					m_stateReading = ReadingState.AwaitingFirstBytes;
					return (m_nNextCachePos == 0);
				}
				// On a failed parse TryParse leaves m_nExpectedSoapLength at 0, and reading
				// restarts at AwaitingFirstBytes.
				if (Int32.TryParse(m_dictHttpFields["CONTENT-LENGTH"], out m_nExpectedSoapLength) == false)
				{
					tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId,
						"SubscriptionChannel[{0}].HandleHttpHeaderLine: Could not convert Content-length from \"{1}\" to an integer", ChannelIndex, m_dictHttpFields["CONTENT-LENGTH"]);
					// Couldn't read content length? This is a symptom that the stream's message is messed up, so this cached message should be discarded and keep reading the process stream
					m_stateReading = ReadingState.AwaitingFirstBytes;
				}
				else if (m_nExpectedSoapLength < 0 || m_nExpectedSoapLength > m_arCachedBytes.Length)
				{
					tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId,
						"SubscriptionChannel[{0}].HandleHttpHeaderLine: Content-length {1} is outside the range 0 to {2}", ChannelIndex, m_nExpectedSoapLength, m_arCachedBytes.Length);
					// A content length that cannot fit in the cache can never be gathered, so this cached message is discarded and the process stream is read on
					m_nExpectedSoapLength = 0;
					m_stateReading = ReadingState.AwaitingFirstBytes;
				}
				else
				{
					// A Content-Length of 0 is accepted. HandleSoapLines then finds the cache
					// already long enough and handles an empty document.
					m_stateReading = ReadingState.GatheringSoap;
				}
				return (m_nNextCachePos == 0);
			}

			// At this point we have a cache line; process it and get the next line.
			string strHttpHeaderLine = strCache.Substring(0, nPushCachePos);
			DeleteCachedBytes(nPushCachePos + 2);

			// split and store key-value pair
			string[] anFieldComponents = strHttpHeaderLine.Split(":".ToCharArray(0, 1), 2, StringSplitOptions.None);
			// Splitting with a limit of 2 keeps later colons inside the value, so "Host: a:80"
			// yields "Host" and "a:80". Length is 1 only when the line has no colon at all.
			if (anFieldComponents.Length != 2)
			{
				tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, 
					"SubscriptionChannel[{0}].HandleHttpHeaderLine: Request header line \"{1}\" has {2} ':' characters (should have 1)",
					ChannelIndex, strHttpHeaderLine, anFieldComponents.Length - 1);
				return (m_nNextCachePos == 0);
			}
			// A repeated header name overwrites the earlier value. Entries stay in the dictionary
			// across messages until InitializeForReading clears them.
			m_dictHttpFields[anFieldComponents[0].Trim().ToUpper()] = anFieldComponents[1].Trim().ToUpper();

			return (m_nNextCachePos == 0);
		}

		/// <summary>
		/// Waits until m_nExpectedSoapLength bytes are cached, then removes exactly that many. Any
		/// bytes beyond them belong to the next message and stay cached.
		/// </summary>
		private bool HandleSoapLines()
		{
			using (ScopeTracer hslTrace = new ScopeTracer(tracer, "SubscriptionChannel[{0}].HandleSoapLines()", ChannelIndex))
			{
				if (m_stateReading != ReadingState.GatheringSoap)
				{
					tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "SubscriptionChannel[{0}].HandleSoapLines() called with reading state \"{1}\", not \"ReadingState.GatheringSoap\"", ChannelIndex, m_stateReading);
					throw new InvalidOperationException(String.Format(
						"SubscriptionChannel[{0}].HandleSoapLines() called with reading state \"{1}\", not \"ReadingState.GatheringSoap\"",
						ChannelIndex, m_stateReading));
				}

				if (m_nNextCachePos < m_nExpectedSoapLength)
					return true;	// incomplete SOAP document on stream, so keep reading the soap

				// The copy is taken before deleting, because DeleteCachedBytes shifts the
				// remaining bytes over the start of the buffer.
				byte[] arSoap = new byte[m_nExpectedSoapLength];
				Array.Copy(m_arCachedBytes, arSoap, m_nExpectedSoapLength);
				DeleteCachedBytes(m_nExpectedSoapLength);

				tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "SubscriptionChannel[{0}].HandleSoapLines() has SOAP message with {1} bytes", ChannelIndex, m_nExpectedSoapLength);
				// FYI, the following line is great for debugging -- it allows you to see what's in the SOAP 
				// envelope.
				Encoding.UTF8.GetString(arSoap);

				// Whitespace is ignored so that the Read after soap:Body lands on the first
				// element rather than a whitespace node.
				XmlReaderSettings xmlSettings = new XmlReaderSettings();
				xmlSettings.CheckCharacters				= false;
				xmlSettings.CloseInput					= false;
				xmlSettings.ConformanceLevel			= ConformanceLevel.Document;
				xmlSettings.IgnoreComments				= false;
				xmlSettings.IgnoreWhitespace			= true;
				xmlSettings.IgnoreProcessingInstructions = false;

				try
				{
					using (MemoryStream strm = new MemoryStream(arSoap, false))
					using (XmlReader soapReader = XmlReader.Create(strm, xmlSettings))
					{
						tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "SubscriptionChannel[{0}].HandleSoapLines: XmlReader has been created", ChannelIndex);
						// find the start of the payload
						if (soapReader.ReadToFollowing("soap:Body") == false)
						{
							m_stateReading = ReadingState.AwaitingFirstBytes;
							return (m_nNextCachePos == 0);
						}

						if (soapReader.Read() == false)
						{
							m_stateReading = ReadingState.AwaitingFirstBytes;
							return (m_nNextCachePos == 0);
						}

						// The reader is now on the first node inside soap:Body. Its name is passed as
						// the message type and its outer XML as the content.
						string strMessageType = soapReader.Name;
						string strMessage = soapReader.ReadOuterXml();

						using (MemoryStream strmMessage = new MemoryStream(Encoding.UTF8.GetBytes(strMessage)))
						{
							HandleSoapContent(strMessageType, strmMessage);
						}
					}
				}
				catch (XmlException ex)
				{
					tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "SubscriptionChannel[{0}].HandleSoapLines: SOAP document could not be read: {1}", ChannelIndex, ex.Message);
					m_stateReading = ReadingState.AwaitingFirstBytes;
					return (m_nNextCachePos == 0);
				}

				tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "SubscriptionChannel[{0}].HandleSoapLines: Setting ProcessingState to AwaitingFirstBytes", ChannelIndex);
				// Reached after HandleSoapContent returns, so the next cached bytes are read as a
				// new request line.
				m_stateReading = ReadingState.AwaitingFirstBytes;
			}

			return (m_nNextCachePos == 0);
		}

		/// <summary>
		/// This method must be called when the <see cref="SubscriptionChannel" /> needs to consume
		/// bytes from the shared incoming instrument communications stream.
		/// </summary>
		/// <remarks>
		/// Call this method when <see cref="SubscriptionChannel.ClientCommLink" /> stream has
		/// data available for this <see cref="SubscriptionChannel" />.
		/// </remarks>
		/// <returns><c>false</c> if the stream could not be read or reached its end; otherwise <c>true</c></returns>
		public bool HandleIncomingBytes()
		{
			using (ScopeTracer hibScope = new ScopeTracer(tracer, "SubscriptionChannel[{0}].HandleIncomingBytes()", m_nChannelIndex))
			{
				if (m_strmReceiverStream == null)
					throw new InvalidOperationException("Cannot get incoming bytes when there is no stream available");
				
				int nMsgBytes;
				try
				{
					// The read is limited to the free space after m_nNextCachePos, so earlier
					// partial data is never overwritten.
					nMsgBytes = m_strmReceiverStream.Read(m_arCachedBytes, m_nNextCachePos, m_arCachedBytes.Length - m_nNextCachePos);
				}
				catch (System.IO.IOException ex)
				{
					NoteworthyEventHelper(this, new EventLogPacket(tracer, EventLogEntryType.Error,
						"SubscriptionChannel[{0}] got IOException: {1}", ChannelIndex, ex.Message));

					return false;
				}

				// A zero-byte read from a NetworkStream means the remote side closed the
				// connection.
				if (nMsgBytes == 0)
				{
					NoteworthyEventHelper(this, new EventLogPacket(tracer, EventLogEntryType.Error, "SubscriptionChannel[{0}] reached EOF (read 0 bytes when readable", ChannelIndex));
					return false;
				}

				if (m_delNewMessage != null)
				{
					// m_arCachedBytes gets reformatted on the parent thread -- must send a COPY of the state
					// of the data on this thread to the calling thread.
					Byte[] packet = new Byte[nMsgBytes];
					// Copies only the bytes from this read, taken from where they were written,
					// before the position is advanced past them.
					Array.Copy(m_arCachedBytes, m_nNextCachePos, packet, 0, nMsgBytes);
					m_delNewMessage(m_nChannelIndex, packet);
				}

				m_nNextCachePos += nMsgBytes;

				// Process any cached bytes that may now be complete
				bool bHandledCompleteMessage = false;
				// Handlers are called until one reports that the cache is empty or more bytes are
				// needed. Each call consumes at most one line or one SOAP body.
				while (bHandledCompleteMessage == false)
				{
					switch (m_stateReading)
					{
						case ReadingState.AwaitingFirstBytes:
							bHandledCompleteMessage = this.HandleFirstBytes();
							break;

						case ReadingState.AfterFirstHttpLine:
							bHandledCompleteMessage = this.HandleHttpHeaderLine();
							break;

						case ReadingState.GatheringSoap:
							bHandledCompleteMessage = this.HandleSoapLines();
							break;

						default:
							DataHandler.tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "SubscriptionChannel[{0}].HandleIncomingBytes ERROR: default state handler reached; state == {0}", m_stateReading);
							// can't do anything here but set the state to reading the HTTP header AND continue
							bHandledCompleteMessage = true;
							m_stateReading = ReadingState.AwaitingFirstBytes;
							break;
					}
				}
			}

			return true;
		}

		/// <summary>
		/// This method will always be called when a new SOAP event has arrived from the instrument.
		/// </summary>
		/// <param name="strContentType">
		/// The content type of the second element from the SOAP message. The value is the equivalent of
		/// <see cref="Type.Name" />.
		/// </param>
		/// <param name="strmSoap">
		/// The contents of the soap document, normal <see cref="Stream" /> wrapping the contents of the
		/// SOAP envelope.
		/// </param>
		protected abstract void HandleSoapContent(string strContentType, MemoryStream strmSoap);

		/// <summary>
		/// This method must be called to clean up the resources allocated by this object.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			using (ScopeTracer sspTrace = new ScopeTracer(tracer, "SubscriptionChannel.Dispose({0}) for channel[{1}]", disposing, ChannelIndex))
			{
				// if we were called already, don't do anything
				if (m_bDisposed)
				{
					tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "Channel[{0}] is already disposed.", m_bDisposed);
					return;
				}

				// Get rid of managed resources here
				if (disposing)
				{
					if (m_clientCommLink != null)
					{
						// experimental link termination code
						if (m_clientCommLink.Client != null)
						{
							// The socket is closed and detached before the TcpClient itself is
							// closed.
							m_clientCommLink.Client.Close();
							m_clientCommLink.Client = null;
						}
						m_clientCommLink.Close();

						m_clientCommLink = null;
					}
					// m_bDisposed is set only in the disposing branch.
					m_bDisposed = true;
				}
			}
		}

		/// <summary>
		/// This method must be called when a new subscription session is being initiated.
		/// </summary>
		protected virtual void InitializeForReading()
		{
			// any left-over HTTP data is discarded when a new session starts
			m_nNextCachePos = 0;
			// Clearing the header fields stops a Content-Length left over from an earlier
			// connection being applied to the new one.
			m_dictHttpFields.Clear();
			m_stateReading = ReadingState.AwaitingFirstBytes;
			m_nExpectedSoapLength = 0;
		}

		/// <summary>
		/// This method must be invoked remote <see cref="m_delNoteworthyEvent" />.
		/// </summary>
		/// <param name="sender">
		/// Usually <c>this</c> for whatever object is initiating the message.
		/// </param>
		/// <param name="e">The event being transmitted by the remote object.</param>
		protected void NoteworthyEventHelper(object sender, EventLogPacket e)
		{
			// in the case where this is being checked here, we may have
			// gotten a some bytes from the instrument, but we haven't
			// figured out what the SOAP message event type is yet
			EventHandler<EventLogPacket> delNoteworthyEvent = m_delNoteworthyEvent;
			// The delegate is copied to a local first, so a concurrent SetEventLogWriter(null)
			// cannot clear it between the check and the call.
			if (delNoteworthyEvent == null)
				tracer.TraceEvent(TraceEventType.Warning, Thread.CurrentThread.ManagedThreadId, "No subscribers to m_delNoteworthyEvent!");
			else
				delNoteworthyEvent(this, e);
		}

		#endregion

		//=====================================================================
		#region IDisposable implementation
		/// <summary>
		/// Returns count of how many references are currently counted against this channel.
		/// </summary>
		public int AddReference()
		{
			// Interlocked keeps the count correct when references are added and released on
			// different threads.
			int nNewRefCount = Interlocked.Increment(ref m_nReferenceCount);
			return nNewRefCount;
		}

		/// <summary>
		/// Releases client's reference on this object; <see cref="m_nReferenceCount" /> will 
		/// count down to 0 when all clients have released.
		/// </summary>
		public int ReleaseReference()
		{
			int nNewRefCount = Interlocked.Decrement(ref m_nReferenceCount);
			// Only the release that reaches exactly 0 disposes; further releases go negative
			// without disposing again.
			if (nNewRefCount == 0)
				Dispose();

			return nNewRefCount;
		}

		/// <summary>
		/// This method allows the user to assign the <see cref="ClientCommLink" /> property later in
		/// the object's life.
		/// </summary>
		/// <param name="commLink">
		/// <c>null</c> to un-assign the TCP socket connection between the object and the instrument.
		/// Otherwise, this sets the object's communications link to the instrument.
		/// </param>
		public void SetClientCommLink(TcpClient commLink)
		{
			using (ScopeTracer sccScope = new ScopeTracer(tracer, "SubscriptionChannel[{0}].SetClientCommLink(TcpClient)", ChannelIndex))
			{
				// double-assigning is OK
				if (Object.Equals(commLink, m_clientCommLink))
					return;

				// Once a client is set, this method cannot replace it or clear it with null.
				// Passing the same client again returns early without resetting the reading state.
				if (m_clientCommLink != null)
				{
					tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, "SetClientCommLink(TcpClient) called, but a client is already assigned.");
					throw new InvalidOperationException("Cannot assign client when client is already assigned.");
				}

				m_clientCommLink = commLink;
				if (commLink == null)
					m_strmReceiverStream = null;
				else
					m_strmReceiverStream = m_clientCommLink.GetStream();

				// new client comm link requires the connection to start over
				InitializeForReading();
			}
		}

		/// <summary>
		/// Risk-free way to assign a delegate for logging events
		/// </summary>
		public void SetEventLogWriter(EventHandler<EventLogPacket> delLogger)
		{
			if (delLogger == null)
				m_delNoteworthyEvent = null;
			else
				m_delNoteworthyEvent = new EventHandler<EventLogPacket>(delLogger);
		}

		/// <summary>
		/// This method should be called when the <see cref="SubscriptionChannel" /> is no longer needed
		/// to free up resources.
		/// </summary>
		public void Dispose()
		{
			// Call Dispose with true.
			Dispose(true);
			// Take self off finalization queue to prevent finalization code 
			// from executing a second time.
			GC.SuppressFinalize(this);
		}

		#endregion
	}
}
