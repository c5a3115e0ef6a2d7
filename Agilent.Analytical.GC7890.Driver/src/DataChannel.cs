using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using Agilent.Analytical.WS7890.Client;
using Agilent.Analytical.GC7890;

namespace Agilent.Analytical.GC7890.Driver
{
    /// <summary>
    /// A DataChannel holds information about a Subscription to data, and gets
    /// and buffers the incoming readings.  The driver can use a DataChannel
    /// object to obtain buffered data.
    /// </summary>
    public class DataChannel : SubscriptionChannel
    {
        /// <summary>Should the driver announce 0 as the time of the start
        /// of the run the next time it gets data?
        /// </summary>
        bool m_bAnnounceStart;

        /// <summary>
        /// If true, the driver has collected some data.
        /// </summary>
        bool m_bHaveCollectedData;

        /// <summary>
        /// If true, this DataChannel has reported on a buffer overflow since
        /// it last had a successful data retrieval without overflow.
        /// </summary>
        bool m_bHaveAnnouncedOverflow;

        /// <summary>
        /// If true, the GetDataSince method has been called at least once since
        /// this DataChannel was created.
        /// </summary>
        bool m_bHaveRequestedData;

        /// <summary>If true, GetBufferedData needs to tell the user about
        /// readings taken before the run actually started (possibly through
        /// autozero at the start of the run).  This flag is set by
        /// SetRunStartTime.
        /// </summary>
        bool m_bRunStartTimeChangePending;

        /// <summary>The buffer in which received data is stored until
        /// someone retrieves it.
        /// </summary>
        CircularBuffer<DataPoint> m_bufDataBuffer = new CircularBuffer<DataPoint>(BufferDepth);

        /// <summary>Information about the signal my subscription is for.
        /// </summary>
        DataNotification m_dataProperties;

        /// <summary>The delegate to call when a new data point arrives.
        /// </summary>
        NewDataArrivalHandler m_delNewData;

        /// <summary>
        /// The ContextualMethod associated with this signal source.  If null,
        /// the anonymous method has never been assigned to this signal source.
        /// </summary>
        GCContextualMethod m_methAssoc;

        /// <summary>
        /// The current time as maintained by the channel.  This member is used
        /// when the channel actually receives data readings to generate the 
        /// expected time stamps associated with the data.
        /// </summary>
        long m_nCurrentTime;

        /// <summary>The time at which the data buffer is next to begin a run.
        /// The driver sets this value when someone calls SetRunStartTime.
        /// If the new value is greater than m_nRunStartTime, then m_bAnnounceStart
        /// must be false.  In this particular case, the signal source does not
        /// start the run and it does not reset the instrument's timer.  The non-
        /// informational effect of this variable is to let the driver know when
        /// it ought to stop sending data points associated with the old value
        /// of m_nRunStartTime and start sending data points associated with
        /// the new time and beyond.
        /// </summary>
        long m_nNextRunStartTime;

        /// <summary>This value marks the difference between zero and the time
        /// at which the run started (data arrival times will be relative to
        /// the value of this member).  In particular, 0 refers to the start
        /// of the collection of the first reading.  It's OK for multiple
        /// channels to have the same value for this member.
        /// </summary>
        long m_nRunStartTime;

        /// <summary>Holds the difference between m_nRunStartTime and the first
        /// time collected in the run.  It is generally positive, owing to the
        /// time it takes to call AddRawData, acquire the GCManager
        /// RawDataCollector test-and-set semaphore, signal the RawDataCollector
        /// thread, discern that the driver has data, acquire the this.objLock
        /// object, enter the driver's lock, record the channel's "in Methodrun"
        /// state and the AnnounceStart flag, match the data arrival to this
        /// channel, and then drive AddRawData to store the raw data in the
        /// channel's buffer.
        /// </summary>
        long m_nRunStartTimeOffset;

        /// <summary>Keeps track of how many points have been sent on to the
        /// data system object.
        /// </summary>
        int m_nSentPoints;

        /// <summary>Information about the signal source from which I hope
        /// to receive data.  I should receive data from any signal source
        /// matching the someof these fields that has a non-zero value.
        /// </summary>
        SignalSourceInfo m_sigsrcSpecified;

        /// <summary>What kind of subscription is this (unknown, just
        /// monitoring forever, or active?
        /// </summary>
        SubscriptionType m_subtType;

        /// <summary>
        /// An enumeration indicating whether a Subscription has been assigned
        /// to control an instrument run or not.
        /// </summary>
        public enum SubscriptionType
        {
            /// <summary>
            /// Becomes 0 on Driver.Close so that the Driver can spot reuse of
            /// a DataChannel index.
            /// </summary>
            Unknown = 0,

            /// <summary>
            /// A DataChannel with type Monitor listens for data all the time.
            /// </summary>
            Monitor,

            /// <summary>
            /// A DataChannel with type Chrom accepts data only during a ChemStation
            /// run.
            /// </summary>
            Chrom
        }

