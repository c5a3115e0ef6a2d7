/*
 * Holds the list of status panels with their Installed flags, plus three colour strings. Update
 * first clears every Installed flag and then installs each panel that applies. The general, run
 * and column panels are always installed. Oven, LTM and valves depend on the GC model, device
 * panels come from the fixed configuration, and the Easy Sample Prep panels depend on a flag.
 * Install reuses an existing entry or appends a new one, so ids are not duplicated and existing
 * order is kept. MakeDefault builds a fresh list with only the basic panels.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Agilent.Analytical.GC7890.GCModel;
using Agilent.Analytical.WS7890.Client;

namespace Agilent.Analytical.GC7890.Driver {
    public class StatusDisplayItems {
        public StatusDisplayItems() {
        }
        public List<StatusConfigItem> StatusConfigItems { get; set; }

        public string BGColor { get; set; }
        public string FGColor { get; set; }
        public string HIColor { get; set; }

        /// <summary>
        /// Returns -1 when no entry has the id. StatusConfigItems must already be set, as
        /// MakeDefault does, or the call fails.
        /// </summary>
        public int GetItemIndex( StatusId id ) {
            return StatusConfigItems.FindIndex( item => item.Id == id );
        }
        public void Install( StatusId id ) {
            int itemIndex = GetItemIndex( id );
            // A new id is appended, so its index is Count - 1. An existing entry keeps its
            // position and only gets its flag set.
            if ( itemIndex < 0 ) {
                StatusConfigItems.Add( new StatusConfigItem( id ) );
                itemIndex = StatusConfigItems.Count - 1;
            }

            StatusConfigItems[itemIndex].Installed = true;
        }
        public void Update( GCContextualMethod context, bool showEZSP ) {
            // A null at any link yields null, which skips every device-specific panel below.
            GC_ConfigurationFixed fixedConfig = context == null || context.configuration == null ||
                                                context.configuration.GCConfiguration == null ? null :
                                                context.configuration.GCConfiguration.Fixed;

            // Panels whose hardware is no longer present stay in the list but end up not
            // installed.
            StatusConfigItems.ForEach( item => item.Installed = false );

            Install( StatusId.GCInformation );
            Install( StatusId.RunInformation );
            // Oven applies only to models that are neither 7820A nor 7890; the 7820A gets LTM
            // instead.
            if ( !Utility.IsGCModelNumber( Utility.GC78SeriesModelNumber.MODELNUMBER_7820A ) &&
                 !Utility.IsGCModelNumber( Utility.GC78SeriesModelNumber.MODELNUMBER_7890 ) )
            {
                Install( StatusId.Oven );
            }

            if ( Utility.IsGCModelNumber( Utility.GC78SeriesModelNumber.MODELNUMBER_7820A ) ) {
                Install( StatusId.LTM );
            }

            if ( fixedConfig != null ) {
                if ( AlsComponent.HasRoverTray( fixedConfig.ALS ) ) {
                    Install( StatusId.ALS );
                }
                // Indices 0 and 1 are the front and back inlets. Each entry must be a
                // PoP_DeviceInfo, or the cast throws.
                if ( ( (PoP_DeviceInfo)fixedConfig.Inlet[0] ).ConfiguredForGC ) {
                    Install( StatusId.FrontInlet );
                }
                if ( ( (PoP_DeviceInfo)fixedConfig.Inlet[1] ).ConfiguredForGC ) {
                    Install( StatusId.BackInlet );
                }
                // Only the first signal of each of the four detectors decides whether that
                // detector's panel is shown.
                if ( fixedConfig.Detector[0].Signal[0].ConfiguredForGC ) {
                    Install( StatusId.FrontDetector );
                }
                if ( fixedConfig.Detector[1].Signal[0].ConfiguredForGC ) {
                    Install( StatusId.BackDetector );
                }
                if ( fixedConfig.Detector[2].Signal[0].ConfiguredForGC ) {
                    Install( StatusId.AuxDetector1 );
                }
                if ( fixedConfig.Detector[3].Signal[0].ConfiguredForGC ) {
                    Install( StatusId.AuxDetector2 );
                }
                // One configured aux heater is enough for the single ThermalAux panel.
                for ( int aux = 0; aux < fixedConfig.AuxHeater.Length; ++aux ) {
                    if ( fixedConfig.AuxHeater[aux].ConfiguredForGC ) {
                        Install( StatusId.ThermalAux );
                        break;
                    }
                }
                // A configured QQQ takes the place of the pressure aux panel, so PressureAux is
                // not installed then, even when an APC is configured.
                if ( ( fixedConfig.QQQ != null ) && fixedConfig.QQQ.ConfiguredForGC ) {
                    Install( StatusId.QQQ );
                } else {
                    for ( int aux = 0; aux < fixedConfig.APC.Length; ++aux ) {
                        if ( fixedConfig.APC[aux].ConfiguredForGC ) {
                            Install( StatusId.PressureAux );
                            break;
                        }
                    }
                }

                // A PCM counts as configured through its EPC part.
                for ( int aux = 0; aux < fixedConfig.PCM.Length; ++aux) {
                    if ( fixedConfig.PCM[aux].EPC.ConfiguredForGC ) {
                        Install( StatusId.PCM );
                        break;
                    }
                }

                if ( fixedConfig.MSS != null ) {
                    Install( StatusId.MiniSampleStation );
                }

                // HydrogenSensorPresent counts only when its Specified flag is set.
                if ( fixedConfig.HydrogenSensorPresentSpecified && fixedConfig.HydrogenSensorPresent ) {
                    Install( StatusId.HydrogenSensor );
                }
            }

            Install( StatusId.Columns );
            // Valves are shown for every model except the 7820A.
            if ( !Utility.IsGCModelNumber( Utility.GC78SeriesModelNumber.MODELNUMBER_7820A ) ) {
                Install( StatusId.Valves );
            }

            // Both Easy Sample Prep panels are installed together or not at all.
            if (showEZSP) {
                Install(StatusId.EasySamplePrepProgram);
                Install(StatusId.EasySamplePrepResources);
            }
        }

        /// <summary>
        /// Entries are created already installed. A 7820A gets GC, run and LTM; a 7890 gets only GC
        /// and run; any other model gets GC, run and Oven.
        /// </summary>
        public static StatusDisplayItems MakeDefault( bool simple ) {
            StatusDisplayItems result = new StatusDisplayItems();
            result.StatusConfigItems = new List<StatusConfigItem>();
            result.StatusConfigItems.Add( new StatusConfigItem( StatusId.GCInformation, true ) );
            result.StatusConfigItems.Add( new StatusConfigItem( StatusId.RunInformation, true ) );
            if ( Utility.IsGCModelNumber( Utility.GC78SeriesModelNumber.MODELNUMBER_7820A ) ) {
                result.StatusConfigItems.Add( new StatusConfigItem( StatusId.LTM, true ) );
            } else if ( !Utility.IsGCModelNumber( Utility.GC78SeriesModelNumber.MODELNUMBER_7890 ) ) {
                result.StatusConfigItems.Add( new StatusConfigItem( StatusId.Oven, true ) );
            }
            return result;
        }
    }
}
