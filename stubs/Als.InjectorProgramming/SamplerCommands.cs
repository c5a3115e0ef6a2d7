// Stand-in for the ALS injector-programming library (Agilent.Analytical.Als.InjectorProgramming),
// written from its callers in this tree: sampler commands of a pretreatment program and their XML form.
// Format: <SamplerCommands><Command Channel="Front|Back|Tray">VERB args</Command>...</SamplerCommands>.
// In a command's text the token SAMPLE stands for the tower's sample vial; on the tray channel FSAMPLE
// and BSAMPLE stand for the front and back tower's sample vials.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace Agilent.Analytical.Als.InjectorProgramming
{
    /// <summary>Where a command goes. The callers name the same channels in several ways; the
    /// other names are aliases of None, Front, Back and Tray.</summary>
    public enum CommandChannel
    {
        None = 0, Front = 1, Back = 2, Tray = 3,
        Unknown = None, SamplerFront = Front, SamplerBack = Back, FRONT = Front, BACK = Back,
        CC_Front = Front, CC_Back = Back, CC_Tray = Tray, Channel1 = Front, Channel2 = Back, Channel3 = Tray,
    }

    public interface ISamplerCommand
    {
        /// <summary>Full command text, e.g. "WAIT 5"; may be rewritten before the command is sent.</summary>
        string Command { get; set; }
        /// <summary>First word of the command in upper case.</summary>
        string VerbName { get; }
        CommandChannel CommandChannel { get; }
        /// <summary>The device's answer to the command, if any.</summary>
        string Response { get; set; }
        ISamplerCommand Clone();
        /// <summary>Puts the current sample vial numbers in place of the SAMPLE tokens (null: leave them).</summary>
        void ReplaceSampleVials(int? frontVial, int? backVial);
    }

    public class SamplerCommand : ISamplerCommand
    {
        public SamplerCommand(CommandChannel channel, string command) { CommandChannel = channel; Command = (command ?? "").Trim(); }
        public string Command { get; set; }
        public string VerbName { get { int i = Command.IndexOf(' '); return (i < 0 ? Command : Command.Substring(0, i)).ToUpperInvariant(); } }
        public CommandChannel CommandChannel { get; }
        public string Response { get; set; }
        public ISamplerCommand Clone() => new SamplerCommand(CommandChannel, Command) { Response = Response };
        public void ReplaceSampleVials(int? frontVial, int? backVial)
        {
            string s = Command;
            if (frontVial.HasValue) s = Regex.Replace(s, CommandChannel == CommandChannel.Front ? @"\bF?SAMPLE\b" : @"\bFSAMPLE\b", frontVial.Value.ToString());
            if (backVial.HasValue) s = Regex.Replace(s, CommandChannel == CommandChannel.Back ? @"\bB?SAMPLE\b" : @"\bBSAMPLE\b", backVial.Value.ToString());
            Command = s;
        }
        public override string ToString() => Name(CommandChannel) + ": " + Command;
        /// <summary>The channel's main name (Enum.ToString may give any of the aliases).</summary>
        public static string Name(CommandChannel c) =>
            c == CommandChannel.Front ? "Front" : c == CommandChannel.Back ? "Back" : c == CommandChannel.Tray ? "Tray" : "None";
    }

    public interface ISamplePrepDriverUtilities
    {
        /// <summary>Commands of a pretreatment XML; empty when the XML is not a command list.</summary>
        List<ISamplerCommand> Deserialize(string xml, AlsSamplePrepConfig config);
        string Serialize(List<ISamplerCommand> commands);
        /// <summary>Readable listing of the commands for the given hardware.</summary>
        string FormattedListing(List<ISamplerCommand> commands, AlsSamplePrepConfig config);
        /// <summary>Whether every command's tower or tray is installed; defects names each that is not.</summary>
        bool IsConsistentSamplePrepProgram(List<ISamplerCommand> commands, AlsSamplePrepConfig config, out string[] defects);
        ISamplerCommand GetReturnAllCommand();
        ISamplerCommand GetInitializeCommand(TowerLocation tower);
        ISamplerCommand GetDoneCommand(TowerLocation tower);
        ISamplerCommand GetWaitCommand();
    }

    public static class SamplePrepUtilitiesFactory
    {
        public static ISamplePrepDriverUtilities Create() => new SamplePrepDriverUtilities();
    }

    internal class SamplePrepDriverUtilities : ISamplePrepDriverUtilities
    {
        const string Root = "SamplerCommands", Item = "Command", Chan = "Channel";

        public List<ISamplerCommand> Deserialize(string xml, AlsSamplePrepConfig config)
        {
            var list = new List<ISamplerCommand>();
            if (string.IsNullOrWhiteSpace(xml)) return list;
            XElement root;
            try { root = XElement.Parse(xml); } catch (System.Xml.XmlException) { return list; }
            if (root.Name.LocalName != Root) return list;
            foreach (var e in root.Elements().Where(x => x.Name.LocalName == Item))
            {
                CommandChannel ch;
                if (!Enum.TryParse((string)e.Attribute(Chan) ?? "", true, out ch)) ch = CommandChannel.None;
                list.Add(new SamplerCommand(ch, e.Value));
            }
            return list;
        }

        public string Serialize(List<ISamplerCommand> commands) =>
            new XElement(Root, (commands ?? new List<ISamplerCommand>()).Select(c =>
                new XElement(Item, new XAttribute(Chan, SamplerCommand.Name(c.CommandChannel)), c.Command))).ToString(SaveOptions.DisableFormatting);

        static string Where(CommandChannel ch, AlsSamplePrepConfig cfg)
        {
            if (ch == CommandChannel.Tray) return cfg?.Tray != null && cfg.Tray.Model != "" ? "Tray (" + cfg.Tray.Model + ")" : "Tray";
            var t = ch == CommandChannel.Front ? cfg?[TowerLocation.Front] : ch == CommandChannel.Back ? cfg?[TowerLocation.Back] : null;
            return ch == CommandChannel.None ? "No channel" : SamplerCommand.Name(ch) + " tower" + (t != null && t.Present ? string.Format(" ({0}, {1} uL)", t.Model, t.SyringeVolume) : "");
        }

        public string FormattedListing(List<ISamplerCommand> commands, AlsSamplePrepConfig config)
        {
            var sb = new StringBuilder();
            int n = 0;
            foreach (var c in commands ?? new List<ISamplerCommand>())
                sb.AppendFormat("{0,3}. {1}: {2}", ++n, Where(c.CommandChannel, config), c.Command).AppendLine();
            return sb.ToString();
        }

        public bool IsConsistentSamplePrepProgram(List<ISamplerCommand> commands, AlsSamplePrepConfig config, out string[] defects)
        {
            var bad = new List<string>();
            foreach (var c in commands ?? new List<ISamplerCommand>())
            {
                bool ok;
                switch (c.CommandChannel)
                {
                    case CommandChannel.Front: ok = config?[TowerLocation.Front]?.Present == true; break;
                    case CommandChannel.Back: ok = config?[TowerLocation.Back]?.Present == true; break;
                    case CommandChannel.Tray: ok = config?.Tray?.Present == true; break;
                    default: ok = false; break;
                }
                if (!ok) bad.Add(string.Format("{0}: {1} is not installed", c.Command, Where(c.CommandChannel, null)));
            }
            defects = bad.ToArray();
            return bad.Count == 0;
        }

        static CommandChannel Of(TowerLocation t) => t == TowerLocation.Front ? CommandChannel.Front : CommandChannel.Back;
        public ISamplerCommand GetReturnAllCommand() => new SamplerCommand(CommandChannel.Tray, "RETURN ALL");
        public ISamplerCommand GetInitializeCommand(TowerLocation tower) => new SamplerCommand(Of(tower), "INIT");
        public ISamplerCommand GetDoneCommand(TowerLocation tower) => new SamplerCommand(Of(tower), "DONE");
        public ISamplerCommand GetWaitCommand() => new SamplerCommand(CommandChannel.Tray, "WAIT 0");
    }
}
