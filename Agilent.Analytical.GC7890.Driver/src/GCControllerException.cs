/*
 * Carries a message for the user together with an English copy of it, readable through
 * EnglishMessage.
 */
using System;
using System.Runtime.Serialization;

namespace Agilent.Analytical.GC7890.Driver
{
    [Serializable]
    public class GCControllerException : Exception
    {
        /// <summary>
        /// Set only by the constructors, so the value is fixed once the exception exists.
        /// </summary>
        string m_strEnglishMessage;

        /// <summary>
        /// Returns the English version of the exception message
        /// </summary>
        public string EnglishMessage
        {
            get { return m_strEnglishMessage; }
        }

        /// <summary>
        /// EnglishMessage stays null here.
        /// </summary>
        public GCControllerException()
            : base()
        { }

        public GCControllerException(string messageGlobal)
            : base(messageGlobal)
        {
            m_strEnglishMessage = messageGlobal;
        }

        public GCControllerException(string messageGlobal, Exception inner)
            : base(messageGlobal, inner)
        {
            m_strEnglishMessage = messageGlobal;
        }

        /// <summary>
        /// The localized text becomes Message while the English text is kept apart; the
        /// single-message constructors store the same text in both.
        /// </summary>
        public GCControllerException(string messageLocal, string messageEnglish)
            : base(messageLocal)
        {
            m_strEnglishMessage = messageEnglish;
        }

        public GCControllerException(string messageLocal, string messageEnglish,
            Exception inner)
            : base(messageLocal, inner)
        {
            m_strEnglishMessage = messageEnglish;
        }

        protected GCControllerException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        { }


    }
}
