/*
 * Lays out a sampler diagram from an AlsSamplePrepConfig: InitializeFromConfig picks a tray
 * control and front and back turret controls, places them in their panels and registers each under
 * a fixed key in vialHolders. Callers then address vials by a single number string, which
 * ExtractTrayInfo maps to a holder key and a position within that holder before color, tooltip,
 * exhausted, blinking or status changes are forwarded to that holder. UpdateStatus repaints vials
 * and rebuilds the resource legend from a resource manager's allocations, while both legend grids
 * draw colored circles in their first column. The vial methods read m_alsConfig, so
 * InitializeFromConfig must have run with a non-null config first.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

using Agilent.Analytical.AutomationEngine.SamplePrep;
using Agilent.Analytical.Als.InjectorProgramming;


namespace Agilent.Analytical.Als.SamplingDiagram
{
	public partial class AlsSamplingUI : UserControl
    {
        /// <summary>
        /// Holds the live vial-holder controls under the keys "TRAY", "FRONT TURRET" and "BACK
        /// TURRET"; ClearAllPanels removes these keys before the setup methods add them again,
        /// because Dictionary.Add throws on a key that is already present.
        /// </summary>
        private Dictionary<string, IVialHolderUI> vialHolders;
        /// <summary>
        /// Set true only in the tray-model branch of InitializeFromConfig that also shows turrets;
        /// it turns present towers into resource turrets, allows the heated and cooled tray control
        /// and is the only case in which ShowHelp opens help.
        /// </summary>
        private bool isWorkbench;
        /// <summary>
        /// Configuration from the last InitializeFromConfig call; ExtractTrayInfo, ClearAllVials
        /// and ClearAllExceptSequenceVials read its tray and tower entries on every call.
        /// </summary>
        private AlsSamplePrepConfig m_alsConfig;

        /// <summary>
        /// A turret reporting exactly this many samples gets the 50-vial control, whatever turret
        /// type CreateTurret is asked for.
        /// </summary>
        readonly int TURRET_50_VIALS = 50;

        /// <summary>
        /// A tray with exactly this many positions is drawn as the round tray; ClearAllVials also
        /// compares against it to choose the empty-vial color.
        /// </summary>
        const int ROUND_TRAY_POSITIONS = 100;

        public AlsSamplingUI()
		{
			InitializeComponent();
            // Capacity 3 matches the three holder keys the setup methods use.
            vialHolders = new Dictionary<string, IVialHolderUI>(3);
        }

        /// <summary>
        /// Rebuilds the diagram from scratch: panels and holder keys are cleared, then the tray
        /// model decides whether the tray, the turrets or both are shown and whether the status
        /// widgets appear. With a null config the panels are only emptied and everything else is
        /// left as it was.
        /// </summary>
        public void InitializeFromConfig(AlsSamplePrepConfig config)
        {
            m_alsConfig = config;
            isWorkbench = false;
            // Clearing first keeps the later vialHolders.Add calls from meeting keys left by an
            // earlier configuration.
            ClearAllPanels();

            // Both flags start false, so a config with neither a tray nor a tower gets no turret
            // controls and only has its tray panel hidden below.
            bool bShowTray = false;
            bool bShowTurrets = false;

            if (config != null)
            {
                // The sequence legend is refilled on every call; InitSequenceLegendTable clears
                // its rows first, so it does not grow by four rows per call.
                InitSequenceLegendTable();
                //setting up the tray
                //test whether the tray is present or not
                if (config.Tray.Present)
                {
                    // Every present tray is shown; only the second model below also turns on the
                    // turrets, the workbench flag and the status widgets, while this model and the
                    // fallback branch hide the status widgets.
                    if (config.Tray.Model == "G4514A")
                    {
                        bShowTray = true;
                        bShowTurrets = false;
                        // Hide EZSP status UIs for standalone sampler
                        ShowEZSPStatusUIs(false);
                    }
                    else if (config.Tray.Model == "G8130A")
                    {
                        bShowTray = true;
                        bShowTurrets = true;
                        // Show EZSP status UIs for workbench
                        isWorkbench = true;
                        ShowEZSPStatusUIs(true);
                    }
                    else
                    {
                        bShowTray = true;
                        bShowTurrets = false;
                        ShowEZSPStatusUIs(false);
                    }
                }
                else if (config.Tower[0].Present || config.Tower[1].Present)
                {
                    // no tray, but turret
                    bShowTray = false;
                    // Without a tray, turrets are shown when either tower is present; each tower
                    // is then checked separately below.
                    bShowTurrets = true;
                    ShowEZSPStatusUIs(false);
                }

                if (bShowTurrets)
                {
                    //setting up the Front turret
                    //test whether the Front turret present or not
                    if (config.Tower[0].Present)
                    {
                        // On a workbench each present tower becomes a resources turret;
                        // CreateTurret builds a control for that type only when the tower reports
                        // 50 samples, otherwise nothing is added to the panel and no key is
                        // registered.
                        if (isWorkbench)
                        {
                            // default for workbench is resources turret
                            SetupFrontTurret(TrayType.RESOURCES_TURRET, i18N.IDS_Front, config.Tower[0].TurretMaxSamples);
                        }
                        else if (config.Tower[0].Model == "G4513A" || config.Tower[0].Model == "G4567A")           // G4513A/G4567A (scales down to 3, may have extra row for backwards compatibility)
                        {
                            // check if this is actually a 3-row turret or a transfer turret
                            if (config.Tower[0].TurretMaxSamples > 3)
                                SetupFrontTurret(TrayType.STANDALONE_TURRET, i18N.IDS_Front, config.Tower[0].TurretMaxSamples);
                            else
                                SetupFrontTurret(TrayType.TRANSFER_TURRET, i18N.IDS_Front, config.Tower[0].TurretMaxSamples);

                        }
                        else
                        {
                            // Tower models other than the two named above use the legacy controls,
                            // chosen by exact sample count in CreateOldTurret.
                            SetupOldFrontTurret(TrayType.STANDALONE_TURRET, i18N.IDS_Front, config.Tower[0].TurretMaxSamples);
                        }

                    }
                    else
                    {
                        // no front turret
                        SetFrontTurretVisible(false);
                    }

                    //setting up the Back turret
                    if (config.Tower[1].Present)
                    {
                        // The back tower follows the same choice as the front one, with the
                        // caption taken from i18N.IDS_Back.
                        if (isWorkbench)
                        {
                            // default for workbench is resources turret
                            SetupBackTurret(TrayType.RESOURCES_TURRET, i18N.IDS_Back, config.Tower[1].TurretMaxSamples);
                        }
                        else if (config.Tower[1].Model == "G4513A" || config.Tower[1].Model == "G4567A")        // G4513A/G4567A (scales down to 3, may have extra row for backwards compatibility)
                        {
                            // check if this is actually a 3-row turret or a transfer turret
                            if (config.Tower[1].TurretMaxSamples > 3)
                                SetupBackTurret(TrayType.STANDALONE_TURRET, i18N.IDS_Back, config.Tower[1].TurretMaxSamples);
                            else
                                SetupBackTurret(TrayType.TRANSFER_TURRET, i18N.IDS_Back, config.Tower[1].TurretMaxSamples);

                        }
                        else
                        {
                            // Same legacy choice as the front tower; a sample count with no legacy
                            // control leaves the back panel empty.
                            SetupOldBackTurret(TrayType.STANDALONE_TURRET, i18N.IDS_Back, config.Tower[1].TurretMaxSamples);
                        }

                    }
                    else
                    {
                        // no back turret
                        SetBackTurretVisible(false);
                    }

                }

                // A tray is typed ROUND_TRAY only at exactly 100 positions; any other count, for
                // example 150, gets TrayType.TRAY.
                if (bShowTray)
                {
                    // workbench 2-row tray has positions=100
                    if (config.Tray.Positions == AlsSamplingUI.ROUND_TRAY_POSITIONS)
                    {
                        SetupTray(config.Tray, TrayType.ROUND_TRAY);
                    }
                    else
                    {
                        SetupTray(config.Tray, TrayType.TRAY);
                    }
                }
                else
                {
                    // no tray
                    SetTrayVisible(false);
                }
            }
        }

        /// <summary>
        /// These three setters only toggle panel visibility; they neither clear the panel nor touch
        /// vialHolders.
        /// </summary>
        private void SetFrontTurretVisible(bool visible)
        {
            FrontTurretPanel.Visible = visible;
        }

        private void SetBackTurretVisible(bool visible)
        {
            BackTurretPanel.Visible = visible;
        }
        private void SetTrayVisible(bool visible)
        {
            TrayPanel.Visible = visible;
        }

        /// <summary>
        /// Empties each panel and drops its holder key so the setup methods can register new
        /// controls; Dictionary.Remove on a missing key just returns false, so this also works on a
        /// freshly built control.
        /// </summary>
        private void ClearAllPanels()
        {
            TrayPanel.Controls.Clear();
            vialHolders.Remove("TRAY");

            FrontTurretPanel.Controls.Clear();
            vialHolders.Remove("FRONT TURRET");

            BackTurretPanel.Controls.Clear();
            vialHolders.Remove("BACK TURRET");
        }

		/// <summary>
		/// A heated and cooled tray wins on a workbench when the config is an AlsTrayConfig2
		/// reporting HeatingAndCooling; otherwise Type selects the round tray or the plain tray.
		/// </summary>
		private void SetupTray(AlsTrayConfig config, TrayType Type)
		{
			UserControl ctlTray = null;

            // The as cast yields null for a plain AlsTrayConfig, which skips the temperature check
            // instead of throwing.
            if (isWorkbench &&
                (config as AlsTrayConfig2) != null &&
                (config as AlsTrayConfig2).TemperatureSupport == TrayTemperatureSupport.HeatingAndCooling)
            {
				ctlTray = new TrayWithHeatingAndCooling();
            }
            else
            {
                // 2-row tray has same type enumeration, but with positions = 100 and name "Round Tray"
                if (Type == TrayType.ROUND_TRAY)
                {
                    ctlTray = new RoundTray();
                }
				else
				{
					ctlTray = new TrayUI();
				}
            }

			// Dock is not set here, unlike in the turret setup methods, so the tray control keeps
			// its own size and position inside the panel.
			TrayPanel.Controls.Add(ctlTray);
			TrayPanel.Visible = true;

			// This key lets ExtractTrayInfo route tray vial numbers to the control;
			// UpdateHeatedCooledTrayTemps also looks it up and casts it back.
			vialHolders.Add("TRAY", ctlTray as IVialHolderUI);
		}

        /// <summary>
        /// Resets every vial to an empty look. With a tray, positions 1 to Positions are set; trays
        /// above 100 positions use Transparent and the rest DarkGray, so a 100-position round tray
        /// gets DarkGray. Without a tray, turret vials are addressed with the 100 and 200 offsets
        /// ExtractTrayInfo expects and set to Gray.
        /// </summary>
        public void ClearAllVials()
        {
            Color vialColor;

            if (m_alsConfig.Tray.Present)
            {
                if (m_alsConfig.Tray.Positions > AlsSamplingUI.ROUND_TRAY_POSITIONS)
                {
                    vialColor = Color.Transparent;
                }
                else
                {
                    vialColor = Color.DarkGray;
                }
                for (int i = 1; i <= m_alsConfig.Tray.Positions; i++)
                {
                    SetVialColor(i.ToString(), vialColor);
                }
            }
            else
            {
                // no tray. need to use 100/200 offsets to find turret vials
                if (m_alsConfig.Tower[0].Present)
                {
                    // For a front turret of 8 samples this visits "101" to "108", which
                    // ExtractTrayInfo maps back to positions 1 to 8.
                    for (int i = TOWER1_OFFSET + 1; i <= TOWER1_OFFSET + m_alsConfig.Tower[0].TurretMaxSamples; i++)
                    {
                        SetVialColor(i.ToString(), Color.Gray);
                    }
                }

                if (m_alsConfig.Tower[1].Present)
                {
                    // Back turret vials run from 201 upward; 27 samples gives "201" to "227".
                    for (int i = TOWER2_OFFSET + 1; i <= TOWER2_OFFSET + m_alsConfig.Tower[1].TurretMaxSamples; i++)
                    {
                        SetVialColor(i.ToString(), Color.Gray);
                    }
                }
            }
        }

        /// <summary>
        /// Vial number strings that ClearAllExceptSequenceVials leaves untouched on the tray; the
        /// setter stores the caller's list reference itself.
        /// </summary>
        private List<string> sequenceVials = new List<string>();
        public List<string> SequenceVials
        {
            get
            {
                return sequenceVials;
            }
            set
            {
                sequenceVials = value;
            }
        }

        /// <summary>
        /// Resets tray vials that are not sequence vials to Transparent with an empty tooltip, so
        /// sequence vials keep whatever was drawn on them. Turret vials are all reset to Gray with
        /// an empty tooltip, sequence vials included.
        /// </summary>
        [CLSCompliant(false)]
        public void ClearAllExceptSequenceVials(IEzspResourceManager resMgr)
        {
            // Used as a set: the ContainsKey check skips duplicates in SequenceVials, which Add
            // would otherwise throw on.
            Dictionary<string, string> vials = new Dictionary<string, string>();

            foreach (string s in SequenceVials)
            {
                if (!vials.ContainsKey(s))
                    vials.Add(s, s);
            }

            if (m_alsConfig.Tray.Present)
            {
                for (int i = 1; i <= m_alsConfig.Tray.Positions; i++)
                {
                    // Matching is by exact string against i.ToString(), so a sequence entry must
                    // be plain decimal digits such as "5" to be kept.
                    if (!vials.Keys.Contains(i.ToString()))
                    {
                        SetVialColor(i.ToString(), Color.Transparent);
                        SetVialTooltip(i.ToString(), string.Empty);
                    }
                }
            }
            else
            {
                // no tray. need to use 100/200 offsets to find turret vials
                if (m_alsConfig.Tower[0].Present)
                {
                    for (int i = TOWER1_OFFSET + 1; i <= TOWER1_OFFSET + m_alsConfig.Tower[0].TurretMaxSamples; i++)
                    {
                        SetVialColor(i.ToString(), Color.Gray);
                        SetVialTooltip(i.ToString(), string.Empty);
                    }
                }

                if (m_alsConfig.Tower[1].Present)
                {
                    for (int i = TOWER2_OFFSET + 1; i <= TOWER2_OFFSET + m_alsConfig.Tower[1].TurretMaxSamples; i++)
                    {
                        SetVialColor(i.ToString(), Color.Gray);
                        SetVialTooltip(i.ToString(), string.Empty);
                    }
                }
            }
        }

        /// <summary>
        /// Returns false and changes nothing when the number does not map to a holder; otherwise
        /// passes the holder-relative position on. The other vial setters below follow the same
        /// pattern.
        /// </summary>
        public bool SetVialColor(string vialNum, Color color)
        {
            int trayVialNumber;
            string keyName;
            // The mapped key must have a registered holder, because the dictionary indexer throws
            // for a missing key.
            if (ExtractTrayInfo(vialNum, out trayVialNumber, out keyName))
            {
                vialHolders[keyName].SetVialColor(trayVialNumber, color);
                return true;
            }
            return false;

        }

        /// <summary>
        /// Used by the clear methods with an empty string and by UpdateStatus with the allocation
        /// summary.
        /// </summary>
        public bool SetVialTooltip(string vialNum, string tooltip)
        {
            int trayVialNumber;
            string keyName;
            if (ExtractTrayInfo(vialNum, out trayVialNumber, out keyName))
            {
                vialHolders[keyName].SetVialTooltip(trayVialNumber, tooltip);
                return true;
            }
            return false;
        }

        /// <summary>
        /// UpdateStatus calls this for every location of a resource vial allocation to mark used-up
        /// vials.
        /// </summary>
        public bool SetVialExhausted(string vialNum, bool isExhausted)
        {
            int trayVialNumber;
            string keyName;
            if (ExtractTrayInfo(vialNum, out trayVialNumber, out keyName))
            {
                vialHolders[keyName].SetVialExhausted(trayVialNumber, isExhausted);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same routing as SetVialColor; the blinking itself is handled by the holder control.
        /// </summary>
        public bool SetVialBlinking(string vialNum, bool blinking)
        {
            int trayVialNumber;
            string keyName;
            if (ExtractTrayInfo(vialNum, out trayVialNumber, out keyName))
            {
                vialHolders[keyName].SetVialBlinking(trayVialNumber, blinking);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same routing as SetVialColor; the holder decides how the status color is shown next to
        /// the vial color.
        /// </summary>
        public bool SetVialStatus(string vialNum, Color color)
        {
            int trayVialNumber;
            string keyName;
            if (ExtractTrayInfo(vialNum, out trayVialNumber, out keyName))
            {
                vialHolders[keyName].SetVialStatus(trayVialNumber, color);
                return true;
            }
            return false;
        }

        //start setting up the front turret
        public void SetupFrontTurret(TrayType trayType, string label, int iMaxVials)
		{
            // CreateTurret returns null for types it has no control for; then the panel, its
            // visibility and vialHolders are left unchanged.
            IVialHolderUI pUI = CreateTurret(trayType, iMaxVials);
            if (pUI != null)
		    {
                FrontTurretPanel.Controls.Add(pUI.GetUserControl());
                FrontTurretPanel.Visible = true;

                // Fill docking makes the turret control take the whole panel, which the table
                // layout sizes.
                pUI.GetUserControl().Dock = DockStyle.Fill;
                pUI.SetCaption(label);

                // Add throws if a front turret key is already present, so this relies on
                // ClearAllPanels having removed it.
                vialHolders.Add("FRONT TURRET", pUI);
		    }
		}


        /// <summary>
        /// Same steps as SetupFrontTurret but with the legacy control table; trayType is not read.
        /// </summary>
        public void SetupOldFrontTurret(TrayType trayType, string label, int iTurretMaxSamples)
        {
            IVialHolderUI pUI = CreateOldTurret(iTurretMaxSamples);
            if (pUI != null)
            {
                FrontTurretPanel.Controls.Add(pUI.GetUserControl());
                FrontTurretPanel.Visible = true;

                pUI.GetUserControl().Dock = DockStyle.Fill;
                pUI.SetCaption(label);

                vialHolders.Add("FRONT TURRET", pUI);
            }
        }

        /// <summary>
        /// Legacy turrets exist only for 1, 3, 8, 22 and 27 vials; any other count, for example 10,
        /// returns null.
        /// </summary>
        private IVialHolderUI CreateOldTurret(int iVials)
        {
            IVialHolderUI pUI = null;

            // legacy turret
            switch (iVials)
            {
                case 1: pUI = new turret_1vial(); break;
                case 3: pUI = new turret_3vial(); break;
                case 8: pUI = new turret_8vial(); break;
                case 22: pUI = new turret_22vial(); break;
                case 27: pUI = new turret_27vial(); break;
                default:
                    break;
            }

            return pUI;
        }

        /// <summary>
        /// Count wins over type: 50 samples gives the 50-vial turret even for TRANSFER_TURRET.
        /// Otherwise STANDALONE_TURRET and TRANSFER_TURRET each map to one control and every other
        /// type, RESOURCES_TURRET included, returns null. For the two named tower models
        /// InitializeFromConfig asks for STANDALONE_TURRET above 3 samples and TRANSFER_TURRET at 3
        /// or fewer.
        /// </summary>
        private IVialHolderUI CreateTurret(TrayType trayType, int iMaxVials)
        {
            IVialHolderUI pUI = null;

            if (iMaxVials == TURRET_50_VIALS)
            {
                pUI = new turret_50vial();
            }
            else
            {
                switch (trayType)
                {
                    case TrayType.STANDALONE_TURRET:
                        pUI = new StandAloneTurretUI();
                        break;

                    case TrayType.TRANSFER_TURRET:
                        pUI = new TransferTurretUI();
                        break;

                    default:
                        break;
                }
            }

            return pUI;
        }

        /// <summary>
        /// Mirrors SetupFrontTurret for the back panel and the "BACK TURRET" key.
        /// </summary>
        public void SetupBackTurret(TrayType trayType, string label, int iMaxVials)
        {
            IVialHolderUI pUI = CreateTurret(trayType, iMaxVials);
            if (pUI != null)
            {
                BackTurretPanel.Controls.Add(pUI.GetUserControl());
                BackTurretPanel.Visible = true;

                pUI.GetUserControl().Dock = DockStyle.Fill;
                pUI.SetCaption(label);

                vialHolders.Add("BACK TURRET", pUI);
            }
        }

        /// <summary>
        /// Mirrors SetupOldFrontTurret for the back panel; trayType is not read.
        /// </summary>
        public void SetupOldBackTurret(TrayType trayType, string label, int iTurretMaxSamples)
        {
            IVialHolderUI pUI = CreateOldTurret(iTurretMaxSamples);
            if (pUI != null)
            {
                BackTurretPanel.Controls.Add(pUI.GetUserControl());
                BackTurretPanel.Visible = true;

                pUI.GetUserControl().Dock = DockStyle.Fill;
                pUI.SetCaption(label);

                vialHolders.Add("BACK TURRET", pUI);
            }
        }

        /// <summary>
        /// Without a tray, turret vials are numbered with an offset per tower: front position n is
        /// n+100 and back position n is n+200.
        /// </summary>
        const int TOWER1_OFFSET = 100;
        const int TOWER2_OFFSET = 200;

        /// <summary>
        /// Maps a vial number to the vial holder that shows it and its number within that holder.
        /// </summary>
        /// <param name="vialNumber">The vial number to be mapped</param>
        /// <param name="vialNum">Corespondent number on the tray</param>
        /// <param name="keyName">The corespondent key in the <see cref="vialHolders"/> for corespondent tray.</param>
        /// <returns>True if the conversion happens, otherwise False</returns>
        private bool ExtractTrayInfo(string vialNumber, out int vialNum, out string keyName)
        {
            // Outputs are set before any return, so callers get 0 and the front-turret key when
            // mapping fails.
            vialNum = 0;
            keyName = "FRONT TURRET"; // default

            int vialNumInt;
            // Non-numeric input such as "A1" fails TryParse and the method returns false.
            if (int.TryParse(vialNumber, out vialNumInt))
            {
                // With a tray every number is treated as a tray number and the turret offsets are
                // never tried, so "105" maps to tray position 105 if it lies within
                // Util.MIN_VIALS_TR and Util.MAX_VIALS_TR and fails otherwise.
                if (m_alsConfig.Tray.Present)
                {
                    // TRAY
                    if (vialNumInt >= Util.MIN_VIALS_TR && vialNumInt <= Util.MAX_VIALS_TR)
                    {
                        // when tray is present the vialNum will be between 1-150
                        vialNum = vialNumInt;
                        keyName = "TRAY";
                        return true;
                    }
                }
                else
                {
                    // no tray. need to use 100/200 offsets to find turret vials
                    if (m_alsConfig.Tower[1].Present && vialNumInt >= TOWER2_OFFSET && vialNumInt <= TOWER2_OFFSET + m_alsConfig.Tower[1].TurretMaxSamples)
                    {
                        // The back range is tested first; with a 50-sample back turret "215"
                        // becomes back position 15.
                        vialNum = vialNumInt - TOWER2_OFFSET;
                        keyName = "BACK TURRET";
                        return true;
                    }
                    else if (m_alsConfig.Tower[0].Present)
                    {
                        // "105" becomes front position 5 when the front turret has at least 5
                        // samples.
                        if (vialNumInt >= TOWER1_OFFSET && vialNumInt <= TOWER1_OFFSET + m_alsConfig.Tower[0].TurretMaxSamples)
                        {
                            vialNum = vialNumInt - TOWER1_OFFSET;
                            keyName = "FRONT TURRET";
                            return true;
                        }
                        else if (vialNumInt >= 1 && vialNumInt <= m_alsConfig.Tower[0].TurretMaxSamples)
                        {
                            // Plain numbers from 1 to the front turret's sample count are also
                            // accepted as front positions, so "7" on an 8-sample turret maps to 7
                            // unchanged.
                            vialNum = vialNumInt;
                            keyName = "FRONT TURRET";
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Rebuilds the resource view from resMgr: the legend is emptied and non-sequence vials
        /// reset, then each vial and hole allocation colors its locations, sets their tooltips and
        /// adds a legend row. A null resMgr returns at once and leaves the display as it was.
        /// </summary>
        [CLSCompliant(false)]
        public void UpdateStatus(IEzspResourceManager resMgr)
        {
            if (resMgr == null) return;

            // Drawing stays suspended across the whole rebuild and is resumed at the end of the
            // method.
            NativeMethods.SuspendDrawing(this);

            resourceLegendTable.Rows.Clear();
            ClearAllExceptSequenceVials(resMgr);

            foreach (IEzspVialAllocation vialAlloc in resMgr.IVialAllocations)
            {
                // One tooltip text per allocation is shared by all its locations and stored as its
                // legend row's Tag.
                StringBuilder sbToolTip = new StringBuilder();

                if (vialAlloc.EzspLayout != null)
                {
                    // By-use resources report remaining uses and by-volume ones remaining volume;
                    // the name, type and range lines are built the same way in both.
                    if (vialAlloc.EzspLayout.ByUse)
                    {
                        sbToolTip.AppendLine(string.Format(i18N.ResourceName, vialAlloc.EzspLayout.DisplayName));
                        sbToolTip.AppendLine(string.Format(i18N.ResourceTypeByUse, LocalizedResourceType(vialAlloc.EzspLayout.ResourceType)));
                        sbToolTip.AppendLine(string.Format(i18N.ResourceVialRange, vialAlloc.EzspLayout.VialRangeSpec));
                        sbToolTip.AppendLine(string.Format(i18N.ResourceRemainingUses, vialAlloc.RemainingUses));
                    }
                    else
                    {
                        sbToolTip.AppendLine(string.Format(i18N.ResourceName, vialAlloc.EzspLayout.DisplayName));
                        sbToolTip.AppendLine(string.Format(i18N.ResourceTypeByVolume, LocalizedResourceType(vialAlloc.EzspLayout.ResourceType)));
                        sbToolTip.AppendLine(string.Format(i18N.ResourceVialRange, vialAlloc.EzspLayout.VialRangeSpec));
                        sbToolTip.AppendLine(string.Format(i18N.ResourceRemainingVolume, vialAlloc.RemainingVolume));
                    }

                    // Without layout info no vial is colored and no legend row is added, although
                    // the tooltip text was built.
                    if (vialAlloc.EzspLayout.EszpLayoutInfo != null)
                    {
                        sbToolTip.AppendLine(string.Format(i18N.ColorName, vialAlloc.EzspLayout.EszpLayoutInfo.LayoutColorName));

                        // vials before the current location are exhausted
                        bool isExhausted = true;

                        // isExhausted walks the locations in order: true before the current
                        // location, decided at it, and carried unchanged to every later one.
                        // Example: locations 1, 2, 3 with current 2 and 4 uses left gives 1
                        // exhausted and 2, 3 not; with 0 uses left all three are exhausted. If the
                        // current location is never met, every location is exhausted.
                        foreach (IEzspLocation location in vialAlloc.EzspLayout.EzspLayoutLocations)
                        {
                            // LayoutColor is a KnownColor value; it is converted here for the vial
                            // and stored unconverted in the legend row.
                            SetVialColor(location.Name, Color.FromKnownColor(vialAlloc.EzspLayout.EszpLayoutInfo.LayoutColor));
                            SetVialTooltip(location.Name, sbToolTip.ToString());

                            // the current location and the ones after it are exhausted only when nothing is left
                            if (location.Name == vialAlloc.CurrentVialLocation.Name)
                            {
                                isExhausted = false;

                                if (vialAlloc.EzspLayout.ByUse && vialAlloc.RemainingUses == 0)
                                {
                                    isExhausted = true;
                                }
                                else if (!vialAlloc.EzspLayout.ByUse && vialAlloc.RemainingVolume < 0.01)
                                {
                                    // by volume device is exhausted when less than 0.01 mL remains
                                    isExhausted = true;
                                }
                            }

                            SetVialExhausted(location.Name, isExhausted);
                        }
                       
                        // The first cell gets the raw KnownColor, which
                        // resourceLegendTable_CellPainting casts back to draw the circle.
                        int row = resourceLegendTable.Rows.Add(vialAlloc.EzspLayout.EszpLayoutInfo.LayoutColor,
                            vialAlloc.EzspLayout.DisplayName,
                            vialAlloc.EzspLayout.VialRangeSpec);

                        // resourceLegendTable_CellFormatting reads this Tag for the cell tooltips,
                        // so every row added here is given one.
                        resourceLegendTable.Rows[row].Tag = sbToolTip.ToString();
                    }
                }
            }

            // Hole allocations use the same steps without an exhausted state; a null layout still
            // yields a tooltip holding only the type line, but no vials change and no legend row
            // is added.
            foreach (IEzspHoleAllocation holeAlloc in resMgr.IHoleAllocations)
            {
                StringBuilder sbToolTip = new StringBuilder();

                if (holeAlloc.EzspLayout != null)
                {
                    sbToolTip.AppendLine(string.Format(i18N.ResourceName, holeAlloc.EzspLayout.DisplayName));
                }

                // The type line is always the localized hole type, not a type taken from the
                // layout.
                sbToolTip.AppendLine(LocalizedResourceType(EzspResourceTypeEnum.EzspResourceHole));

                if (holeAlloc.EzspLayout != null)
                {
                    sbToolTip.AppendLine(string.Format(i18N.ResourceVialRange, holeAlloc.EzspLayout.VialRangeSpec));

                    if (holeAlloc.EzspLayout.EszpLayoutInfo != null)
                    {
                        sbToolTip.AppendLine(string.Format(i18N.ColorName, holeAlloc.EzspLayout.EszpLayoutInfo.LayoutColorName));
                    }

                    foreach (IEzspLocation location in holeAlloc.EzspLayout.EzspLayoutLocations)
                    {
                        // Without layout info the locations get the tooltip but keep the color
                        // ClearAllExceptSequenceVials left on them.
                        if (holeAlloc.EzspLayout.EszpLayoutInfo != null)
                            SetVialColor(location.Name, Color.FromKnownColor(holeAlloc.EzspLayout.EszpLayoutInfo.LayoutColor));
                        SetVialTooltip(location.Name, sbToolTip.ToString());
                    }
                }

                // A legend row needs both a layout and its info, because the row carries the
                // layout color.
                if (holeAlloc.EzspLayout != null && holeAlloc.EzspLayout.EszpLayoutInfo != null)
                {
                    int row = resourceLegendTable.Rows.Add(holeAlloc.EzspLayout.EszpLayoutInfo.LayoutColor,
                        holeAlloc.EzspLayout.DisplayName,
                        holeAlloc.EzspLayout.VialRangeSpec);

                    resourceLegendTable.Rows[row].Tag = sbToolTip.ToString();
                }
            }

            NativeMethods.ResumeDrawing(this);
        }

        /// <summary>
        /// A null or empty command shows the localized idle text instead.
        /// </summary>
        public void UpdateCurrentEzspStep(string currentCommand)
        {
            currentStepToolLabel.Text = string.IsNullOrEmpty(currentCommand) ? i18N.Idle : currentCommand;
        }

        /// <summary>
        /// Passes the readings on only when the tray holder is the heated and cooled control; for
        /// any other tray control the as cast gives null and the call does nothing.
        /// </summary>
        public void UpdateHeatedCooledTrayTemps(double heaterActual, string heaterSetpoint, double centerActual, double coolerActual, string coolerSetpoint)
        {
            IVialHolderUI holder = vialHolders["TRAY"];
            if (holder != null)
            {
                TrayWithHeatingAndCooling ctrl = holder as TrayWithHeatingAndCooling;
                if (ctrl != null)
                {
                    ctrl.UpdateStatus(heaterActual, heaterSetpoint, centerActual, coolerActual, coolerSetpoint);
                }
            }
        }

        /// <summary>
        /// Writes the vial heater readings to the actual label, the setpoint label and the toolbar
        /// button. "Off" shows the Off text, any other non-empty setpoint is shown with the unit,
        /// and a null or empty setpoint leaves the setpoint label unchanged. Example: actual 40 and
        /// setpoint "50" gives button text "40 degC  (50 degC)", where degC is the localized unit
        /// text.
        /// </summary>
        public void UpdateVialHeaterTemperature(float actual, string setpoint)
        {
            if (!string.IsNullOrEmpty(setpoint))
            {
                // string.Compare with ignoreCase true, so "off" and "OFF" match as well.
                if (string.Compare(setpoint, "Off", true) == 0)
                {
                    vialHeaterActualLabel.Text = String.Format("{0} {1}", actual, i18N.degC);

                    //Set the setpoint
                    vialHeaterSetpointLabel.Text = String.Format("{0}", i18N.Off);

                    //Set the button Text
                    VialHeaterTemperatureBtn.Text = String.Format("{0} {1}  ({2})", actual, i18N.degC, i18N.Off);
                }
                else
                {
                    vialHeaterActualLabel.Text = String.Format("{0} {1}", actual, i18N.degC, setpoint, i18N.degC);

                    //Set the setpoint
                    vialHeaterSetpointLabel.Text = String.Format("{0} {1}", setpoint, i18N.degC);

                    //Set the button Text
                    VialHeaterTemperatureBtn.Text = String.Format("{0} {1}  ({2} {3})", actual, i18N.degC, setpoint, i18N.degC);
                }
            }
            else
            {
                vialHeaterActualLabel.Text = String.Format("{0} {1}", actual, i18N.degC);

                //Set the button Text
                VialHeaterTemperatureBtn.Text = String.Format("{0} {1}", actual, i18N.degC);
            }
        }

        /// <summary>
        /// Unlisted enum values fall back to their enum name, so a new resource type still shows
        /// some text.
        /// </summary>
        static string LocalizedResourceType(EzspResourceTypeEnum resourceType)
        {
            switch (resourceType)
            {
                case EzspResourceTypeEnum.EzspResourceChemical:
                    return i18N.ChemicalResource;
                case EzspResourceTypeEnum.EzspResourceContainer:
                    return i18N.EmptyContainer;
                case EzspResourceTypeEnum.EzspResourceHole:
                    return i18N.TrayLocation;
                case EzspResourceTypeEnum.EzspResourceVial:
                    return i18N.TurretLocation;
                default:
                    return resourceType.ToString();
            }
        }

        /// <summary>
        /// Draws a filled, black-outlined circle in the color column and marks the cell handled so
        /// the default text is not drawn. The circle is inset 5 px and its diameter is the cell
        /// height minus 10; a 22 px row gives a 12 px circle at left+5, top+5.
        /// </summary>
        private void resourceLegendTable_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            int colorSquareCol = resourceLegendTable.Columns["ResourceColorTextCol"].Index;
            // Paint the color circle of the resource.
            if (e.ColumnIndex == colorSquareCol)
            {
                DataGridViewCell icon = resourceLegendTable.Rows[e.RowIndex].Cells[colorSquareCol];
                if (icon != null)
                {
                    // Draw a background for the cell.
                    e.AdvancedBorderStyle.All = DataGridViewAdvancedCellBorderStyle.None;
                    try
                    {
                        // If the value is not a boxed KnownColor the cast throws, the catch leaves
                        // Handled false and default painting runs; the designer gives this column
                        // a fore color equal to its background, so the raw text does not show.
                        KnownColor kColor = (KnownColor)icon.Value;
                        // Draw the cell background.
                        using (SolidBrush br = new SolidBrush(Color.FromKnownColor(kColor)))
                        {
                            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
                            e.PaintBackground(e.CellBounds, true);
                            Point imgUpperLeft = new Point(e.CellBounds.Left + 5, e.CellBounds.Top + 5);
                            Rectangle imgBounds = new Rectangle(imgUpperLeft, new Size(e.CellBounds.Height - 10, e.CellBounds.Height - 10));
                            e.Graphics.FillEllipse(br, imgBounds);
                            e.Graphics.DrawEllipse(new Pen(Brushes.Black, 1), imgBounds);
                            e.Handled = true;
                        }
                    }
                    catch (InvalidCastException)
                    {
                    }
                }
            }
        }
        /// <summary>
        /// Toggles the splitter, legend, status toolbar and heater widgets together;
        /// InitializeFromConfig shows them only in the workbench branch.
        /// </summary>
        private void ShowEZSPStatusUIs(bool show)
        {
            // Show/Hide status uis and legend table
            splitter1.Visible = show;
            legendGroupBox.Visible = show;
            statusToolStrip.Visible = show;
            pictureBox1.Visible = show;
            vialHeaterActualLabel.Visible = show;
            panel1.Visible = show;
        }

        /// <summary>
        /// Four fixed rows pair a Util state color with its localized label; the first cell must
        /// hold a Color, because SequenceLegendDataGridView_CellPainting casts it to Color.
        /// </summary>
        private void InitSequenceLegendTable()
        {
            SequenceLegendDataGridView.Rows.Clear();
            // add colors and text matching our device states
            SequenceLegendDataGridView.Rows.Add(Util.READY_COLOR, i18N.Pending);
            SequenceLegendDataGridView.Rows.Add(Util.INPROCESS_COLOR, i18N.InProcess);
            SequenceLegendDataGridView.Rows.Add(Util.FAIL_COLOR, i18N.Error);
            SequenceLegendDataGridView.Rows.Add(Util.SUCCEED_COLOR, i18N.Done);
        }

        /// <summary>
        /// Same circle drawing as the resource legend, but the cell holds a Color rather than a
        /// KnownColor.
        /// </summary>
        private void SequenceLegendDataGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            int colorSquareCol = SequenceLegendDataGridView.Columns["SequenceColorCol"].Index;
            // Paint the color circle of the state.
            if (e.ColumnIndex == colorSquareCol)
            {
                DataGridViewCell icon = SequenceLegendDataGridView.Rows[e.RowIndex].Cells[colorSquareCol];
                if (icon != null)
                {
                    try
                    {
                        // A value that is not a boxed Color lands in the catch, and the cell then
                        // falls back to default painting.
                        Color col = (Color)icon.Value;
                        // Draw the cell background.
                        using (SolidBrush br = new SolidBrush(col))
                        {
                            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
                            e.PaintBackground(e.CellBounds, true);
                            Point imgUpperLeft = new Point(e.CellBounds.X + 5, e.CellBounds.Y + 5);
                            Rectangle imgBounds = new Rectangle(imgUpperLeft, new Size(e.CellBounds.Height - 10, e.CellBounds.Height - 10));
                            e.Graphics.FillEllipse(br, imgBounds);
                            e.Graphics.DrawEllipse(new Pen(Brushes.Black, 1), imgBounds);
                            e.Handled = true;
                        }
                    }
                    catch (InvalidCastException)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Copies the row's Tag text into the formatted cell's tooltip, so hovering any column of a
        /// resource row shows the allocation summary built in UpdateStatus.
        /// </summary>
        private void resourceLegendTable_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataGridViewCell statusCell = resourceLegendTable.Rows[e.RowIndex].Cells[e.ColumnIndex];
            if (statusCell != null)
            {
                statusCell.ToolTipText = resourceLegendTable.Rows[e.RowIndex].Tag.ToString();
            }
        }

        /// <summary>
        /// The toolbar help button and every HelpRequested handler in this class route to ShowHelp.
        /// </summary>
        private void toolStripButtonHelp_Click(object sender, EventArgs e)
        {
            ShowHelp();
        }

        private void AlsSamplingUI_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            ShowHelp();
        }

        /// <summary>
        /// Help opens only on the workbench; for any other configuration every trigger that routes
        /// here does nothing.
        /// </summary>
        private void ShowHelp()
        {
            if (isWorkbench)
            {
                HelpInfo.ShowHelp("Configuration/Instrument_Status.htm");
            }
        }

        private void tableLayoutPanel1_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            ShowHelp();
        }

        private void statusToolStrip_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            ShowHelp();
        }

        private void BackTurretPanel_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            ShowHelp();
        }

        private void FrontTurretPanel_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            ShowHelp();
        }

        private void TrayPanel_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            ShowHelp();
        }

        private void panel1_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            ShowHelp();
        }

        private void vialHeaterActualLabel_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            ShowHelp();
        }

        /// <summary>
        /// Paints the cell backgrounds over the whole clip area before the cells draw, with false
        /// so no selection highlight is used.
        /// </summary>
        private void resourceLegendTable_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            // workaround for blank rows
            e.PaintCellsBackground(e.ClipBounds, false);
        }

        /// <summary>
        /// Masking out only the Focus bit keeps every other part of the row painting as usual.
        /// </summary>
        private void SequenceLegendDataGridView_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            // no focus rectangle
            e.PaintParts = e.PaintParts & ~(DataGridViewPaintParts.Focus);
        }

        /// <summary>
        /// Invalidating on resize makes the circles redraw at the new cell bounds.
        /// </summary>
        private void resourceLegendTable_Resize(object sender, EventArgs e)
        {
            resourceLegendTable.Invalidate();
        }

        /// <summary>
        /// Same redraw on resize for the sequence legend circles.
        /// </summary>
        private void SequenceLegendDataGridView_Resize(object sender, EventArgs e)
        {
            SequenceLegendDataGridView.Invalidate();
        }

        /// <summary>
        /// Each repaint of the group box invalidates both grids so their custom-drawn circles are
        /// refreshed with it.
        /// </summary>
        private void legendGroupBox_Paint(object sender, PaintEventArgs e)
        {
            resourceLegendTable.Invalidate();
            SequenceLegendDataGridView.Invalidate();
        }

        /// <summary>
        /// Same refresh of both legend grids whenever the whole control repaints.
        /// </summary>
        private void AlsSamplingUI_Paint(object sender, PaintEventArgs e)
        {
            resourceLegendTable.Invalidate();
            SequenceLegendDataGridView.Invalidate();
        }		
	}
}
