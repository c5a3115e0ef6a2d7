namespace Agilent.Analytical.GC7890.Driver
{
    #region Using Directives

    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;

    using Agilent.Analytical.WS7890.Client;
    using Agilent.RapidControl.ConfigInterfaces;
    using Agilent.RapidControl.Types;

    #endregion Using Directives

    /// <summary>
    /// Construct the list of recoverable errors that will appear in the Method Window's Advanced Setup tab.
    /// </summary>
    internal class RecoverableErrors
    {

        #region Constants

        /// <summary>
        /// The recoverable error ID for an ALS module error.
        /// </summary>
        public const string ALS_ERROR_ID = "ALS_ERROR";

        /// <summary>
        /// The recoverable error ID for the front stop button.
        /// </summary>
        public const string GC_STOP_BUTTON_ID = "GC_STOP_BUTTON";

        #endregion Constants

        #region Fields

        /// <summary>
        /// The list is built once in the constructor, and Errors returns this same array rather
        /// than a copy.
        /// </summary>
        private RecoverableError[] m_errors;

        #endregion Fields

        #region Properties

        public RecoverableError[] Errors
        {
            get
            {
                return this.m_errors;
            }
        }

        #endregion Properties

        #region Constructors

        /// <summary>
        /// The private constructor forces every instance to be built from a method configuration.
        /// </summary>
        private RecoverableErrors()
        {
            // not allowed.
        }

        /// <summary>
        /// Create the list of recoverable errors.
        /// </summary>
        /// <param name="config">Configuration information about
        /// what will be shown to the user.</param>
        public RecoverableErrors(GCContextualMethod config)
        {
            List<RecoverableError> lstRecoverableErrors = new List<RecoverableError>();

            // The stop-button entry is always present. Its allowed reactions are retry and
            // default(ConfigurableErrorReaction), which is whichever member has the value zero.
            lstRecoverableErrors.Add(new RecoverableError(
                GC_STOP_BUTTON_ID,
                u18N.RECOVERABLE_ERROR_GC_STOP,
                u18N.RECOVERABLE_ERROR_DESC_GC_STOP,
                ConfigurableErrorReaction.Attempt_Retry,
                new ConfigurableErrorReaction[] { ConfigurableErrorReaction.Attempt_Retry, default(ConfigurableErrorReaction) }
                ));

            // The ALS entry is offered only for these two model checks, and only when at least one
            // ALS device is present, so Errors contains either one or two entries.
            if (Utility.IsGCModelNumber(Utility.GC78SeriesModelNumber.GC7890B)
                || Utility.IsGCModelNumber(Utility.GC78SeriesModelNumber.OpenLab_CDS))
            {
                // if any ALS devices are present, they follow the same rules
                if (config.configuration.GCConfiguration.Fixed.ALS.Tray.Present
                    || config.configuration.GCConfiguration.Fixed.ALS.BackInjector.Present
                    || config.configuration.GCConfiguration.Fixed.ALS.FrontInjector.Present)
                {
                    // Tray, back injector and front injector share one ALS_ERROR_ID entry, so a
                    // single reaction setting applies to all of them.
                    lstRecoverableErrors.Add(new RecoverableError(
                        ALS_ERROR_ID,
                        u18N.RECOVERABLE_ERROR_ALS_ERROR,
                        u18N.RECOVERABLE_ERROR_DESC_ALS_ERROR,
                        ConfigurableErrorReaction.Interactive,
                        new ConfigurableErrorReaction[] { ConfigurableErrorReaction.Ignore, ConfigurableErrorReaction.Interactive, default(ConfigurableErrorReaction) }
                        ));
                }
            }
            // The order of entries in the array is the order in which they were added above.
            this.m_errors = lstRecoverableErrors.ToArray();
        }
        #endregion Constructors

    }

    #region Class RecoverableError

    //*********************************************************************
    /// <summary>
    /// A class for describing a user recoverable instrument error, and
    /// their handling for the Status and Advanced Methods Settings pages.
    /// </summary>
    internal class RecoverableError : IRCRecoverableError
    {
        private string m_id;

        private string m_name;

        private string m_description;

        private ConfigurableErrorReaction m_default;

        private ConfigurableErrorReaction[] m_possible;

        #region Constructors

        private RecoverableError()
        {
            // not allowed
        }

        /// <summary>
        /// The arguments are stored as given, with no null or consistency checks. The
        /// possible-reactions array is kept by reference, so a caller that changes it later also
        /// changes PossibleReactions.
        /// </summary>
        public RecoverableError(
            string id,
            string name,
            string description,
            ConfigurableErrorReaction defaultReaction,
            ConfigurableErrorReaction[] possibleReactions)
        {
            this.m_id = id;
            this.m_name = name;
            this.m_description = description;
            this.m_default = defaultReaction;
            this.m_possible = possibleReactions;
        }

        #endregion Constructors

        #region Properties

        public ConfigurableErrorReaction DefaultReaction
        {
            get
            {
                return this.m_default;
            }
        }

        public string Description
        {
            get
            {
                return this.m_description;
            }
        }

        public string ID
        {
            get
            {
                return this.m_id;
            }
        }

        public string Name
        {
            get
            {
                return this.m_name;
            }
        }

        public ConfigurableErrorReaction[] PossibleReactions
        {
            get
            {
                return this.m_possible;
            }
        }

        #endregion Properties
    }

    #endregion Class RecoverableError
}