        /// <summary>Handles data notification messages
        /// </summary>
        /// <param name="notification">Contains data arriving from the module</param>
        void HandleDataNotification (DataNotification notification)
        {
            using (ScopeTracer t = new ScopeTracer(tracer,
                "DataChannel[{0}].HandleDataNotification()", ChannelIndex))
            {
                if (notification == null)
                {
                    tracer.TraceEvent(TraceEventType.Verbose,
                        System.Threading.Thread.CurrentThread.ManagedThreadId,
                        "DataChannel[{0}].HandleDataNotification() called with null notification",
                        ChannelIndex);
                    throw new System.ArgumentNullException("notification");
                }

                // Each property is captured from the first notification that carries it. Later
                // notifications never overwrite it, so a change part-way through the stream is
                // ignored.
                if ((notification.DataStartTime != null) && (m_dataProperties.DataStartTime == null))
                {
                    m_dataProperties.DataStartTime = new RunningTime();
                    m_dataProperties.DataStartTime.Seconds = notification.DataStartTime.Seconds;
                    m_dataProperties.DataStartTime.MicroSeconds = notification.DataStartTime.MicroSeconds;
                    // The channel clock is seeded only once, from the first data start time. After
                    // that it advances only by sample increments.
                    m_nCurrentTime = notification.DataStartTime.TotalMicroseconds;
                    tracer.TraceEvent(TraceEventType.Information,
                        System.Threading.Thread.CurrentThread.ManagedThreadId,
                        "DataChannel[{0}] data start time: {1:F6}", 
                        ChannelIndex, notification.DataStartTime.TotalSeconds);
                }

                // The data type has to arrive in this notification or an earlier one. Otherwise
                // the switch below sees Unknown and throws.
                if (notification.DataTypeSpecified && !m_dataProperties.DataTypeSpecified)
                {
                    m_dataProperties.DataTypeSpecified = true;
                    m_dataProperties.DataType = notification.DataType;
                    tracer.TraceEvent(TraceEventType.Information,
                        System.Threading.Thread.CurrentThread.ManagedThreadId,
                        "DataChannel[{0}] data type: {1}", 
                        ChannelIndex, notification.DataType);
                }

                // Until a frequency arrives, readings are buffered without a time position.
                if (notification.FrequencySpecified && !m_dataProperties.FrequencySpecified)
                {
                    m_dataProperties.FrequencySpecified = true;
                    m_dataProperties.Frequency = notification.Frequency;
                    tracer.TraceEvent(TraceEventType.Information,
                        System.Threading.Thread.CurrentThread.ManagedThreadId,
                        "DataChannel[{0}] setting sampling frequency to {1} Hz.",
                        ChannelIndex, m_dataProperties.Frequency);
                }

                if ((notification.RunStartTime != null) && (m_dataProperties.RunStartTime == null))
                {
                    m_dataProperties.RunStartTime = new RunningTime();
                    m_dataProperties.RunStartTime.Seconds = notification.RunStartTime.Seconds;
                    m_dataProperties.RunStartTime.MicroSeconds = notification.RunStartTime.MicroSeconds;
                    tracer.TraceEvent(TraceEventType.Information,
                        System.Threading.Thread.CurrentThread.ManagedThreadId,
                        "DataChannel[{0}] run start time: {1:F6}",
                        ChannelIndex, notification.RunStartTime.TotalSeconds);
                }

                if ((notification.SignalName != null) && (m_dataProperties.SignalName == null))
                {
                    m_dataProperties.SignalName = notification.SignalName;
                    tracer.TraceEvent(TraceEventType.Information,
                        System.Threading.Thread.CurrentThread.ManagedThreadId,
                        "DataChannel[{0}] SignalName: \"{1}\"",
                        ChannelIndex, notification.SignalName);
                }

                if ((notification.SignalSource != null) && (m_dataProperties.SignalSource == null))
                {
                    m_dataProperties.SignalSource = new SignalSourceInfo();
                    m_dataProperties.SignalSource.P0 = notification.SignalSource.P0;
                    m_dataProperties.SignalSource.P1 = notification.SignalSource.P1;
                    m_dataProperties.SignalSource.P2 = notification.SignalSource.P2;
                    m_dataProperties.SignalSource.P3 = notification.SignalSource.P3;
                    tracer.TraceEvent(TraceEventType.Information,
                        System.Threading.Thread.CurrentThread.ManagedThreadId,
                        "DataChannel[{0}] SignalSource:  P0 = {1}, P1 = {2}, P2 = {3}, P3 = {4}",
                        ChannelIndex, notification.SignalSource.P0, notification.SignalSource.P1,
                        notification.SignalSource.P2, notification.SignalSource.P3);
                }

                if ((notification.SystemID != null) && (m_dataProperties.SystemID == null))
                {
                    m_dataProperties.SystemID = notification.SystemID;
                    tracer.TraceEvent(TraceEventType.Information,
                        System.Threading.Thread.CurrentThread.ManagedThreadId,
                        "DataChannel[{0}] SystemID:  \"{1}\"",
                        ChannelIndex, notification.SystemID);
                }

                if ((notification.Tag1 != null) && (m_dataProperties.Tag1 == null))
                {
                    m_dataProperties.Tag1 = notification.Tag1;
                    tracer.TraceEvent(TraceEventType.Information,
                        System.Threading.Thread.CurrentThread.ManagedThreadId,
                        "DataChannel[{0}] Tag1: \"{1}\"",
                        ChannelIndex, notification.Tag1);
                }

                if ((notification.Tag2 != null) && (m_dataProperties.Tag2 == null))
                {
                    m_dataProperties.Tag2 = notification.Tag2;
                    tracer.TraceEvent(TraceEventType.Information,
                        System.Threading.Thread.CurrentThread.ManagedThreadId,
                        "DataChannel[{0}] Tag2: \"{1}\"",
                        ChannelIndex, notification.Tag2);
                }

                // Metadata is recorded before the payload is decoded, so a notification that
                // carries both its data type and its data decodes in the same call.
                if ((notification.Data != null) && (notification.Data.Value != null))
                {
                    // The capacity is only a starting size. The conversion writes the reversed
                    // bytes here and reads them back through brTemp.
                    MemoryStream mStreamTemp = new MemoryStream(notification.Data.Value.Length);
                    BinaryReader brTemp = new BinaryReader(mStreamTemp);

                    // The decoding is chosen from the stored data type, not from the current
                    // notification, because the type may have arrived earlier.
                    switch (m_dataProperties.DataType)
                    {
                        case SignalDataType.Int16:
                            short[] arShort;
                            ConvertRawArgs<short> argsShort = new ConvertRawArgs<short>(notification.Data.Value,
                                0, notification.Data.Value.Length, mStreamTemp, brTemp.ReadInt16);
                            ConvertReverseOrderRawToT<short>(argsShort, out arShort);
                            AddDataToBuffer<short>(arShort);
                            break;

                        case SignalDataType.Int32:
                            int[] arInt;
                            ConvertRawArgs<int> argsInt = new ConvertRawArgs<int>(notification.Data.Value,
                                0, notification.Data.Value.Length, mStreamTemp, brTemp.ReadInt32);
                            ConvertReverseOrderRawToT<int>(argsInt, out arInt);
                            AddDataToBuffer<int>(arInt);
                            break;

                        case SignalDataType.Int64:
                            long[] arLong;
                            ConvertRawArgs<long> argsLong = new ConvertRawArgs<long>(notification.Data.Value,
                                0, notification.Data.Value.Length, mStreamTemp, brTemp.ReadInt64);
                            ConvertReverseOrderRawToT<long>(argsLong, out arLong);
                            AddDataToBuffer<long>(arLong);
                            break;

                        case SignalDataType.Int8:
                            sbyte[] arSByte;
                            ConvertRawArgs<sbyte> argsSByte = new ConvertRawArgs<sbyte>(notification.Data.Value,
                                0, notification.Data.Value.Length, mStreamTemp, brTemp.ReadSByte);
                            ConvertReverseOrderRawToT<sbyte>(argsSByte, out arSByte);
                            AddDataToBuffer<sbyte>(arSByte);
                            break;

                        case SignalDataType.Single:
                            float[] arSingle;
                            ConvertRawArgs<float> argsSingle = new ConvertRawArgs<float>(notification.Data.Value,
                                0, notification.Data.Value.Length, mStreamTemp, brTemp.ReadSingle);
                            ConvertReverseOrderRawToT<float>(argsSingle, out arSingle);
                            AddDataToBuffer<float>(arSingle);
                            break;

                        case SignalDataType.Double:
                            double[] arDouble;
                            ConvertRawArgs<double> argsDouble = new ConvertRawArgs<double>(notification.Data.Value,
                                0, notification.Data.Value.Length, mStreamTemp, brTemp.ReadDouble);
                            ConvertReverseOrderRawToT<double>(argsDouble, out arDouble);
                            AddDataToBuffer<double>(arDouble);
                            break;
                        // Data that arrives before any data type has been specified ends up here
                        // and aborts the notification.
                        case SignalDataType.Unknown: throw new InvalidOperationException("Cannot convert data of unknown type");
                        default: throw new InvalidOperationException("The type of the data does not match any expected type.");
                    }
                    brTemp.Close();
                }
            }
        }

