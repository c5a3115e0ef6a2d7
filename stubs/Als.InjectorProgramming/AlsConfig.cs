// Stand-in for the ALS injector-programming library (Agilent.Analytical.Als.InjectorProgramming),
// written from its callers in this tree: the autosampler hardware description (towers, tray).
using System;
using System.Text;

namespace Agilent.Analytical.Als.InjectorProgramming
{
    public enum TowerLocation { Front, Back }

    [Flags]
    public enum TrayTemperatureSupport { None = 0, Heated = 1, Chilled = 2, HeatingAndCooling = Heated | Chilled }

    /// <summary>One injector tower: presence, syringe (uL), model, turret size and its name (e.g. "GC_Front").</summary>
    public class AlsTowerConfig
    {
        public AlsTowerConfig(bool present, double syringeVolume, string model, int turretMaxSamples, string name)
        {
            Present = present; SyringeVolume = syringeVolume; Model = model; TurretMaxSamples = turretMaxSamples; Name = name;
        }
        public bool Present { get; }
        public double SyringeVolume { get; }
        public string Model { get; }
        public int TurretMaxSamples { get; }
        public string Name { get; }
        public override string ToString() =>
            Present ? string.Format("{0}: {1}, {2} uL syringe, {3} turret positions", Name, Model, SyringeVolume, TurretMaxSamples) : Name + ": not installed";
    }

    /// <summary>The sample tray: presence, model, positions and barcode reader.</summary>
    public class AlsTrayConfig
    {
        public AlsTrayConfig(bool present, string model, int positions, bool bcrPresent)
        {
            Present = present; Model = model; Positions = positions; BCRPresent = bcrPresent;
        }
        public bool Present { get; }
        public string Model { get; }
        public int Positions { get; }
        public bool BCRPresent { get; }
        public override string ToString() =>
            Present ? string.Format("Tray: {0}, {1} positions{2}", Model, Positions, BCRPresent ? ", barcode reader" : "") : "Tray: not installed";
    }

    /// <summary>A tray that also tells whether it can heat and/or cool.</summary>
    public class AlsTrayConfig2 : AlsTrayConfig
    {
        public AlsTrayConfig2(bool present, string model, int positions, bool bcrPresent, TrayTemperatureSupport temperatureSupport)
            : base(present, model, positions, bcrPresent) { TemperatureSupport = temperatureSupport; }
        public TrayTemperatureSupport TemperatureSupport { get; }
        public override string ToString() => base.ToString() + (TemperatureSupport != TrayTemperatureSupport.None ? ", " + TemperatureSupport : "");
    }

    /// <summary>The whole autosampler: Tower[0] front, Tower[1] back, and the tray.</summary>
    public class AlsSamplePrepConfig
    {
        public AlsSamplePrepConfig(AlsTowerConfig[] towers, AlsTrayConfig tray)
        {
            Tower = towers ?? new AlsTowerConfig[0];
            Tray = tray ?? new AlsTrayConfig(false, "", 0, false);
        }
        public AlsTowerConfig[] Tower { get; }
        public AlsTrayConfig Tray { get; }

        /// <summary>The tower at a location, or null when not described.</summary>
        public AlsTowerConfig this[TowerLocation loc] => (int)loc < Tower.Length ? Tower[(int)loc] : null;

        public override string ToString()
        {
            var sb = new StringBuilder();
            foreach (var t in Tower) if (t != null) sb.AppendLine(t.ToString());
            return sb.Append(Tray).ToString();
        }
    }
}
