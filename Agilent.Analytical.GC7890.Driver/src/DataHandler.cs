using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Agilent.Analytical.GC7890.Driver;

namespace Agilent.Analytical.GC7890.Driver
{
    /// <summary>
    /// Predicate holder for List.Find and FindIndex; a new instance is made per search, so the
    /// comparison socket is not shared between searches.
    /// </summary>
    public class MatchesSocket
    {
        private Socket m_socketComparison;

        /// <summary>
        /// base predicate for determining whether a DataChannel has a specific tcpClient
        /// </summary>
        public Socket ComparisonSocket
        {
            get { return m_socketComparison; }
            set { m_socketComparison = value; }
        }

        /// <summary>
        /// Determines whether clientChannel has the tcpClient we're looking for
        /// </summary>
        /// <param name="clientChannel"></param>
        /// <returns></returns>
        public bool MatchesDataChannel(DataChannel clientChannel)
        {
            // Searching before the socket is set throws rather than matching channels whose socket
            // is null.
            if (m_socketComparison == null)
            {
                throw new InvalidOperationException(
                    "Must initialize ComparisonSocket before calling MatchesTcpClient");
            }
            // The comparison is by socket reference, and the channel's ClientCommLink must be set,
            // or this throws NullReferenceException.
            return m_socketComparison.Equals(clientChannel.ClientCommLink.Client);
        }
    }

    /// <summary>
    /// arguments for data channel disconnected event
    /// </summary>
    public class DataChannelDisconnectedEventArgs : EventArgs
    {
        private DataChannel m_chanNotifying;

        /// <summary>
        /// Channel that is reporting its disconnection
        /// </summary>
        public DataChannel DataChannel
        {
            get { return m_chanNotifying; }
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="channel"><see cref="DataChannel"/> that is reporting
        /// its disconnection</param>
        public DataChannelDisconnectedEventArgs(DataChannel channel)
            : base()
        {
            m_chanNotifying = channel;
        }
    }

    /// <summary>
    /// A connection/disconnection handler that accepts and disconnects <see cref="DataChannel"/>s.
    /// Because this handler does not intrinsically store incoming data, or do anything with it,
    /// the use of a <see cref="DataChannel"/> is required.
    /// </summary>
    public class DataHandler:IDisposable
    {
        #region private members
        private bool m_bDisposed = false;
        private TcpListener m_listener = null;
        /// <summary>
        /// A channel sits in at most one of the connected and unconnected lists; each list holds
        /// one reference on it, taken in AddDataChannel and released when it leaves.
        /// </summary>
        private List<DataChannel> m_cliConnected = new List<DataChannel>();
        private List<DataChannel> m_cliUnconnected = new List<DataChannel>();
        private Object m_objLock = new object();
        /// <summary>
        /// Filled by RemoveDataChannel on any thread and drained only by RunLoop, which does the
        /// socket closing itself.
        /// </summary>
        private Queue<DataChannel> m_qChannelsToStop = new Queue<DataChannel>();

        /// <summary>
        /// Tracing is off until enabled through the configuration for this source name.
        /// </summary>
        public static TraceSource tracer = new TraceSource("GC7890DataHandler",
            SourceLevels.Off);

        /// <summary>
        /// Closes the <see cref="TcpListener"/> so that no more incoming connections
        /// are received, and disconnects all currently connected channels.
        /// </summary>
        private void CloseAllChannels()
        {
            tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, 
                "CloseAllChannels() called");
            try
            {

                if (m_listener != null)
                {
                    // Stopping the listener first means no connection can be accepted onto a
                    // channel while the lists are being torn down.
                    m_listener.Stop();
                    m_listener = null;
                }
                lock (m_objLock)
                {
                    // Both lists are set to null afterwards, so AddDataChannel or
                    // RemoveDataChannel after disposal throws NullReferenceException; references
                    // held by the lists are not released here.
                    m_cliUnconnected = null;
                    foreach (DataChannel chan in m_cliConnected)
                    {
                        chan.ClientCommLink.Client.Close();
                        chan.ClientCommLink.Close();
                    }
                    m_cliConnected = null;
                }
            }
            finally
            {
                tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, 
                    "CloseAllChannels() exiting");
            }
        }