        /// <summary>Populate the data buffer with new readings
        /// </summary>
        /// <typeparam name="DataType">The type of the readings to store</typeparam>
        /// <param name="readings">Contains readings that the module sent</param>
        void AddDataToBuffer<DataType>(DataType[] readings) where DataType : IConvertible
        {
            using (ScopeTracer t = new ScopeTracer(tracer,
                "DataChannel[{0}].AddDataToBuffer<T>(readings)", ChannelIndex))
            {
                if (readings == null)
                {
                    throw new System.ArgumentNullException("readings");
                }

                double[] arNewReadings = new double[readings.Length];

                tracer.TraceEvent(TraceEventType.Verbose,
                    System.Threading.Thread.CurrentThread.ManagedThreadId,
                    "DataChannel[{0}] got {1} points from network stream.",
                    ChannelIndex, readings.Length);

                for (int i = 0; i < readings.Length; i++)
                {
                    // Every numeric type is widened to double, so the buffer holds a single value
                    // type.
                    arNewReadings[i] = readings[i].ToDouble(null);
                }

                // The handler receives every reading in the batch, including the ones dropped
                // below as pre-run.
                if (m_delNewData != null)
                {
                    m_delNewData(ChannelIndex, arNewReadings);
                }

                // The default increment of 20,000 µs matches the 50 Hz that GetBufferedData
                // assumes when no frequency is known.
                long nTimeIncrement = 20000;

                // A frequency of zero counts as unspecified, which prevents a division by zero.
                bool bHaveSpecifiedSampleFrequency =
                    m_dataProperties.FrequencySpecified && (m_dataProperties.Frequency != 0);

                if (bHaveSpecifiedSampleFrequency) 
                {
                    // Integer microseconds per sample. For example, 50 Hz gives 20,000 µs and 3 Hz
                    // gives 333,333 µs, because the remainder is truncated and the drift builds up
                    // over long runs.
                    nTimeIncrement = (long)(1000000 / m_dataProperties.Frequency);
                }

                // This branch runs only while the channel clock is still behind the run start, so
                // readings taken before the run never enter the buffer.
                if (m_nCurrentTime < m_nRunStartTime)
                {
                    tracer.TraceEvent(TraceEventType.Verbose,
                        System.Threading.Thread.CurrentThread.ManagedThreadId,
                        "DataChannel[{0}] m_nCurrentTime = {1:F6} seconds, m_nRunStartTime = {2:F6} seconds, m_nTimeIncrement = {3:F6} seconds",
                        ChannelIndex, m_nCurrentTime / 1.0e6, m_nRunStartTime / 1.0e6, nTimeIncrement / 1.0e6);
                    long nRemainingMicroseconds = m_nRunStartTime - m_nCurrentTime;
                    // Ceiling division, so a reading that only partly overlaps the pre-run span is
                    // still dropped. For example, with the run start at 1,000,000 µs, the current
                    // time at 950,000 µs and a 20,000 µs increment, (50,000 + 19,999) / 20,000 = 3
                    // readings are discarded and the current time moves to 1,010,000 µs.
                    long nRemainingPoints = (nRemainingMicroseconds + nTimeIncrement - 1) / nTimeIncrement;
                    // Never discard more readings than arrived. Any leftover pre-run span is
                    // consumed by later notifications, one batch at a time.
                    nRemainingPoints = Math.Min(nRemainingPoints, arNewReadings.Length);
                    tracer.TraceEvent(TraceEventType.Verbose,
                        System.Threading.Thread.CurrentThread.ManagedThreadId,
                        "DataChannel[{0}] discarding {1} samples while waiting to get to m_nRunStartTime.",
                        ChannelIndex, nRemainingPoints);
                    long nNewLength = arNewReadings.Length - nRemainingPoints;
                    // The clock advances for every discarded reading, even when the whole batch is
                    // dropped, so the next batch stays aligned in time.
                    m_nCurrentTime += nTimeIncrement * nRemainingPoints;
                    // The whole batch predates the run start, so nothing is buffered and the
                    // run-start offset stays unset.
                    if (nNewLength == 0)
                    {
                        return;
                    }
                    double[] arTemp = new double[nNewLength];
                    Array.Copy(arNewReadings, nRemainingPoints, arTemp, 0, nNewLength);
                    arNewReadings = arTemp;
                }

                tracer.TraceEvent(TraceEventType.Verbose,
                    System.Threading.Thread.CurrentThread.ManagedThreadId,
                    "DataChannel[{0}] putting {1} points into buffer",
                    ChannelIndex, arNewReadings.Length);

                // The offset is recorded only for the first buffered batch. It measures how far
                // the first kept reading lies past the run start, for example 1,010,000 −
                // 1,000,000 = 10,000 µs.
                if (!m_bHaveCollectedData && (arNewReadings.Length > 0))
                {
                    m_nRunStartTimeOffset = m_nCurrentTime - m_nRunStartTime;
                    m_bHaveCollectedData = true;
                }

                // Buffer writes share m_objLock with GetBufferedData, which removes points on
                // another call path.
                lock (m_objLock)
                {
                    for (int i = 0; i < arNewReadings.Length; i++)
                    {
                        // A reading is timestamped only when both the data start time and a
                        // non-zero frequency are known. Otherwise it is buffered without a time,
                        // and the channel clock does not advance.
                        if ((m_dataProperties.DataStartTime == null) || !bHaveSpecifiedSampleFrequency)
                        {
                            // Buffer the data without positioning in time.
                            m_bufDataBuffer.AddItem(new DataPoint(arNewReadings[i]));
                        }
                        else
                        {
                            // Buffer the data organized in a time
                            m_bufDataBuffer.AddItem(new DataPoint(m_nCurrentTime, arNewReadings[i]));
                            // Each timed reading takes the next slot on the channel clock, so
                            // consecutive buffered times differ by exactly one increment.
                            m_nCurrentTime += nTimeIncrement;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Initializes the DataChannel for reading in the case where the
        /// channel has been assigned to control an instrument run.  For
        /// data monitor channels, the compiler-provided parameterless
        /// constructor will be called instead of this method.
        /// </summary>
        protected override void InitializeForReading()
        {
            // The base initialization runs first, and then any properties gathered earlier are
            // replaced by a fresh, empty notification.
            base.InitializeForReading();
            m_dataProperties = new DataNotification();
        }
        
        /// <summary>
        /// Converts byte arrays to a T[], where T is a custom struct, but with sequence reversal, using a preallocated
        /// buffer and super fast conversion through memory streams.  This conversion reads bytes from the MemoryStream-backed
        /// BinaryReader, so the memory stream must be open and rewindable (not closed).  
        /// </summary>
        /// <typeparam name="T">The numeric type to convert (short, int, long, sbyte, float, double) - not char or bool, which are 
        /// multi-byte in .NET</typeparam>
        /// <param name="args">The arguments used to convert the bytes into type T.  
        /// These arguments can be recycled for improved performance.</param>
        /// <param name="arOutput">The output array for the conversion</param>
        /// <returns>The number of output elements in arOutput</returns>
        public static int ConvertReverseOrderRawToT<T>(ConvertRawArgs<T> args, out T[] arOutput) where T :struct
        {
            // Every member of args is checked up front, so a partial conversion never leaves data
            // in the stream.
            if (args == null)
            {
                throw new ArgumentNullException("args");
            }

            if (args.InputBytes == null)
            {
                throw new ArgumentNullException("args.InputBytes");
            }

            if (args.ConverterStream == null)
            {
                throw new ArgumentNullException("args.ConverterStream");
            }

            if (args.ReadNumber == null)
            {
                throw new ArgumentNullException("args.ReadNumber");
            }

            // Sizeof type T
            int nTypeSize = Marshal.SizeOf(typeof(T));

            // A payload whose length is not a whole number of elements is rejected before anything
            // is written to the stream.
            if ((args.BufferSize % nTypeSize) != 0)
            {
                throw new InvalidOperationException(
                    string.Format("ConvertBytesToT called with buffer size of {0} bytes, which is not a multiple of the size of the type ({1})",
                        args.BufferSize, nTypeSize)
                        );
            }

            // An empty payload yields an empty array and leaves the stream untouched.
            if (args.BufferSize == 0)
            {
                arOutput = new T[0];
                return 0;
            }
            // For example, a 12-byte payload of Int32 gives 3 output elements.
            int nOutputDimension = args.BufferSize / nTypeSize;
            arOutput = new T[nOutputDimension];

            byte[] abTemp = new byte[args.BufferSize];

            // Last one first.
            int nStopIndex = args.StartIndex + args.BufferSize;

            // Each element's bytes are copied in reverse order while the order of the elements is
            // kept. BinaryReader reads little-endian, so the incoming bytes are treated as
            // most-significant-first.
            int nWriteInTempIndex = 0;
            int nTypeStart = args.StartIndex;

            // Loop through the individual type boundaries
            while (nTypeStart < nStopIndex)
            {
                // Loop through the bytes that compose an individual type
                for (int iWriteInInputBytes = nTypeStart + nTypeSize - 1;
                    iWriteInInputBytes >= nTypeStart;
                    iWriteInInputBytes--)
                {
                    // For an Int16 arriving as 0x01 0x02, the copy holds 0x02 0x01, and ReadInt16
                    // then returns 0x0102 = 258.
                    abTemp[nWriteInTempIndex] = args.InputBytes[iWriteInInputBytes];
                    nWriteInTempIndex++;
                }
                nTypeStart += nTypeSize;
            }

           // Write all the bytes in the temp array to the backing stream
            args.ConverterStream.Write(abTemp, 0, nWriteInTempIndex);

            // Rewind the backing stream
            args.ConverterStream.Position = 0;
            // ReadNumber has to read from the same stream that was just rewound, so the reader and
            // the stream in args must belong together.
            for (int i = 0; i < nOutputDimension; i++)
            {
                // Read back into arOutput from the memory stream through the binary reader
                arOutput[i] = args.ReadNumber();
            }
            return nOutputDimension;
        }

        /// <summary>
        /// This is the capacity in points. At 50 Hz, 262,144 points cover about 5,243 seconds
        /// before the buffer overflows.
        /// </summary>
        public static readonly int BufferDepth = 262144;

        #region "Public Properties"

        /// <summary>The ContextualMethod to which this Subscription has
        /// been assigned.  The GCManager sets this value.
        /// </summary>
        public GCContextualMethod AssociatedMethod
        {
            get { return m_methAssoc; }
            set { m_methAssoc = value; }
        }

        /// <summary>Contains information about the Subscription
        /// this object holds.
        /// </summary>
        public DataNotification DataProperties
        {
            get { return m_dataProperties; }
            set { m_dataProperties = value; }
        }

        /// <summary>
        /// Get whether or not GetDataSince has ever been called
        /// </summary>
        public bool HaveRequestedData
        {
            get
            {
                bool bResult;
                // The flag is written under m_objLock in GetBufferedData, so it is read under the
                // same lock.
                lock (m_objLock)
                {
                    bResult = m_bHaveRequestedData;
                }
                return bResult;
            }
        }

        /// <summary>The difference between m_nRunStartTime and the first
        /// time collected in the run.  It is generally positive, owing to
        /// the time it takes to call AddRawData, acquire the
        /// GCManager RawDataCollector thread test-and-set
        /// semaphore, signal the RawDataCollector thread, discern
        /// that the driver has data, acquire the this.objLock object, enter
        /// the driver's lock, record the channel's "in Methodrun" state and
        /// the AnnounceStart flag, match the data arrival to this
        /// channel, and then drive AddRawData to store the data in the
        /// channel's buffer.
        /// </summary>
        public long RunStartOffset
        {
            get
            {
                return m_nRunStartTimeOffset;
            }
        }

        /// <summary>Information about the signal source from which I hope
        /// to receive data.  I should receive data from any signal source
        /// matching the someof these fields that has a non-zero value.
        /// </summary>
        public SignalSourceInfo SignalSourceSpecification
        {
            get { return m_sigsrcSpecified; }
            set { m_sigsrcSpecified = value; }
        }

        /// <summary>
        /// True if this is a data monitor subscription; false if it initiates
        /// instrument runs and calculations.
        /// </summary>
        public SubscriptionType TypeOfDataSubscription
        {
            get { return m_subtType; }
            set { m_subtType = value; }
        }

        /// <summary>
        /// This counter is only stored here. The caller keeps it up to date.
        /// </summary>
        public int PointsInRunSentToDataSystem
        {
            get { return m_nSentPoints; }
            set { m_nSentPoints = value; }
        }
        #endregion

        #region "Class Public methods"
        /// <summary>
        /// Default DataChannel constuctor wants to be a monitor channel
        /// </summary>
        public DataChannel() : this(null, null)
        {
        }

        /// <summary>Creates a DataChannel that reports new data and status
        /// messages to the given handlers.</summary>
        /// <param name="dataArrivalHandler">The method to call when new data arrives</param>
        /// <param name="dataMessageHandler">The method to call when a new status message arrives</param>
        public DataChannel(
            NewDataArrivalHandler dataArrivalHandler,
            NewDataMessageHandler dataMessageHandler) : base(dataMessageHandler)
        {
            // Every metadata field starts out unset, so that HandleDataNotification's "first value
            // wins" checks accept the first notification's values.
            m_delNewData = dataArrivalHandler;
            m_dataProperties = new DataNotification();
            m_dataProperties.BarCodeReading = null;
            m_dataProperties.Data = null;
            m_dataProperties.DataStartTime = null;
            m_dataProperties.DataType = SignalDataType.Unknown;
            m_dataProperties.DataTypeSpecified = false;
            m_dataProperties.FileName = null;
            m_dataProperties.Frequency = 0;
            m_dataProperties.FrequencySpecified = false;
            m_dataProperties.RunStartTime = null;
            m_dataProperties.SignalSource = null;
            m_dataProperties.SignalName = null;
            m_dataProperties.SystemID = null;
            m_dataProperties.Tag1 = null;
            m_dataProperties.Tag2 = null;
        }

        /// <summary>
        /// Does the signal source info passed in as the parameter match my
        /// signal source specification's signal source as much as is required?
        /// </summary>
        /// <param name="ssiSpec">Information specifying data I'd like to receive</param>
        /// <returns>False if any of the P0, P1, P2, or P3 fields in
        /// <paramref name="ssiSpec"/> isn't <c>null</c> and doesn't match the
        /// corresponding field of m_sigsrcSpecified.  True otherwise.
        /// </returns>
        public bool HasSameSignalSourceInfo (SignalSourceInfo ssiSpec)
        {
            using (ScopeTracer t = new ScopeTracer(tracer,
                "HasSameSignalSourceInfo()"))
            {
                // With no specification set, the method returns false before ssiSpec is checked,
                // so a null ssiSpec is not rejected in this case.
                if (m_sigsrcSpecified == null)
                {
                    tracer.TraceEvent(TraceEventType.Warning,
                        System.Threading.Thread.CurrentThread.ManagedThreadId, 
                        "HasSameSignalSourceInfo() returning false because m_sigsrcSpecified is null.");
                    return false;
                }

                tracer.TraceEvent(TraceEventType.Verbose,
                    System.Threading.Thread.CurrentThread.ManagedThreadId, 
                    "This channel's SignalSourceSpecification:  P0 = {0}, P1 = {1}, P2 = {2}, P3 = {3}",
                    m_sigsrcSpecified.P0, m_sigsrcSpecified.P1,
                    m_sigsrcSpecified.P2, m_sigsrcSpecified.P3);

                if (ssiSpec == null)
                {
                    tracer.TraceEvent(TraceEventType.Error,
                        System.Threading.Thread.CurrentThread.ManagedThreadId, 
                        "HasSameSignalSourceInfo() throwing NullArgumentException because ssiSpec is null.");
                    throw new ArgumentNullException("ssiSpec");
                }

                tracer.TraceEvent(TraceEventType.Verbose,
                    System.Threading.Thread.CurrentThread.ManagedThreadId, 
                    "Comparison SignalSourceInfo:  P0 = {0}, P1 = {1}, P2 = {2}, P3 = {3}",
                    ssiSpec.P0, ssiSpec.P1, ssiSpec.P2, ssiSpec.P3);

                // All four fields must be equal for a match. A null on one side matches only a
                // null on the other.
                if (ssiSpec.P0 != m_sigsrcSpecified.P0)
                {
                    tracer.TraceEvent(TraceEventType.Verbose,
                        System.Threading.Thread.CurrentThread.ManagedThreadId, 
                        "HasSameSignalSourceInfo() returning false because ssiSpec.P0 ({0}) doesn't match internal P0 ({1})",
                        ssiSpec.P0, m_sigsrcSpecified.P0);
                    return false;
                }

                if (ssiSpec.P1 != m_sigsrcSpecified.P1)
                {
                    tracer.TraceEvent(TraceEventType.Verbose,
                        System.Threading.Thread.CurrentThread.ManagedThreadId, 
                        "HasSameSignalSourceInfo() returning false because ssiSpec.P1 ({0}) doesn't match internal P1 ({1})",
                        ssiSpec.P1, m_sigsrcSpecified.P1);
                    return false;
                }

                if (ssiSpec.P2 != m_sigsrcSpecified.P2)
                {
                    tracer.TraceEvent(TraceEventType.Verbose,
                        System.Threading.Thread.CurrentThread.ManagedThreadId, 
                        "HasSameSignalSourceInfo() returning false because ssiSpec.P2 ({0}) doesn't match internal P2 ({1})",
                        ssiSpec.P2, m_sigsrcSpecified.P2);
                    return false;
                }

                if (ssiSpec.P3 != m_sigsrcSpecified.P3)
                {
                    tracer.TraceEvent(TraceEventType.Verbose,
                        System.Threading.Thread.CurrentThread.ManagedThreadId, 
                        "HasSameSignalSourceInfo() returning false because ssiSpec.P3 ({0}) doesn't match internal P3 ({1})",
                        ssiSpec.P3, m_sigsrcSpecified.P3);
                    return false;
                }

                tracer.TraceEvent(TraceEventType.Verbose,
                    System.Threading.Thread.CurrentThread.ManagedThreadId, 
                    "HasSameSignalSourceInfo() returning true");
            }
            return true;
        }

        /// <summary>Get the contents of the internal buffer, which stores references
        /// to SoapData objects.  The parameters are output parameters and result-
        /// independent.  It is the caller's responsibility to provide nonnull
        /// arrays in the parameters.
        /// </summary>
        /// <param name="nCurrentTime">The current time according to the module.</param>
        /// <param name="times">The collected reading times</param>
        /// <param name="readings">The collected readings</param>
        /// <param name="bNeedsStartRunAnnouncement">If true, the caller needs to
        /// make an announcement about the official start of the run AFTER it
        /// announces the times and readings in the objects into which
        /// <paramref name="times"/> and <paramref name="readings"/> point.
        /// The times and readings may date from before the run really started.
        /// Note that it is OK to announce a run start time AFTER announcing
        /// readings that date from before that time.  In fact, GCManager
        /// relies on that order of events.
        /// </param>
        public void GetBufferedData(
            long nCurrentTime,
            out double[] times,
            out double[] readings,
            out bool bNeedsStartRunAnnouncement)
        {
            using (ScopeTracer t = new ScopeTracer(tracer,
                "DataChannel[{0}].GetBufferedData({1})", ChannelIndex, nCurrentTime))
            {
                bool bHaveOverflow = false;
                int nTotalBufferDepth = 0;
                DataPoint dpFirst = new DataPoint();
                uint nSampleFreq = 0;
                long nRunStartTimeInChannel = 0;
                long nNextRunStartTime = 0;

                bNeedsStartRunAnnouncement = false;

                // A snapshot is taken under the lock, and the counting below works on the copies
                // so the lock is not held during that arithmetic.
                lock (m_objLock)
                {
                    m_bHaveRequestedData = true;
                    nTotalBufferDepth = m_bufDataBuffer.Size();
                    if (nTotalBufferDepth > 0)
                    {
                        // Only the head point is examined. The count below assumes that the later
                        // points follow at regular increments.
                        dpFirst = m_bufDataBuffer.PeekNextItem();
                    }

                    if (m_dataProperties != null)
                    {
                        if (m_dataProperties.FrequencySpecified)
                        {
                            nSampleFreq = (uint)m_dataProperties.Frequency;
                        }
                    }

                    nRunStartTimeInChannel = m_nRunStartTime;
                    nNextRunStartTime = m_nNextRunStartTime;
                }

                // An unknown frequency falls back to 50 Hz, which is the same 20,000 µs that
                // AddDataToBuffer uses by default.
                if (nSampleFreq == 0)
                {
                    if (nTotalBufferDepth > 0)
                    {
                        tracer.TraceEvent(TraceEventType.Error,
                            System.Threading.Thread.CurrentThread.ManagedThreadId,
                            "DataChannel[{0}].GetBufferedData: sampling frequency is unknown (using 50 Hz).",
                            ChannelIndex);
                    }
                    nSampleFreq = 50;
                }

                // For example, 50 Hz gives a 20,000 µs step between points.
                long nTimeIncrement = 1000000 / nSampleFreq;

                int nGoodPoints = 0;
                int nPointsIncludingLastCollected = 0;
                int nPointsBeforeRunStartTime = 0;

                // When the buffer is empty or the head point is later than nCurrentTime, nothing
                // is returned, and only the overflow status is still processed.
                if (nTotalBufferDepth == 0)
                {
                    tracer.TraceEvent(TraceEventType.Verbose,
                        System.Threading.Thread.CurrentThread.ManagedThreadId,
                        "DataChannel[{0}].GetBufferedData: There are no points in the buffer",
                        ChannelIndex);
                }
                else if (nCurrentTime < dpFirst.TimeInMicroseconds)
                {
                    tracer.TraceEvent(TraceEventType.Verbose,
                        System.Threading.Thread.CurrentThread.ManagedThreadId,
                        "DataChannel[{0}].GetBufferedData: The first point in the buffer has a time greater than the requested time.",
                        ChannelIndex);
                }
                else
                {
                    // There is at least one point through nCurrentTime in the
                    // buffer.  Count how many points occurred before
                    // nCurrentTime.
                    long nTime = dpFirst.TimeInMicroseconds;
                    // Counts the head point plus every whole increment up to nCurrentTime. For
                    // example, with the head at 1,000,000 µs, nCurrentTime at 1,050,000 µs and a
                    // 20,000 µs step, 1 + 2 = 3 points.
                    nPointsIncludingLastCollected =
                        1 + (int)((nCurrentTime - nTime) / nTimeIncrement);

                    tracer.TraceEvent(TraceEventType.Verbose,
                        System.Threading.Thread.CurrentThread.ManagedThreadId,
                        "DataChannel[{0}].GetBufferedData: {1} points through nCurrentTime",
                        ChannelIndex, nPointsIncludingLastCollected);

                    // This flag is read outside the lock. SetRunStartTime sets it and only this
                    // method clears it.
                    if (m_bRunStartTimeChangePending)
                    {
                        // There is a change impending in the reference time at
                        // which the run is considered to start.  See if this change
                        // (made by SetRunStartTime but not yet recognized by
                        // GetBufferedData) is called for.  This impending change
                        // exists if somebody issued SetRunStartTime but those
                        // previous readings are still in the buffer.  In that
                        // case, m_bRunStartTimeChangePending is true.  That
                        // variable is false if somebody issued SetRunStartTime
                        // while the buffer is empty, or if the previous run's
                        // buffered readings have all been retrieved.

                        nPointsBeforeRunStartTime =
                            (int)((nNextRunStartTime - nTime + nTimeIncrement - 1) / nTimeIncrement);
                        // The ceiling division above counts the readings whose times fall before
                        // the next run start, and a head point already past that start gives a
                        // negative count, which is clamped to 0. For example, with the next start
                        // at 1,050,000 µs, the head at 1,000,000 µs and a 20,000 µs step, (50,000
                        // + 19,999) / 20,000 = 3.
                        nPointsBeforeRunStartTime =
                            Math.Max(0, nPointsBeforeRunStartTime);

                        tracer.TraceEvent(TraceEventType.Verbose,
                            System.Threading.Thread.CurrentThread.ManagedThreadId,
                            "DataChannel[{0}].GetBufferedData: {1} points before m_nNextRunStartTime",
                            ChannelIndex, nPointsBeforeRunStartTime);

                        // Only when the old run's points have all been drained does the head of
                        // the buffer belong to the new run. The switch and the start announcement
                        // happen in the same step.
                        if (nPointsBeforeRunStartTime == 0)
                        {
                            // The readings in the head of the buffer start the
                            // new run officially.  Now is also the time for the
                            // instrument to start that run.  The time adjustment
                            // adjustment means that the caller doesn't send back
                            // readings to the data system that it acquired before
                            // it officially started the run.

                            lock (m_objLock)
                            {
                                // The announcement is handed out once and then cleared, so the
                                // caller announces the start a single time, after these readings.
                                bNeedsStartRunAnnouncement = m_bAnnounceStart;
                                // From here on, times are measured against the new run start, so
                                // the returned times begin near zero.
                                m_nRunStartTime = nNextRunStartTime;
                                m_bAnnounceStart = false;
                                m_bRunStartTimeChangePending = false;

                                // The difference between the reference time against which
                                // data points are timestamped and the time when the run
                                // officially started.
                                m_nRunStartTimeOffset =
                                    nCurrentTime - nNextRunStartTime;
                            }

                            nGoodPoints = nPointsIncludingLastCollected;
                            // The local copy is updated as well, so this batch is already timed
                            // against the new run start.
                            nRunStartTimeInChannel = nNextRunStartTime;

                        }
                        else
                        {
                            // Some of the readings at the head of the buffer
                            // predate the reference time at which the run begins
                            // officially.  Announce only those readings that
                            // occurred when the run had officially (as the data
                            // system sees it) begun.
                            nGoodPoints =
                                Math.Min(nPointsIncludingLastCollected, nPointsBeforeRunStartTime);
                        }

                    }
                    else
                    {
                        nGoodPoints = nPointsIncludingLastCollected;
                    }
                }

                // We can't say that we will advance "nGoodPoints" down the queue.
                // The internal buffer might not have as many points in it as we've
                // double-counted here.
                nGoodPoints = Math.Min(nTotalBufferDepth, nGoodPoints);

                // Removal and overflow reset happen under the lock, so points added concurrently
                // count toward the next call.
                lock (m_objLock)
                {
                    // Check for overflow and reset the overflow status.
                    bHaveOverflow = m_bufDataBuffer.ResetOverflowStatus();

                    times = new double[nGoodPoints];
                    readings = new double[nGoodPoints];

                    for (int i = 0; i < nGoodPoints; i++)
                    {
                        DataPoint dp = m_bufDataBuffer.GetNextItem();

                        // Times are in seconds, relative to the run start. Readings taken before
                        // that start come out negative.
                        times[i] = (dp.TimeInMicroseconds - nRunStartTimeInChannel) / 1.0e6;

                        readings[i] = dp.DataValue;
                    }
                }

                // In the non-overflow case, we can have both a overflow to overflow transition
                // and a overflow to non-overflow transition.  In this case, announce the
                // non-overflow condition last.

                if (bHaveOverflow && !m_bHaveAnnouncedOverflow)
                {
                    // Go from good to overflowed.
                    m_bHaveAnnouncedOverflow = true;
                    // The overflow is reported only on the transition from good to overflowed.
                    // Repeated overflows stay silent until a retrieval without overflow.
                    NoteworthyEventHelper(this, 
                        new EventLogPacket(tracer, EventLogEntryType.Error, 
                            "DataChannel[{0}] ({1}) had overflow.", 
                            ChannelIndex, DataProperties.Tag1));
                }
                else if (!bHaveOverflow && m_bHaveAnnouncedOverflow)
                {
                    // Go from overflowed to good.
                    m_bHaveAnnouncedOverflow = false;
                    // Recovery is reported once, on the first retrieval without overflow after an
                    // announced overflow.
                    NoteworthyEventHelper(this,
                        new EventLogPacket(tracer, EventLogEntryType.Information,
                            "DataChannel[{0}] ({1}) retrieved without overflow.", 
                            ChannelIndex, DataProperties.Tag1));
                }
            }
        }

        /// <summary>The driver calls this method to announce a change in
        /// the time that every one agrees marks the start of the run.
        /// </summary>
        /// <param name="nTime">The official time at which the run starts,
        /// relative to the zero-time of the instrument.
        /// </param>
        /// <param name="bAnnounceStart">If true, the driver should announce
        /// that the run started at time <paramref name="nTime"/> when it
        /// retrieves data.</param>
        public void SetRunStartTime(long nTime, bool bAnnounceStart)
        {
            using (ScopeTracer t = new ScopeTracer(tracer,
                "DataChannel[{0}].SetRunStartTime({1:F6} seconds, {2})",
                ChannelIndex, nTime / 1.0e6, bAnnounceStart))
            {
                bool bResetTimeError = false;
                long nTimeInError = 0;

                lock (m_objLock)
                {
                    // A start time earlier than the previous one is refused. The stored times stay
                    // unchanged, and the error is logged after the lock is released.
                    if (nTime < m_nNextRunStartTime)
                    {
                        // We may have a transition problem.
                        nTimeInError = m_nNextRunStartTime;

                        // When sending data back, don't send any data
                        // that preceded this new time.
                        bResetTimeError = true;
                    }
                    else if (nTime > m_nNextRunStartTime)
                    {
                        // A run start of zero means no run has started yet, so the new start takes
                        // effect at once. Otherwise it waits until the buffered points before it
                        // have been drained.
                        if (m_nRunStartTime == 0)
                        {
                            // Start ASAP.
                            m_nRunStartTime = nTime;
                        }
                        else
                        {
                            // Probably doing a calibration.  Do the
                            // transition as the mre readings enter the run.
                            m_bRunStartTimeChangePending = true;
                        }
                        // Readings that the channel has not yet timestamped before this value are
                        // discarded only while the channel clock is behind m_nRunStartTime.
                        // Otherwise GetBufferedData holds the new time as pending.
                        m_nNextRunStartTime = nTime;
                    }

                    // The announce flag is overwritten on every call, including a call with an
                    // equal or an earlier time.
                    m_bAnnounceStart = bAnnounceStart;
                }

                // The log entry is written outside m_objLock so the lock is not held while
                // logging.
                if (bResetTimeError)
                {
                    GCController.MakeEventLogEntryS(tracer,
                        EventLogEntryType.Error,
                        "In DataChannel[{0}].SetRunStartTime, nTime ({1:F6} seconds) should be >= time sent last time {2:F6}",
                        ChannelIndex, nTime / 1.0e6, nTimeInError / 1.0e6);
                }
            }
        }

        /// <summary>
        /// Overrides the base class definition to handle the data notification message.
        /// </summary>
        /// <param name="strContentType">the type of message content</param>
        /// <param name="strmSoap">The stream holding the message content</param>
        protected override void HandleSoapContent (string strContentType, MemoryStream strmSoap)
        {
            // Content types other than these two are ignored without an error.
            switch (strContentType)
            {
                case "DataNotification":
                    System.Xml.Serialization.XmlSerializer msgDataNotificationSerializer = new
                        System.Xml.Serialization.XmlSerializer(typeof(DataNotification),
                        "http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/");
                    // The namespace passed to the serializer must match the message's XML
                    // namespace, or deserialization fails.
                    DataNotification msgDataNotification = (DataNotification)msgDataNotificationSerializer.Deserialize(strmSoap);

                    // A notification that cannot be decoded throws out of this call, and no
                    // partial data is buffered from it.
                    HandleDataNotification(msgDataNotification);
                    break;

                case "Status":
                    System.Xml.Serialization.XmlSerializer msgStatusSerializer = new
                        System.Xml.Serialization.XmlSerializer(typeof(Agilent.Analytical.WS7890.Client.Status),
                        "http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/");
                    // The status is deserialized and then not used any further here.
                    Agilent.Analytical.WS7890.Client.Status msgStatus = (Agilent.Analytical.WS7890.Client.Status)msgStatusSerializer.Deserialize(strmSoap);
                    break;

                default:
                    break;
            }

        }
    }
    #endregion

}
