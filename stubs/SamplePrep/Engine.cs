// Stand-in for the sample-prep automation library (Agilent.Analytical.AutomationEngine.SamplePrep),
// written from its callers in this tree: the program format, the controller interfaces, tracked changes
// of sampler commands, and the factories of the licensed engine (which refuse: the licence never passes).
// Program XML: <EzspProgram><Step Name="...">instruction text</Step>...</EzspProgram>.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using System.Xml.Serialization;
using Agilent.Analytical.Als.InjectorProgramming;

namespace Agilent.Analytical.AutomationEngine.SamplePrep
{
    /// <summary>A location a sample was moved to, and the injector it belongs to.</summary>
    public interface IEzspInjectionLocation
    {
        string Location { get; }
        string InjectorTypeID { get; }
        string Name { get; }
    }

    /// <summary>What the engine calls back on the controller.</summary>
    public interface IEzspControllerCallback
    {
        void ChangeInjectionLocation(IEzspInjectionLocation location);
    }

    /// <summary>What the engine needs from whoever tracks resource changes.</summary>
    public interface IEzspTrackedChangeEventHandler
    {
        event EventHandler<EzspTrackedObjectChangeEventArgs> TrackedObjectChangeEvent;
        void RemoveReservation(string xmlResources);
        void ResetReservations();
    }

    /// <summary>A running sample-prep program.</summary>
    public interface IEzspMethod
    {
        ISamplerCommand GetNextCommand();
        void Initialize();
        string CurrentStep { get; }
        string CurrentLowLevelCommand { get; }
        bool ProgramIsValid { get; }
        bool IsBatchModeProgram { get; }
        /// <summary>errors: one row per problem, columns: translated text, invariant text.</summary>
        bool ReserveResourcesForRunIfNotReserved(out string[,] errors);
    }

    /// <summary>One vial of a batch and its sample name.</summary>
    public class BatchSampleDescription
    {
        public BatchSampleDescription(string vial, string sampleName) { Vial = vial; SampleName = sampleName; }
        public string Vial { get; }
        public string SampleName { get; }
    }

    public class EzspTrackedObjectChangeEventArgs : EventArgs { }

    /// <summary>Kind of a direct-control request for the sample-prep resources.</summary>
    public enum DirectControlItemType { Replenish, UpdateLayout, ClearReservations }

    /// <summary>A direct-control request for the sample-prep resources, in its XmlSerializer form.
    /// ParamsXml: for Replenish, the vial names (a List&lt;string&gt; in XmlSerializer form); empty means all.</summary>
    public class DirectControlItem
    {
        public DirectControlItemType Type { get; set; }
        public string ParamsXml { get; set; }
    }

    public enum EzspChangeType_2_3 { None, SampleMoved, SyringeUsed }

    /// <summary>A change caused by a sampler command: a vial moved (From, To) or the syringe used (Volume uL).</summary>
    public class EzspTrackedObjectChangeEventArgs_2_3 : EzspTrackedObjectChangeEventArgs
    {
        public EzspChangeType_2_3 ChangeType { get; set; }
        public CommandChannel Channel { get; set; }
        public string From { get; set; }
        public string To { get; set; }
        public double Volume { get; set; }
    }

    /// <summary>Reads what a sampler command changes. "MOVE from,to" moves a vial; a command whose
    /// arguments give a volume ("... n UL") on a tower uses that much of the tower's syringe.</summary>
    public static class EzspCommandCracker
    {
        public static EzspTrackedObjectChangeEventArgs_2_3 GenerateTrackedObjectChangeEventArgs_2_3(ISamplerCommand command, double syringeVolume)
        {
            var a = new EzspTrackedObjectChangeEventArgs_2_3 { ChangeType = EzspChangeType_2_3.None };
            if (command == null) return a;
            a.Channel = command.CommandChannel;
            string text = command.Command ?? "", args = text.Length > command.VerbName.Length ? text.Substring(command.VerbName.Length).Trim() : "";
            if (command.VerbName == "MOVE")
            {
                var parts = args.Split(',');
                if (parts.Length >= 2) { a.ChangeType = EzspChangeType_2_3.SampleMoved; a.From = parts[0].Trim(); a.To = parts[1].Trim(); }
                return a;
            }
            var m = Regex.Match(args, @"([0-9]+(?:\.[0-9]+)?)\s*UL\b", RegexOptions.IgnoreCase);
            if (m.Success && command.CommandChannel != CommandChannel.Tray && command.CommandChannel != CommandChannel.None)
            {
                a.ChangeType = EzspChangeType_2_3.SyringeUsed;
                a.Volume = Math.Min(double.Parse(m.Groups[1].Value, System.Globalization.CultureInfo.InvariantCulture), syringeVolume);
            }
            return a;
        }
    }

    /// <summary>Whether the connected instrument is the workbench (sample-prep only) model.</summary>
    public static class EzspIsWorkbench
    {
        public static bool IsWorkbench { get; private set; }
        public static void SetIsWorkbench(bool isWorkbench) { IsWorkbench = isWorkbench; }
    }

    public static partial class EzspUtility
    {
        /// <summary>Resource status view from the instrument's status XML.</summary>
        public static IEzspResourceManager CreateResourceManager(string xmlStatus) => EzspResourceManagerStatus.Parse(xmlStatus);

        /// <summary>The live resource manager belongs to the licensed engine: refused.</summary>
        public static IEzspResourceManager CreateResourceManager(IEzspTrackedChangeEventHandler handler, IEzspControllerCallback callback) =>
            throw EasySamplePrepLicenseInfo.Refused();

        public static IEzspMethod CreateEzspMethod(string xmlProgram, IEzspControllerCallback callback, IEzspResourceManager resources,
            AlsSamplePrepConfig config) => throw EasySamplePrepLicenseInfo.Refused();

        public static IEzspMethod CreateEzspMethod(string xmlProgram, IEzspControllerCallback callback, IEzspResourceManager resources,
            AlsSamplePrepConfig config, List<BatchSampleDescription> batchVials) => throw EasySamplePrepLicenseInfo.Refused();

        static IEnumerable<XElement> Steps(string xml)
        {
            if (string.IsNullOrWhiteSpace(xml)) return null;
            try
            {
                var root = XElement.Parse(xml);
                return root.Name.LocalName == "EzspProgram" ? root.Elements().Where(e => e.Name.LocalName == "Step").ToList() : null;
            }
            catch (System.Xml.XmlException) { return null; }
        }

        /// <summary>Whether the XML is a sample-prep program with at least one step.</summary>
        public static bool IsValidEzspProgramXml(string xml) { var s = Steps(xml); return s != null && s.Any(); }

        /// <summary>Readable listing of a program's steps.</summary>
        public static string FormatEzspProgram(string xml)
        {
            var sb = new StringBuilder();
            int n = 0;
            foreach (var s in Steps(xml) ?? Enumerable.Empty<XElement>())
                sb.AppendFormat("{0,3}. {1}{2}", ++n, (string)s.Attribute("Name") is string name ? name + ": " : "", s.Value.Trim()).AppendLine();
            return sb.ToString();
        }

        /// <summary>Object of type T from its XmlSerializer form.</summary>
        public static T GetFromXml<T>(string xml)
        {
            using (var r = new StringReader(xml)) return (T)new XmlSerializer(typeof(T)).Deserialize(r);
        }
    }
}