        /// <summary>
        /// Raises the DataChannelDisconnectedEvent, if necessary
        /// </summary>
        /// <param name="e"></param>
        private void OnDataChannelDisconnected(DataChannelDisconnectedEventArgs e)
        {
            // Copy delegate to local so that thread may not reset it while I'm
            // in the middle of raising the event
            EventHandler<DataChannelDisconnectedEventArgs> dm = DataChannelDisconnected;
            // With no subscribers the event is skipped; subscribers run on the thread that calls
            // this, normally the RunLoop thread.
            if (dm != null)
            {
                dm(this, e);
            }
        }

        #endregion


        /// <summary>
        /// Cleanup the object, including stopping the
        /// listener and disconnecting all channels
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(Boolean disposing)
        {
            tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, 
                "Dispose({0})", disposing);
            // Check to see if Dispose has already been called.
            if (!m_bDisposed)
            {
                // Only the disposing path touches the listener and channels, since those are
                // managed objects; the flag is set either way so a second call does nothing.
                if (disposing)
                {
                    CloseAllChannels();
                }
            }
            m_bDisposed = true;
            tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, 
                "Dispose({0}) exiting", disposing);
        }

        /// <summary>
        /// Event to report that a <see cref="DataChannel"/> is terminating access to the
        /// device
        /// </summary>
        public event EventHandler<DataChannelDisconnectedEventArgs> DataChannelDisconnected;

        /// <summary>
        /// Gets the <see cref="TcpListener"/> object so that the ports on which this object listens
        /// may be queried. Returns null if <see cref="Start"/> has not been called.
        /// </summary>
        public TcpListener TcpListener
        {
            get { return m_listener; }
        }

        public DataHandler() : base()
        {
        }

        /// <summary>
        /// Adds a <see cref="DataChannel"/> object to the list of pending comm-channels.
        /// Connected channels remain until they either close, or are removed via
        /// RemoveDataChannel(), at which point they are closed.
        ///
        /// Note that this is the only way for consuming objects to indicate that they
        /// wish to accept connections.
        /// </summary>
        /// <param name="channel"></param>
        public void AddDataChannel(DataChannel channel)
        {
            tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, 
                "AddDataChannel()");
            try
            {
                // The collection holds a reference to each channel it holds
                channel.AddReference();
                lock (m_objLock)
                {
                    m_cliUnconnected.Add(channel);
                }
            }
            finally
            {
                tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, 
                    "AddDataChannel() exiting");
            }
        }

        /// <summary>
        /// Removes a <see cref="DataChannel"/> from the internal bookkeeping lists, and
        /// releases the references to the released channel. Because the DataChannel's 
        /// client object may be directly closed via ClientCommLink.Client.Close(), we
        /// don't close the TcpClient in this function, but later (in RunLoop), to
        /// help reduce the possibility of exceptions.
        /// </summary>
        /// <param name="channel">The channel from which to release this handler</param>
        public void RemoveDataChannel(DataChannel channel)
        {
            tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, 
                "RemoveDataChannel(channel<{0}>) called.", channel.ChannelIndex);
            try
            {
                // If no-one's ever connected, we can just remove the channel from the list
                lock (m_objLock)
                {
                    // An unconnected channel has no socket, so it is released at once and no
                    // disconnected event is raised for it.
                    if (m_cliUnconnected.Contains(channel))
                    {
                        channel.ReleaseReference();
                        m_cliUnconnected.Remove(channel);
                        tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, 
                            "Channel<{0}> was removed from the list of unconnected clients.",
                            channel.ChannelIndex);
                        return;
                    }
                }
                // A connected channel is only queued; RunLoop closes its socket, raises the event
                // and releases the reference on its next pass. A channel in neither list is
                // ignored.
                lock (m_objLock)
                {
                    if (m_cliConnected.Contains(channel))
                    {
                        tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, 
                            "Channel<{0}> being added to the queue of channels to stop.",
                            channel.ChannelIndex);
                        m_qChannelsToStop.Enqueue(channel);
                    }
                }
            }
            finally
            {
                tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, 
                    "RemoveDataChannel(channel<{0}>) exiting.", channel.ChannelIndex);
            }
        }

        /// <summary>
        /// sets up the TcpListener in <see cref="TcpListener"/> for listening.
        /// Must be called before the thread loop is started with <see cref="RunLoop"/>.
        /// </summary>
        public void Start()
        {
            tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, 
                "Start()");
            try
            {
                try
                {
                    // The port is picked before binding, so another process could take it in
                    // between; the failure is then caught below and the listener stays null.
                    int port = NetworkUtilities.GetAvailablePort();
                    m_listener = new TcpListener(IPAddress.Any,port);
                    if (m_listener != null)
                    {
                        m_listener.Start();
                    }
                }
                catch (Exception ex)
                {
                    tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, 
                        "DataHandler.Start error:  {0}", ex.Message);
                    // A failed start leaves the listener null, which makes RunLoop throw
                    // InvalidOperationException instead of running.
                    m_listener = null;
                }
            }
            finally
            {
                tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "Start() exiting");
            }
        }

        /// <summary>
        /// Main loop of the Data Handler. Will continue running until an event is signaled.
        /// 
        /// Looks for inbound connections, adds them to the appropriate
        /// DataChannel, stops DataChannels when called for, and sends data to the appropriate
        /// DataChannel for handling incoming data.
        /// </summary>
        /// <param name="evtStopRequest">Manual reset event that signals when to stop the loop</param>
        public void RunLoop(ManualResetEvent evtStopRequest)
        {
            tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, 
                "RunLoop()");
            try
            {
                if (evtStopRequest == null)
                {
                    tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, 
                        "RunLoop() called with null evtStopRequest");
                    throw new ArgumentNullException("evtStopRequest");
                }
                if (m_listener == null)
                {
                    tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, 
                        "RunLoop() called when there is no listener (was Start() called?)");
                    throw new InvalidOperationException(
                                            "RunLoop() called when there is no listener (was Start() called?)");
                }

                List<Socket> cliReaders = new List<Socket>();

                Stopwatch sw = new Stopwatch();

                // Zero timeout polls the event, so the loop blocks only inside Select, at most 50
                // ms per pass.
                while (!evtStopRequest.WaitOne(0,false))
                {
                    // First, check whether any DataChannels were marked to be stopped.
                    // The RemoveDataChannel() method deals with marking channels to be stopped.
                    if (m_qChannelsToStop.Count > 0)
                    {
                        tracer.TraceEvent(TraceEventType.Verbose, 
                            Thread.CurrentThread.ManagedThreadId, "Found channels to stop");
                        Queue<DataChannel> qTemp;
                        lock (m_objLock)
                        {
                            // The queue is copied and cleared under the lock so the closing work
                            // below, including event handlers, runs without holding it.
                            qTemp = new Queue<DataChannel>(m_qChannelsToStop);
                            m_qChannelsToStop.Clear();
                        }
                        while (qTemp.Count > 0)
                        {
                            DataChannel chan = qTemp.Dequeue();
                            tracer.TraceEvent(TraceEventType.Verbose, 
                                Thread.CurrentThread.ManagedThreadId, "Closing channel<{0}>",chan.ChannelIndex);

                            // The client may already be closed or absent, so each part is checked
                            // before closing.
                            if (chan.ClientCommLink != null)
                            {
                                if (chan.ClientCommLink.Client != null)
                                {
                                    chan.ClientCommLink.Client.Close();
                                }
                                chan.ClientCommLink.Close();
                            }
                            Boolean bHaveReleased = false;
                            //We need to reset client not existing -before- we release 
                            //the reference to the channel, otherwise we run the risk of allowing
                            //a channel to be assigned to a new connection before the old client details
                            //have been cleaned up.
                            lock (m_objLock)
                            {
                                if (m_cliConnected.Contains(chan))
                                {
                                    m_cliConnected.Remove(chan);
                                    bHaveReleased = true;
                                }  
                                else
                                {
                                    bHaveReleased = false;
                                }
                            }

                            // The event is raised even when the channel had already left the
                            // connected list, so one channel can be reported twice; the reference
                            // is released only once.
                            OnDataChannelDisconnected(new DataChannelDisconnectedEventArgs(chan));
                            if (bHaveReleased)
                            {
                                chan.ReleaseReference();
                            }
                        }
                    }

                        
                    // The basic goal of this block of code is to wait until one
                    // or more DataChannels require servicing, and to then service
                    // that channel's IO. 
                    #region readable/connection-pending code WaitForIo()
                    // Build the list of sockets that we're going to wait for
                    // when the select call comes up.  Make the listener
                    // socket the first one in the list so that we can easily
                    // see if a connection is pending.  All other sockets
                    // belong to connected channels, and we check each
                    // to see if any data is waiting to be sent to us.
                    cliReaders.Clear();
                    // The listener goes in first; Select removes sockets that are not readable, so
                    // whatever remains is what needs service.
                    cliReaders.Add(m_listener.Server);
                    // This enumerates without the lock; it is safe only because the connected list
                    // is changed solely on this thread or under the lock by code running on it.
                    foreach (DataChannel chan in m_cliConnected)
                    {
                        cliReaders.Add(chan.ClientCommLink.Client);
                    }

                    // Tell the select call to wait a while before timing out (50,000 microseconds)
                    {
                        int connectCount = cliReaders.Count;
                        sw.Start();
                        // Timeout is in microseconds: 50000 is 50 ms. A timeout empties the list,
                        // so the loop below does nothing.
                        Socket.Select(cliReaders, null, null, 50000);
                        sw.Stop();
                        // The stopwatch is reset only when something was ready, so the logged time
                        // adds up across idle passes.
                        if (cliReaders.Count != 0)
                        {
                            tracer.TraceEvent(TraceEventType.Information, Thread.CurrentThread.ManagedThreadId, 
                                "Tested {0} readers, found {1} readers ready after waiting {2:F3} milliseconds.",
                                connectCount,cliReaders.Count,sw.Elapsed.TotalMilliseconds);
                            sw.Reset();
                        }
                        // If there is anything in our readable socket
                        // list, a connection is pending for the listener,
                        // or one of our channels has data or is awaiting
                        // read.
                        foreach (Socket cliRead in cliReaders)
                        {
                            // If it's the Listener, we've got a new 
                            // connection pending
                            #region check readability
                            if (Equals(cliRead, m_listener.Server))
                            {
                                tracer.TraceEvent(TraceEventType.Verbose, 
                                    Thread.CurrentThread.ManagedThreadId, 
                                    "Listener socket has become readable");
                                // An incoming connection with no free channel is still accepted
                                // and closed at once; leaving it pending would make Select report
                                // the listener readable on every pass.
                                if (m_cliUnconnected.Count == 0)
                                {
                                    // Something's seriously wrong; the
                                    // listener socket is waiting to accept,
                                    // but there aren't any client objects
                                    // left in the pool to associate with
                                    // this connection request.
                                    tracer.TraceEvent(TraceEventType.Error, 
                                        Thread.CurrentThread.ManagedThreadId, 
                                        "A connection attempt was found, " +
                                        "but no listening socket");
                                    TcpClient cli = m_listener.AcceptTcpClient();
                                    cli.Client.Close();
                                }
                                else
                                {
                                    lock (m_objLock)
                                    {
                                        // Accept the socket, associate it
                                        // with an unconnected DataChannel and
                                        // include that channel in the
                                        // m_cliConnected list.
                                        TcpClient newCliComm = m_listener.AcceptTcpClient();
                                        // Free channels are assigned in the order they were added.
                                        DataChannel newChan = m_cliUnconnected[0];
                                        m_cliUnconnected.RemoveAt(0);
                                        newChan.SetClientCommLink(newCliComm);
                                        m_cliConnected.Add(newChan);
                                    }
                                }
                            }
                            else
                            {
                                IPEndPoint remoteEndPoint = cliRead.RemoteEndPoint as IPEndPoint;
                                if (remoteEndPoint == null)
                                {
                                    tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, 
                                        "A readable socket is not the listener; its RemoteEndPoint is not an IPEndPoint!");
                                }
                                else
                                {
                                tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, 
                                    "A readable socket was found at {0}:{1}", remoteEndPoint.Address, remoteEndPoint.Port);
                                }


                                // If it's not the listenSocket, then this
                                // is a channel with incoming data. We
                                // find the channel, give it a chance
                                // to handle the incoming data, and then
                                // if the channel signals that we should close
                                // the connection, we send out a close
                                // event and take the channel back out 
                                // of the active channel list.

                                MatchesSocket matchesSocket = new MatchesSocket();
                                matchesSocket.ComparisonSocket = cliRead;

                                DataChannel chanData;
                                lock (m_objLock)
                                {
                                    chanData = m_cliConnected.Find(
                                        matchesSocket.MatchesDataChannel);
                                    // A readable socket that matches no channel ends the loop,
                                    // since the exception is not a SocketException and escapes
                                    // RunLoop without Dispose running.
                                    if (chanData == null)
                                    {
                                        tracer.TraceEvent(TraceEventType.Error, 
                                            Thread.CurrentThread.ManagedThreadId, 
                                            "A readable socket did not match the listener or the " +
                                            "connected sockets.");
                                        throw new InvalidOperationException(
                                            "A socket was reported available for reading, but it" +
                                            " wasn't found in m_cliConnected");
                                    }
                                }
                                // If the data handler returns false, it wants
                                // me to close the connection.
                                if (!chanData.HandleIncomingBytes())
                                {
                                    // It wants us to close the connection.
                                    // Find the associated channel and remove it
                                    // from the connected list.
                                    MatchesSocket matchesClosing = new MatchesSocket();
                                    // Matched again by socket under the lock, because the list may
                                    // have changed while the channel handled its data.
                                    matchesClosing.ComparisonSocket = chanData.ClientCommLink.Client;

                                    lock (m_objLock)
                                    {
                                        int iIndex = m_cliConnected.FindIndex(
                                            matchesClosing.MatchesDataChannel);
                                        if (iIndex == -1)
                                        {
                                            tracer.TraceEvent(TraceEventType.Error, 
                                                Thread.CurrentThread.ManagedThreadId, 
                                                "Didn't find closing DataChannel in m_cliConnected");
                                            throw new InvalidOperationException(
                                                "Didn't find closing DataChannel in m_cliConnected");
                                        }

                                        m_cliConnected.RemoveAt(iIndex);
                                    }

                                    // We only shut down the TcpClient. We keep
                                    // the DataChannel around in case the application
                                    // wants to administratively re-open the channel.
                                    chanData.ClientCommLink.Client.Close();
                                    chanData.ClientCommLink.Close();

                                    OnDataChannelDisconnected(new DataChannelDisconnectedEventArgs(chanData));
                                    // Released after the event so subscribers still see a live
                                    // channel.
                                    chanData.ReleaseReference();
                                }
                            }
                        }
                            #endregion
                        #endregion readable/connection-pending code WaitForIo()
                    }
                }
                // Shut down the listener and close all open connections.
                Dispose();
            }
            catch (SocketException ex)
            {
                // Socket errors end the loop quietly after tracing; other exceptions propagate to
                // the caller.
                tracer.TraceEvent(TraceEventType.Error, Thread.CurrentThread.ManagedThreadId, 
                    "Socket error:  {0}", ex.Message);
            }
            finally
            {
                tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, "RunLoop() exiting");
            }
        }

        /// <summary>
        /// Disposes of the DataHandler object
        /// </summary>
        public void Dispose()
        {
            tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, 
                "Dispose()");
            Dispose(true);
            // No finalizer is declared here; this only skips one in a subclass.
            GC.SuppressFinalize(this);
            tracer.TraceEvent(TraceEventType.Verbose, Thread.CurrentThread.ManagedThreadId, 
                "Dispose() exiting");
        }
    
    }
}
