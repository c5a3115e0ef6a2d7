using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Agilent.Analytical.Als.SamplingDiagram;
using Agilent.Analytical.AutomationEngine.SamplePrep;
using Agilent.Analytical.WS7890.Client;
using Agilent.RapidControl.DataInterfaces;
using Agilent.RapidControl.UI.TrayInterfaces;
using Xunit;

namespace AlsSamplingDiagram.Tests
{
    // The host hands the tray control the instrument configuration and then status updates, both as XML.
    public class AgGC7890AlsUITests
    {
        /// <summary>
        /// Derives from the control only so the tests can read its alsSamplingUI member.
        /// </summary>
        class Diagram : AgGC7890AlsUI
        {
            public AlsSamplingUI Ui { get { return alsSamplingUI; } }
        }

        class VialStatusInfo : IRCVialStatusInfo
        {
            public string VialName { get; set; }
            public ERCVialStatus VialStatus { get; set; }
        }

        [Fact]
        public void DiagramShowsConfiguredTrayAndTurretsAndMarksVialsFromStatus()
        {
            using (var diagram = new Diagram())
            {
                // Workbench tray (150 positions) with a 50-vial turret on each tower.
                var config = new GCContextualMethod();
                const string als = "configuration.GCConfiguration.Fixed.ALS.";
                Set(config, als + "Tray.Present", true);
                Set(config, als + "Tray.Model", "G8130A");
                Set(config, als + "Tray.Positions", 150);
                foreach (string tower in new[] { "FrontInjector", "BackInjector" })
                {
                    Set(config, als + tower + ".Present", true);
                    Set(config, als + tower + ".Model", "G4513A");
                    Set(config, als + tower + ".TurretMaxSamples", 50);
                }
                // The instrument always reports its variable configuration; here it has no ALS part.
                Set(config, "configuration.GCConfiguration.Variable.AutoPrepRunEnabled", false);
                // The tray and turret controls are looked for only after this call, since they
                // come from the configuration.
                diagram.SetConfigSettings(AgGC7890AlsUI.PutToXml(config));

                Control tray = Find<TrayUI>(diagram.Ui).Single();
                Assert.IsType<turret_50vial>(diagram.Ui.FrontTurretPanel.Controls.Cast<Control>().Single());
                Assert.IsType<turret_50vial>(diagram.Ui.BackTurretPanel.Controls.Cast<Control>().Single());

                // Sample-prep status: a by-use resource in tray vials 3-4 (4 current), a hole at 10,
                // and the heater temperatures.
                var layout = new EzspLayout { DisplayName = "Solvent A", ResourceType = EzspResourceTypeEnum.EzspResourceChemical, ByUse = true,
                                              VialRangeSpec = "3-4", EszpLayoutInfo = new EzspLayoutInfo { LayoutColor = KnownColor.Orange } };
                layout.Locations.Add(new EzspLocation { Name = "3" });
                layout.Locations.Add(new EzspLocation { Name = "4" });
                var holes = new EzspLayout { DisplayName = "Waste", VialRangeSpec = "10", EszpLayoutInfo = new EzspLayoutInfo { LayoutColor = KnownColor.Blue } };
                holes.Locations.Add(new EzspLocation { Name = "10" });
                var resources = new EzspResourceManagerStatus();
                // CurrentVialLocation takes the string through EzspLocation's implicit conversion.
                // With 10 maximum and 3 current uses, 7 uses remain, and all 7 are unreserved.
                resources.VialAllocations.Add(new EzspVialAllocation { EzspLayout = layout, CurrentVialLocation = "4", MaximumUses = 10, CurrentUses = 3 });
                resources.HoleAllocations.Add(new EzspHoleAllocation { EzspLayout = holes });

                var gcStatus = new StatusEx();
                Set(gcStatus, "status.ALS.BarcodeHeaterActual", 39.5);
                Set(gcStatus, "status.ThermalAux[0].Actual", 35.0);
                diagram.SetDeviceStatus(AgGC7890AlsUI.PutToXml(new EzspStatusExWrapper(gcStatus, resources.Serialize(), "Mix vial 4", null, "40", "35", "4")));

                Assert.Equal(Color.FromKnownColor(KnownColor.Orange), TrayVial(tray, 3).BackColor);
                Assert.Equal(Color.FromKnownColor(KnownColor.Orange), TrayVial(tray, 4).BackColor);
                Assert.Equal(Color.FromKnownColor(KnownColor.Blue), TrayVial(tray, 10).BackColor);
                // Vial 5 is in neither layout, so it keeps the tray's transparent background.
                Assert.Equal(Color.Transparent, TrayVial(tray, 5).BackColor);
                // The expected text is built from a float with String.Format, so it uses the
                // current culture's decimal separator, as the label does.
                Assert.Equal(String.Format("{0} {1}", 39.5f, "\u00b0C"), diagram.Ui.Controls.Find("vialHeaterActualLabel", true).Single().Text);

                // The host marks a failed vial through the tray contract.
                IRCVialStatusInfo[] vials = { new VialStatusInfo { VialName = "7", VialStatus = ERCVialStatus.ASVialStatusFail } };
                diagram.SetVialStatus(ref vials);
                // A failed vial is drawn red.
                Assert.Equal(Color.Red, TrayVial(tray, 7).BackColor);
            }

            // A second instrument: a single standalone turret on the front tower and no tray, so
            // turret vials are addressed from 101.
            using (var diagram = new Diagram())
            {
                var config = new GCContextualMethod();
                const string als = "configuration.GCConfiguration.Fixed.ALS.";
                Set(config, als + "Tray.Present", false);
                Set(config, als + "FrontInjector.Present", true);
                Set(config, als + "FrontInjector.Model", "G4513A");
                Set(config, als + "FrontInjector.TurretMaxSamples", 16);
                Set(config, als + "BackInjector.Present", false);
                Set(config, "configuration.GCConfiguration.Variable.AutoPrepRunEnabled", false);
                diagram.SetConfigSettings(AgGC7890AlsUI.PutToXml(config));

                Assert.Empty(Find<TrayUI>(diagram.Ui));
                Assert.Empty(diagram.Ui.BackTurretPanel.Controls);
                Control turret = Assert.IsType<StandAloneTurretUI>(diagram.Ui.FrontTurretPanel.Controls.Cast<Control>().Single());

                var layout = new EzspLayout { DisplayName = "Solvent A", ResourceType = EzspResourceTypeEnum.EzspResourceChemical, ByUse = true,
                                              VialRangeSpec = "102", EszpLayoutInfo = new EzspLayoutInfo { LayoutColor = KnownColor.Orange } };
                layout.Locations.Add(new EzspLocation { Name = "102" });
                var resources = new EzspResourceManagerStatus();
                // CurrentUses is left at 0, so all 10 uses remain.
                resources.VialAllocations.Add(new EzspVialAllocation { EzspLayout = layout, CurrentVialLocation = "102", MaximumUses = 10 });
                diagram.SetDeviceStatus(AgGC7890AlsUI.PutToXml(new EzspStatusExWrapper(new StatusEx(), resources.Serialize(), null, null, null, null, null)));

                // With no tray, turret position 102 is the second turret vial, vial2. Vial1 has no
                // allocation and shows the standalone turret's gray, not the tray's transparent
                // background.
                Assert.Equal(Color.FromKnownColor(KnownColor.Orange), turret.Controls["vial2"].BackColor);
                Assert.Equal(Color.Gray, turret.Controls["vial1"].BackColor);
            }
        }

