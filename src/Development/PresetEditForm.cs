using System;
using System.Windows.Forms;
using BatchCapture.ObjectsandStructures;

namespace BatchCapture.Development
{
    /// <summary>
    /// Edits a preset's fields in a property grid; OK keeps them only if the preset is valid.
    /// </summary>
    public partial class PresetEditForm : Form
    {
        private readonly IMtorquePreset _preset;

        public PresetEditForm(IMtorquePreset preset)
        {
            InitializeComponent();
            _preset = preset;
            Preset_grid.SelectedObject = preset;
        }

        /// <summary>Shows the editor; true when the user accepted a valid preset.</summary>
        public static bool Edit(IMtorquePreset preset)
        {
            using (var form = new PresetEditForm(preset))
            {
                return form.ShowDialog() == DialogResult.OK;
            }
        }

        private void Ok_btn_Click(object sender, EventArgs e)
        {
            if (!_preset.Validate())
            {
                MessageBox.Show("A preset needs a name and Torque Min <= Torque Nominal <= Torque Max, with Torque Max above 0.");
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
