/*
 * Edits a 16-bit configuration word through one checkbox per bit, where box i stands for bit 2^i.
 * The constructor builds the boxes and ticks them from the given value while loading mutes the
 * change handler. The handler keeps the preset options exclusive as boxes are ticked, and OK
 * rebuilds ConfigurationInt from the ticked boxes.
 */
namespace BatchCapture
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    public partial class ModeSelect : Form
    {
        #region Properties (1)

        public int ConfigurationInt
        {
            get
            {
                return _ConfigurationInt;
            }
            set
            {
                _ConfigurationInt = value;
            }
        }

        #endregion Properties

        #region Fields (1)

        private List<CheckBox> checkBoxes = new List<CheckBox>();

        #endregion Fields

        #region Constructors (1)

        /// <summary>
        /// The value has to fit the 16 boxes, 0 to 0xFFFF, or ArgumentException is thrown before
        /// any control is made.
        /// </summary>
        public ModeSelect(int ConfigValue)
        {
            if(ConfigValue>0xFFFF)
            {
                throw new ArgumentException("value to large.");
            }
            if(ConfigValue<0)
            {
                throw new ArgumentException("value to small.");
            }
            this.InitializeComponent();
            // loading stays true while the boxes are created and ticked, so Check_CheckedChanged
            // makes no exclusivity changes during setup.
            this.loading = true;

            string[] text=new string[]
                { "Track"
                , "Peak"
                , "Multiple Presets"
                , "Language"
                , "Memory"
                , "Tdate"
                , "Back Light"
                , "Link"
                , "Single Preset"
                , "Lone Preset"
                , "TorqueCounter"
                , "Click Torque"
                , "Installed Torque"
                , "???"
                , "Pk1"
                , "???"
                };

            for(int i=0;i<text.Length;i++)
            {
                var chk = new CheckBox();
                chk.Text = text[i];
                chk.Tag = i;
                // The handler's switch matches on this lower-case text, such as "multiple
                // presets"; the two "???" boxes share a name.
                chk.Name = text[i].ToLower();
                chk.Checked = false;

                chk.CheckStateChanged += new System.EventHandler(this.Check_CheckedChanged);

                checkBoxes.Add(chk);
                this.flowLayoutPanel1.Controls.Add(chk);
            }
            // With 0, every box is already unticked and ConfigurationInt stays 0.
            if (ConfigValue>0)
            {
                this.ConfigurationInt = DisplayConfig(ConfigValue);
            }

            this.loading = false;
        }

        #endregion Constructors

        #region Methods (4)

        /// <summary>
        /// Acts only when a box becomes ticked; unticking, including the unticks made here, returns
        /// early. Ticking Pk1 ticks Multiple Presets, which re-enters this handler and unticks
        /// Single and Lone again. The bit changes made here remain in ConfigurationInt only on
        /// Cancel, because OK rebuilds the word from the boxes.
        /// </summary>
        private void Check_CheckedChanged(object sender, EventArgs e)
        {
            if(this.loading)
            { 
                return;
            }
            if(sender is CheckBox==false)
            {
                return;
            }
            var chk = (CheckBox)sender;
            var value=chk.Checked;
            var name = chk.Name;

            if(value==false)
            {
                return;
            }
            switch(name)
            {
                case "multiple presets":

                    this.checkBoxes[8].Checked = false;//single preset
                    this.checkBoxes[9].Checked = false;//lone preset
                    this.ConfigurationInt |=  0x0004;
                    // 0xffff-0x0300 is a mask without bits 8 and 9, the Single Preset and Lone
                    // Preset boxes.
                    this.ConfigurationInt &= (0xffff-0x0300);
                    break;
                case "single preset":
                    this.ConfigurationInt |=  0x100;
                    this.checkBoxes[2].Checked = false;//multiple preset
                    this.checkBoxes[9].Checked = false;//lone preset
                    this.checkBoxes[14].Checked = false;//pk1
                    this.ConfigurationInt &= (0xffff-(0x0004+0x200+0x4000));
                    break;
                case "lone preset":
                    this.checkBoxes[2].Checked = false;//multiple preset
                    this.checkBoxes[8].Checked = false;//single preset
                    this.checkBoxes[14].Checked = false;//pk1
                    this.ConfigurationInt &= (0xffff-(0x0004+0x100+0x4000));
                    this.ConfigurationInt |=  0x200;
                    break;
                case "pk1":
                    this.ConfigurationInt |= (0x0004+0x4000);
                    this.ConfigurationInt &= (0xffff-0x0300);
                    
                    this.checkBoxes[2].Checked = true;//multiple preset
                    this.checkBoxes[8].Checked = false;//single preset
                    this.checkBoxes[9].Checked = false;//lone preset

                    break;
            }  
        }
        /// <summary>
        /// Ticks box i exactly when bit i of value is set. For example, 0x4104 ticks Multiple
        /// Presets (bit 2), Single Preset (bit 8) and Pk1 (bit 14), and because this runs under
        /// loading no exclusivity is applied to that mix. Returns value unchanged.
        /// </summary>
        private int DisplayConfig(int value)
        {
            for(int i=0;i<this.checkBoxes.Count;i++)
            {
                if(Convert.ToBoolean(value & (int)(Math.Pow(2,i))))
                {
                    checkBoxes[i].Checked=true;
                }
                else
                {
                    checkBoxes[i].Checked=false;
                }
            }
            return value;
        }

        private void Ok_btn_Click(object sender, EventArgs e)
        {
            // The value is rebuilt from the boxes: the bit of every ticked box, so an unticked
            // box clears its bit.
            ConfigurationInt = 0;
            for(int i=0;i<this.checkBoxes.Count;i++)
            {
                if(checkBoxes[i].Checked)
                {
                    int bit=(int)(Math.Pow(2,i));
                    ConfigurationInt|=bit;
                }
            }
            this.DialogResult=DialogResult.OK;
            this.Close();
        }
        private void Cancel_btn_Click(object sender, EventArgs e)
        {
            this.DialogResult=DialogResult.Cancel;
            this.Close();
        }

        #endregion Methods
        private int _ConfigurationInt;
        private bool loading;
    }
}
