// The driver assembly's file version. The status screen's header shows it (RCStatusUI.FormatDriverVersion reads
// the attribute and assumes it is there); the tree has no assembly information file of its own, so this one gives it.
using System.Reflection;

[assembly: AssemblyFileVersion("1.0.0.0")]
