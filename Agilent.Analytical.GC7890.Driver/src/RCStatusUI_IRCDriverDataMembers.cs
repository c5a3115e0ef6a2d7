/*
 * Implements the driver-storage events: request, store and unlock. Each On… method raises its
 * event synchronously and throws InvalidOperationException when nothing is subscribed, so any read
 * through ReadValueFromDriverDataStorage needs a host handler attached first. A request passes the
 * data object and the cookie by ref, so the handler can return both for a later store or unlock.
 */
using System;
using Agilent.Analytical.AutomationEngine.SamplePrep;
using Agilent.RapidControl.DataInterfaces;
using Agilent.RapidControl.DriverStorageInterfaces;

namespace Agilent.Analytical.GC7890.Driver
{
    public partial class RCStatusUI
    {
        public event RequestDriverDataEventHandler RequestDriverData
        {
            add
            {
                RequestDriverDataEvent = (RequestDriverDataEventHandler)System.Delegate.Combine(RequestDriverDataEvent, value);
            }
            remove
            {
                RequestDriverDataEvent = (RequestDriverDataEventHandler)System.Delegate.Remove(RequestDriverDataEvent, value);
            }
        }
        public event StoreDriverDataEventHandler StoreDriverData;
        public event UnlockDriverDataEventHandler UnlockDriverData;

        /// <summary>
        /// The handler may replace data and nCookie; callers must read the values after the call,
        /// not the objects they passed in.
        /// </summary>
        public void OnRequestDriverData(string ID, IRCDriverDataOptions options, ref IRCDriverData data, ref int nCookie)
        {
            RequestDriverDataEventHandler evt = RequestDriverDataEvent;
            if (evt != null)
                evt(ID, options, ref data, ref nCookie);
            else
                throw new InvalidOperationException("No Driver Storage Event support.");
        }

        public void OnStoreDriverData(string ID, IRCDriverDataOptions options, IRCDriverData data, int nCookie)
        {
            StoreDriverDataEventHandler evt = StoreDriverData;
            if (evt != null)
                evt(ID, options, data, nCookie);
            else
                throw new InvalidOperationException("No Driver Storage Event support.");
        }


        public void OnUnlockDriverData(string ID, IRCDriverDataOptions options, int nCookie)
        {
            UnlockDriverDataEventHandler evt = UnlockDriverData;
            if (evt != null)
                evt(ID, options, nCookie);
            else
                throw new InvalidOperationException("No Driver Storage Event support.");
        }
    }
}
