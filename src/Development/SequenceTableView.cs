/*
 * Edits one sequence of a process in place. The name box is bound to the sequence, the preset list
 * is the sequence's own Presets, and the picture shows its DisplayImage. Choosing a picture copies
 * it through ProcessStore and loads it from that copy. A click on the picture adds a stud with the
 * selected preset. Each stud keeps its location through UpdateUnscaledLocation, and
 * ScaleToRectangle refits it to the zoomed picture area on every paint. Presets are edited on a
 * copy and written back only when the editor returns OK. Delete hands removal to the owner through
 * DisposeMe.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BatchCapture.DAL;
using BatchCapture.ObjectsandStructures;
using BatchCapture.ObjectsandStructures.ProcessTorque;

namespace BatchCapture.Development
{
    /// <summary>
    /// Editor of one sequence: its name, picture and presets, and the studs placed by clicking on
    /// the picture.
    /// </summary>
    public partial class SequenceTableView : UserControl
    {
        /// <summary>
        /// The sequence being edited. Changes in the controls go straight into it, with no separate
        /// save or cancel in this view.
        /// </summary>
        public readonly ITorqueSequenceParameter sequence;

        /// <summary>Raised by Delete; the owner removes the sequence from its process.</summary>
        public event EventHandler DisposeMe;

        public SequenceTableView(ITorqueSequenceParameter sequence)
        {
            InitializeComponent();
            this.sequence = sequence;
            Index_lbl.Text = "Sequence " + sequence.HumanIndex;
            // OnPropertyChanged writes Name on every keystroke rather than when the box loses
            // focus.
            Name_txt.DataBindings.Add(nameof(Name_txt.Text), sequence, nameof(ITorqueSequenceParameter.Name), false, DataSourceUpdateMode.OnPropertyChanged);
            Preset_combo.DataSource = sequence.Presets;
            Picture_box.Image = sequence.DisplayImage;
            // Only HumanIndex changes are followed, so the label stays right when the sequence's
            // index changes.
            sequence.PropertyChanged += Sequence_PropertyChanged;
        }

        private void Sequence_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ITorqueSequenceParameter.HumanIndex))
            {
                Index_lbl.Text = "Sequence " + sequence.HumanIndex;
            }
        }

        private void Image_btn_Click(object sender, EventArgs e)
        {
            using (var dialog = new OpenFileDialog { Filter = "Images|*.png;*.jpg;*.jpeg;*.bmp;*.gif|All files|*.*" })
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    SetImage(dialog.FileName);
                }
            }
        }

        /// <summary>Copies the picture into the data folder and shows it.</summary>
        internal void SetImage(string fileName)
        {
            sequence.FileLocation = ProcessStore.CopyImage(fileName);
            // The image is loaded from the copy's bytes through a MemoryStream, so it does not
            // keep the copied file open.
            sequence.DisplayImage = Image.FromStream(new MemoryStream(File.ReadAllBytes(sequence.FileLocation)));
            Picture_box.Image = sequence.DisplayImage;
        }

        private void NewPreset_btn_Click(object sender, EventArgs e)
        {
            // Name and id come from the list size: with 2 presets the new one is "Preset 3" with
            // id 3. It is added only if the editor returns OK.
            var preset = new MtorquePreset
            {
                Name = "Preset " + (sequence.Presets.Count + 1),
                PresetId = sequence.Presets.Count + 1,
                FastenerCnt = 1,
                Units = TorqueUnits.NM,
                Mode = MeasurementMode.Peak
            };
            if (PresetEditForm.Edit(preset))
            {
                sequence.Presets.Add(preset);
                Preset_combo.SelectedItem = preset;
            }
        }

        private void EditPreset_btn_Click(object sender, EventArgs e)
        {
            if (Preset_combo.SelectedItem is IMtorquePreset preset)
            {
                // The copy is edited so that Cancel leaves the preset untouched. OK copies the
                // fields back into the original.
                var copy = new MtorquePreset();
                copy.Update(preset);
                if (PresetEditForm.Edit(copy))
                {
                    preset.Update(copy);
                    // Resets the list so the combo shows the edited preset.
                    sequence.Presets.ResetBindings();
                    Picture_box.Invalidate();
                }
            }
        }

        private void ClearStuds_btn_Click(object sender, EventArgs e)
        {
            // Removes every stud of the sequence. The presets and the picture stay.
            sequence.DataPoints.Clear();
            Picture_box.Invalidate();
        }

        /// <summary>
        /// The owner removes the sequence; the view removes itself, and the panel it leaves is laid
        /// out again (Mono leaves a scrolled panel's views overlapping otherwise).
        /// </summary>
        private void Delete_btn_Click(object sender, EventArgs e)
        {
            // Parent is read first because Dispose takes the view out of it.
            var panel = Parent;
            DisposeMe?.Invoke(this, EventArgs.Empty);
            Dispose();
            panel?.PerformLayout();
        }

        /// <summary>Places a stud with the chosen preset where the picture was clicked.</summary>
        private void Picture_box_MouseClick(object sender, MouseEventArgs e)
        {
            // Without a picture there is no area to place a stud in, and a stud needs a preset, so
            // both are checked before anything is added.
            if (sequence.DisplayImage == null)
            {
                MessageBox.Show("Choose the sequence's picture first.");
                return;
            }
            if (!(Preset_combo.SelectedItem is IMtorquePreset preset))
            {
                MessageBox.Show("Add a preset for the stud first.");
                return;
            }
            // Clicks in the empty bands around the zoomed picture are ignored.
            var imageArea = ImageHelper.GetImageZoomLayoutSize(sequence.DisplayImage.Size, Picture_box.ClientSize);
            if (!imageArea.Contains(e.Location))
                return;
            // The icon side is a fifteenth of the picture's shorter side, at least 10: a 600×450
            // picture gives 30, and a 120×90 picture gives 6, raised to 10.
            int iconSize = Math.Max(10, Math.Min(sequence.DisplayImage.Width, sequence.DisplayImage.Height) / 15);
            // Index counts from 0 in the order studs are added. PresetIndex is the preset's place
            // in the list.
            var point = new TorqueDataPoint
            {
                Index = sequence.DataPoints.Count,
                Preset = preset,
                PresetIndex = sequence.Presets.IndexOf(preset),
                OrginalImageSize = sequence.DisplayImage.Size,
                UnscaledIconSize = new Size(iconSize, iconSize)
            };
            // The point is fitted to the current picture area first, then given the click location
            // together with that area's origin.
            point.ScaleToRectangle(imageArea);
            point.UpdateUnscaledLocation(e.Location, imageArea.Location);
            sequence.DataPoints.Add(point);
            Picture_box.Invalidate();
        }

        /// <summary>Draws each stud as a numbered circle, scaled to where the picture is shown now.</summary>
        private void Picture_box_Paint(object sender, PaintEventArgs e)
        {
            // Nothing is drawn until the sequence has a picture, which is the same rule the click
            // handler applies.
            if (sequence.DisplayImage == null)
                return;
            var imageArea = ImageHelper.GetImageZoomLayoutSize(sequence.DisplayImage.Size, Picture_box.ClientSize);
            using (var font = new Font("Arial", 9F, FontStyle.Bold))
            using (var format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
            {
                foreach (var point in sequence.DataPoints)
                {
                    // Refitted on every paint, so the studs follow the picture when the control is
                    // resized.
                    point.ScaleToRectangle(imageArea);
                    var circle = new Rectangle(point.DisplayLocation, point.IconSize);
                    e.Graphics.FillEllipse(Brushes.Orange, circle);
                    e.Graphics.DrawEllipse(Pens.Black, circle);
                    // Each circle is labelled with the stud's HumanIndex, centred by the
                    // StringFormat.
                    e.Graphics.DrawString(point.HumanIndex.ToString(), font, Brushes.Black, circle, format);
                }
            }
        }
    }
}