        /// <summary>
        /// Example: vial 51 gives (50 / 50) + 1 = 2 and (50 % 50) + 1 = 1, which is vial1 of
        /// subTrayUIEx2. Vial 150 is vial50 of subTrayUIEx3. Only 1-150 maps to a real vial.
        /// </summary>
        static Control TrayVial(Control tray, int vial)
        {
            // Vials 1-50 sit in subTrayUIEx1, 51-100 in subTrayUIEx2, 101-150 in subTrayUIEx3.
            Control subTray = tray.Controls.Find("subTrayUIEx" + ((vial - 1) / 50 + 1), true).Single();
            return subTray.Controls["vial" + ((vial - 1) % 50 + 1)];
        }

        static Control[] Find<T>(Control parent)
        {
            // Searches depth first and keeps descending into a match, so a T nested in a T is also
            // returned. Single() on the result then fails.
            return parent.Controls.Cast<Control>().SelectMany(c => (c is T ? new[] { c } : new Control[0]).Concat(Find<T>(c))).ToArray();
        }

        // Sets a member path such as "status.ThermalAux[0].Actual", creating what is missing on the
        // way and setting the "...Specified" companion that makes the serializer write the value.
        static void Set(object target, string path, object value)
        {
            // Each segment must name a public property or field of the object reached so far. The
            // first segment is a member of target itself.
            string[] parts = path.Split('.');
            for (int i = 0; i < parts.Length; i++)
            {
                string name = parts[i];
                int index = -1;
                if (name.EndsWith("]"))
                {
                    // "ThermalAux[0]" gives index 0 and name "ThermalAux". Only one index is read,
                    // and it must end the segment.
                    index = int.Parse(name.Substring(name.IndexOf('[') + 1).TrimEnd(']'));
                    name = name.Substring(0, name.IndexOf('['));
                }
                object owner = target;
                PropertyInfo property = owner.GetType().GetProperty(name);
                FieldInfo field = owner.GetType().GetField(name);
                Type type = property != null ? property.PropertyType : field.FieldType;
                // Does nothing when the member does not exist, which is what lets the "Specified"
                // companion be optional.
                Action<string, object> assign = (member, v) =>
                {
                    PropertyInfo p = owner.GetType().GetProperty(member);
                    FieldInfo f = owner.GetType().GetField(member);
                    if (p != null) p.SetValue(owner, v); else if (f != null) f.SetValue(owner, v);
                };
                if (i == parts.Length - 1)
                {
                    // Converts the value to the member's type, for example the double 39.5 to a
                    // float member. The value must be convertible that way.
                    assign(name, Convert.ChangeType(value, type));
                    // Set after the value. Without it the serializer leaves the value out of the
                    // XML.
                    assign(name + "Specified", true);
                    return;
                }
                object next = property != null ? property.GetValue(owner) : field.GetValue(owner);
                if (index >= 0)
                {
                    // A missing array is created with exactly index + 1 elements. An existing
                    // array is used as it is, so the index must fit within it.
                    Array array = (Array)next ?? Array.CreateInstance(type.GetElementType(), index + 1);
                    assign(name, array);
                    // A missing element is created with the element type's parameterless
                    // constructor and stored back before descending.
                    next = array.GetValue(index) ?? Activator.CreateInstance(type.GetElementType());
                    array.SetValue(next, index);
                }
                else if (next == null)
                {
                    // Intermediate objects need a public parameterless constructor.
                    next = Activator.CreateInstance(type);
                    assign(name, next);
                }
                target = next;
            }
        }
    }
}
