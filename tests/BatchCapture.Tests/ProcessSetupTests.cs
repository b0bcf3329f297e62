using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BatchCapture.Controls.Views;
using BatchCapture.DAL;
using BatchCapture.Development;
using BatchCapture.ObjectsandStructures;
using BatchCapture.ObjectsandStructures.ProcessTorque;
using BatchCapture.ObjectsandStructures.ProcessTorque.Helpers;
using BatchCapture.User;
using Common;
using Xunit;

namespace BatchCapture.Tests
{
    public class ProcessSetupTests
    {
        private readonly string _picture;

        public ProcessSetupTests()
        {
            ProcessStore.Folder = Path.Combine(Path.GetTempPath(), "pt-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(ProcessStore.Folder);
            _picture = Path.Combine(ProcessStore.Folder, "flange.png");
            using (var bmp = new Bitmap(80, 60))
                bmp.Save(_picture, ImageFormat.Png);
        }

        private static ProcessTorqueShellView Shell()
        {
            return new ProcessTorqueShellView(new BindingList<BlueToothConnection>());
        }

        private static bool[] Tiles(ProcessTorqueShellView shell)
        {
            var home = shell.Field<HomePageView>("_current");
            return new[] { home.Field<HoverButton>("Usercontrol_btn").Enabled, home.Field<HoverButton>("StepConfig_button").Enabled };
        }

        private static MtorquePreset Preset()
        {
            return new MtorquePreset(new Preset(45, 50, 55, 0, 0, TorqueUnits.NM, 0, "M16"), MeasurementMode.Peak, 1);
        }

        /// <summary>A process whose one sequence has a picture and a stud with a preset.</summary>
        private ITorqueProcessParameter CompleteProcess(string name)
        {
            var process = ProcessTorqueFactory.CreateProcessParameter();
            process.Name = name;
            var sequence = new TorqueSequenceParameter(0) { Name = "Top", FileLocation = _picture, DisplayImage = new Bitmap(_picture) };
            var preset = Preset();
            sequence.Presets.Add(preset);
            sequence.DataPoints.Add(new TorqueDataPoint { Preset = preset, UnscaledPoint = new Point(10, 20), OrginalImageSize = new Size(80, 60) });
            process.Sequences.Add(sequence);
            return process;
        }

        [Fact]
        public void FirstSignInStoresSuperAdminAndHomeShowsTilesByLevel()
        {
            var shell = Shell();
            Assert.True(shell.SignIn("admin"));
            Assert.Equal(Permissions.SuperAdmin, ProcessStore.LoadUsers().Single().Permissions);
            shell.ShowView(GeneralTorqueViewsEnum.HomeView);
            Assert.Equal(new[] { true, true }, Tiles(shell));
            Assert.False(shell.SignIn("nobody"));
            Assert.Equal("admin", MainForm.CurrentUser.UserDetails.UserName);
        }

        [Fact]
        public void ManagedUsersPersistAndLowerLevelsLoseTiles()
        {
            var shell = Shell();
            shell.SignIn("admin");
            shell.ShowView(GeneralTorqueViewsEnum.UserControl);
            var users = shell.Field<UserManagementView>("_current");
            users._users.Add(new UserInfo { UserName = "op1", Permissions = Permissions.Operator });
            users._users.Add(new UserInfo { UserName = "sup1", Permissions = Permissions.Supervisor });
            users.SaveUsers();
            Assert.Equal(3, ProcessStore.LoadUsers().Count);

            shell.SignIn("op1");
            Assert.IsType<HomePageView>(shell.Field<Control>("_current"));
            Assert.Equal(new[] { false, false }, Tiles(shell));
            shell.SignIn("sup1");
            Assert.Equal(new[] { false, true }, Tiles(shell));
        }

        [Fact]
        public void SequencesAreRenumberedAfterADeleteAndStudsArePlacedOnThePicture()
        {
            var process = ProcessTorqueFactory.CreateProcessParameter();
            using (var form = new Form { Size = new Size(1200, 800) })
            {
                var edit = new EditProcessView(process) { Dock = DockStyle.Fill };
                form.Controls.Add(edit);
                form.Show();
                for (int i = 0; i < 3; i++)
                    edit.Call("AddSequenceButton_Click", null, EventArgs.Empty);
                var panel = edit.Field<FlowLayoutPanel>("flowLayoutPanel1");
                var views = panel.Controls.OfType<SequenceTableView>().ToList();
                views[1].Call("Delete_btn_Click", null, EventArgs.Empty);

                Assert.Equal(new[] { 1, 2 }, process.Sequences.Select(s => s.HumanIndex));
                Assert.Equal(new[] { "Sequence 1", "Sequence 2" }, panel.Controls.OfType<SequenceTableView>().Select(v => v.Field<Label>("Index_lbl").Text));

                var view = views[0];
                view.SetImage(_picture);
                view.sequence.Presets.Add(Preset());
                view.Field<ComboBox>("Preset_combo").SelectedIndex = 0;
                var box = view.Field<PictureBox>("Picture_box");
                var area = ImageHelper.GetImageZoomLayoutSize(new Size(80, 60), box.ClientSize);
                var click = new Point(area.X + area.Width / 2, area.Y + area.Height / 2);
                view.Call("Picture_box_MouseClick", box, new MouseEventArgs(MouseButtons.Left, 1, click.X, click.Y, 0));

                var stud = view.sequence.DataPoints.Single();
                Assert.InRange(stud.UnscaledPoint.X, 39, 41);
                Assert.InRange(stud.UnscaledPoint.Y, 29, 31);
                Assert.Same(view.sequence.Presets[0], stud.Preset);
                Assert.NotEqual(_picture, view.sequence.FileLocation);
                Assert.True(File.Exists(view.sequence.FileLocation));
            }
        }

        [Fact]
        public void PropertiesShowOnePanelPerLevelAndSaveRefusesThenStores()
        {
            MainForm.CurrentUser.UserDetails = new UserInfo { UserName = "sup1", Permissions = Permissions.Supervisor };
            var process = CompleteProcess("ab");
            process.Parameters.Add(new WorkOrderProcessParameter { Name = "Serial No", IsRequired = true });
            process.Parameters.Add(new WorkOrderProcessParameter());
            var view = new WorkOrderParameterView(process);
            Assert.Equal(4, view.Field<FlowLayoutPanel>("Permissions_flow").Controls.OfType<TorqueUserPermissions>().Count());

            Assert.Equal(ProcessValidationError.Name, view.SaveProcess(out int index));
            Assert.Empty(ProcessStore.LoadProcesses());

            process.Name = "Flange A";
            Assert.Equal(ProcessValidationError.NoError, view.SaveProcess(out index));
            var saved = ProcessStore.LoadProcesses().Single();
            Assert.Equal(1, saved.Version);
            Assert.Equal("sup1", saved.Creator);
            Assert.Equal("Serial No", saved.Parameters.Single().Name);
            Assert.Equal(4, saved.Permissions.Count);
        }

        [Fact]
        public void EditLoadsTheSavedProcessAndRetireRemovesIt()
        {
            MainForm.CurrentUser.UserDetails = new UserInfo { UserName = "admin", Permissions = Permissions.SuperAdmin };
            var original = CompleteProcess("Flange A");
            new WorkOrderParameterView(original).SaveProcess(out int index);

            var process = ProcessTorqueFactory.CreateProcessParameter();
            var edit = new EditProcessView(process);
            var combo = edit.Field<ComboBox>("SelectProcessCombo");
            Assert.Equal(new object[] { "Flange A" }, combo.Items.Cast<object>());
            combo.SelectedIndex = 0;
            edit.Call("EditProcess_button_Click", null, EventArgs.Empty);

            var sequence = process.Sequences.Single();
            Assert.Equal("Top", sequence.Name);
            Assert.Equal(new Size(80, 60), sequence.DisplayImage.Size);
            Assert.Equal(new Point(10, 20), sequence.DataPoints.Single().UnscaledPoint);
            Assert.Same(sequence.Presets.Single(), sequence.DataPoints.Single().Preset);
            Assert.Equal(50, sequence.Presets.Single().TorqueNominal);
            Assert.Single(edit.Field<FlowLayoutPanel>("flowLayoutPanel1").Controls);

            Assert.Equal(ProcessValidationError.NoError, new WorkOrderParameterView(process).SaveProcess(out index));
            Assert.Equal(2, ProcessStore.LoadProcesses().Single().Version);

            // Add clears the process before it asks for the new name; a cancelled name leaves no view.
            process.Clear();
            Assert.Empty(edit.Field<FlowLayoutPanel>("flowLayoutPanel1").Controls);

            edit.RetireProcess();
            Assert.Empty(ProcessStore.LoadProcesses());
            Assert.Empty(combo.Items);
            Assert.Empty(process.Sequences);
        }

        [Theory]
        [InlineData("ab", true, true, true, ProcessValidationError.Name)]
        [InlineData("Flange A", false, true, true, ProcessValidationError.SequencesCount)]
        [InlineData("Flange A", true, false, true, ProcessValidationError.SequenceAt)]
        [InlineData("Flange A", true, true, false, ProcessValidationError.SequenceAt)]
        [InlineData("Flange A", true, true, true, ProcessValidationError.NoError)]
        public void ValidationNamesTheFirstFault(string name, bool withSequence, bool withPicture, bool withPreset, ProcessValidationError expected)
        {
            var process = CompleteProcess(name);
            var sequence = process.Sequences[0];
            if (!withPicture)
                sequence.DisplayImage = null;
            if (!withPreset)
                sequence.DataPoints[0].Preset = null;
            if (!withSequence)
                process.Sequences.Clear();
            Assert.Equal(expected, process.Validate(out int index));
            Assert.Equal(expected == ProcessValidationError.SequenceAt ? 0 : -1, index);
        }

        [Fact]
        public void ParameterHelperTextRoundTrips()
        {
            foreach (SequenceCriticalEnum value in Enum.GetValues(typeof(SequenceCriticalEnum)))
                Assert.Equal(value, ParameterHelper.GetSequenceCritical(ParameterHelper.GetString(value)));
            foreach (ActionOnFailTypes value in Enum.GetValues(typeof(ActionOnFailTypes)))
                Assert.Equal(value, ParameterHelper.GetActionOnFail(ParameterHelper.GetString(value)));
            Assert.Throws<ArgumentException>(() => ParameterHelper.GetActionOnFail("Retry"));
        }

        [Theory]
        [InlineData(Permissions.Operator, true)]
        [InlineData(Permissions.Supervisor, false)]
        [InlineData(Permissions.SuperAdmin, false)]
        public void OnlyOperatorsMayFailToASupervisorSignIn(Permissions level, bool offered)
        {
            var permissions = new TorquePermissions { UserLevel = level, ActionOnFail = ActionOnFailTypes.ForceRetry };
            using (var form = new Form())
            {
                var panel = new TorqueUserPermissions(permissions);
                form.Controls.Add(panel);
                form.Show();
                var actions = panel.Field<ComboBox>("actionOnFail");
                Assert.Equal("Force Retry", actions.SelectedItem);
                Assert.Equal(offered, actions.Items.Contains("Supervisor Log In"));
                Assert.Equal($"Define {UserPermissionsHelper.GetString(level)} Permissions", panel.Field<Label>("Title").Text);
                actions.SelectedItem = "Allow Continue";
                Assert.Equal(ActionOnFailTypes.AllowContinue, permissions.ActionOnFail);
            }
        }

        [Theory]
        [InlineData(80, 60, 160, 60, 40, 0, 80, 60)]
        [InlineData(80, 60, 80, 120, 0, 30, 80, 60)]
        [InlineData(80, 60, 40, 30, 0, 0, 40, 30)]
        public void ZoomRectangleKeepsTheAspectAndCentres(int w, int h, int cw, int ch, int x, int y, int rw, int rh)
        {
            Assert.Equal(new Rectangle(x, y, rw, rh), ImageHelper.GetImageZoomLayoutSize(new Size(w, h), new Size(cw, ch)));
        }

        [Fact]
        public void ScaledStudMapsBackToItsPoint()
        {
            var stud = new TorqueDataPoint { OrginalImageSize = new Size(80, 60), UnscaledIconSize = new Size(10, 10) };
            stud.ScaleToRectangle(new Rectangle(40, 0, 160, 120));
            stud.UpdateUnscaledLocation(new Point(120, 60), new Point(40, 0));
            Assert.Equal(new Point(40, 30), stud.UnscaledPoint);
            stud.ScaleToRectangle(new Rectangle(40, 0, 160, 120));
            Assert.Equal(new Size(20, 20), stud.IconSize);
            Assert.Equal(new Point(110, 50), stud.DisplayLocation);
        }

        [Fact]
        public void NodeMovesAddDeletePromoteDemoteUpAndDown()
        {
            IList<ITorqueSequenceParameter> list = new BindingList<ITorqueSequenceParameter>();
            list.AddNode();
            list.AddNode();
            list.AddNode();
            ITorqueSequenceParameter a = list[0], b = list[1], c = list[2];
            Assert.Equal(new[] { 0, 1, 2 }, list.Select(n => n.Index));

            list.NodeUpQueue(c);
            Assert.Equal(new[] { a, c, b }, list);
            list.NodeDownQueue(a);
            Assert.Equal(new[] { c, a, b }, list);
            list.NodeUpQueue(c);
            Assert.Equal(new[] { c, a, b }, list);

            list.DemoteNode(b);
            Assert.Equal(new[] { c, a }, list);
            Assert.Same(b, a.ChildSequences.Single());
            list.DemoteNode(c);
            Assert.Equal(new[] { c, a }, list);

            list.PromoteNode(b);
            Assert.Equal(new[] { c, a, b }, list);
            Assert.Empty(a.ChildSequences);

            list.AddNode(a);
            var child = (ITorqueSequenceParameter)a.ChildSequences.Single();
            list.DeleteNode(child);
            Assert.Empty(a.ChildSequences);
            list.DeleteNode(c);
            Assert.Equal(new[] { a, b }, list);
        }

        [Theory]
        [InlineData("demote")]
        [InlineData("up")]
        [InlineData("down")]
        public void NestedNodesMoveBesideOtherTopLevelEntriesWithChildren(string move)
        {
            IList<ITorqueSequenceParameter> list = new BindingList<ITorqueSequenceParameter>();
            for (int i = 0; i < 3; i++)
                list.AddNode();
            list.AddNode(list[0]);
            list.AddNode(list[1]);
            list.AddNode(list[1]);
            list.AddNode(list[2]);
            ITorqueSequence first = list[1].ChildSequences[0], second = list[1].ChildSequences[1];

            if (move == "demote")
                list.DemoteNode((ITorqueSequenceParameter)second);
            else if (move == "up")
                list.NodeUpQueue((ITorqueSequenceParameter)second);
            else
                list.NodeDownQueue((ITorqueSequenceParameter)first);

            if (move == "demote")
                Assert.Same(second, first.ChildSequences.Single());
            Assert.Equal(move == "demote" ? new[] { first } : new[] { second, first }, list[1].ChildSequences);
        }
    }
}
