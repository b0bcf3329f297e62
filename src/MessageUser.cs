/*
 * Shows a prompt whose buttons and results depend on a MessageBoxButtons value, and, in its
 * picture variant, holds the Proceed button until a scanned handle tag is accepted. That
 * constructor starts CheckWrench, which waits on the tcs task. HandleTagScanned completes the task
 * once TagCheck finds the tag in SavedParameters with a target torque equal to the handle number.
 * CheckWrench then enables Proceed and swaps the picture for a green tick on the UI thread.
 */
namespace BatchCapture
{
    using System;
    using System.Data.SQLite;
    using System.Drawing;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    using ObjectsandStructures;

    public partial class MessageUser : Form
    {
        /// <summary>
        /// Handle number from the picture constructor, held as a double so TagCheck can compare it
        /// with the TargetTorque column; the other constructors leave it 0.
        /// </summary>
        private double targetTorque;

    #region Constructors (3)

        /// <summary>
        /// The PictureBox fills all six columns of rows 1–2, the cells Question_lbl spans, and the
        /// label is disposed when there is no question text.
        /// </summary>
        public MessageUser(MessageBoxButtons popUpType,string formTitle,string heading,string question,Color headingColor,ref Image picture,int handleNo)
            :this(popUpType,formTitle,heading,question)
        {
            this.Heading_lbl.ForeColor=headingColor;

            PictureBox p = new PictureBox();
            this.tableLayoutPanel1.Controls.Add(p);
            this.tableLayoutPanel1.SetColumn(p, 0);
            this.tableLayoutPanel1.SetColumnSpan(p, 6);
            this.tableLayoutPanel1.SetRow(p, 1);
            this.tableLayoutPanel1.SetRowSpan(p, 2);
            if(string.IsNullOrEmpty(question))
            {
                this.Question_lbl.Dispose();
            }
            p.Anchor = AnchorStyles.None;
            p.SizeMode = PictureBoxSizeMode.Zoom;
            p.Dock = DockStyle.Fill;
            p.Image=picture;
            p.Visible=true;
            targetTorque=handleNo;
            // Proceed waits for the handle check; CheckWrench enables it.
            this.Yes_btn.Enabled=false;
            this.Yes_btn.Text="Proceed to wheel";

            Task.Run(() => { CheckWrench(); });
        }

        public MessageUser(MessageBoxButtons popUpType,string formTitle,string heading,string question,Color headingColor)
            :this(popUpType,formTitle,heading,question)
        {
            this.Heading_lbl.ForeColor=headingColor;
        }
        /// <summary>
        /// Completed only by HandleTagScanned; CheckWrench awaits it and then puts a fresh,
        /// uncompleted source in its place.
        /// </summary>
        TaskCompletionSource <bool> tcs = new TaskCompletionSource<bool>();
        /// <summary>
        /// ControlBox is off, so the form closes only through its buttons or code. OKCancel puts
        /// Cancel in columns 0–2 and Yes in 3–5 with result OK and hides No; YesNo does the same
        /// with No and hides Cancel; YesNoCancel keeps the designer's three two-column buttons. Any
        /// other style throws.
        /// </summary>
        public MessageUser(MessageBoxButtons popUpType,string formTitle,string heading,string question)
        {
            InitializeComponent();
            this.ControlBox=false;
            this.Heading_lbl.Text=heading;
            this.Question_lbl.Text=question;
            this.Text=formTitle;

            switch(popUpType)
            {
                case MessageBoxButtons.OKCancel:
                    this.tableLayoutPanel1.SetColumn(cancel_btn,0);
                    this.tableLayoutPanel1.SetColumnSpan(cancel_btn,3);

                    this.tableLayoutPanel1.SetColumn(Yes_btn,3);
                    this.tableLayoutPanel1.SetColumnSpan(Yes_btn,3);

                    // Yes_btn_Click casts this Tag to DialogResult, so each style that is accepted
                    // sets it.
                    this.Yes_btn.Tag=DialogResult.OK;
                    this.No_btn.Visible=false;
                    break;
                case MessageBoxButtons.YesNo:
                    this.tableLayoutPanel1.SetColumn(No_btn,0);
                    this.tableLayoutPanel1.SetColumnSpan(No_btn,3);

                    this.tableLayoutPanel1.SetColumn(Yes_btn,3);
                    this.tableLayoutPanel1.SetColumnSpan(Yes_btn,3);

                    this.Yes_btn.Tag=DialogResult.Yes;
                    this.cancel_btn.Visible=false;
                    break;
                case MessageBoxButtons.YesNoCancel:
                    this.Yes_btn.Tag=DialogResult.Yes;
                    break;
                default:
                    throw new IndexOutOfRangeException("Message style not recognised.");
            }

        }

    #endregion Constructors

    #region Methods (6)

        private void Yes_btn_Click(object sender, EventArgs e)
        {
            this.DialogResult=(DialogResult)Yes_btn.Tag;
            this.Close();
        }
        private void No_btn_Click(object sender, EventArgs e)
        {
            this.DialogResult=DialogResult.No;
            this.Close();
        }
        private void Cancel_btn_Click(object sender, EventArgs e)
        {
            this.DialogResult=DialogResult.Cancel;
            this.Close();
        }
        /// <summary>
        /// WhenAny over the single task just waits for tcs.Task to finish. The method starts on a
        /// pool thread with no synchronization context, so the continuation runs there too and must
        /// use BeginInvoke to touch controls.
        /// </summary>
        private async void CheckWrench()
        {
            var t = tcs.Task;
            var which= await Task.WhenAny(new Task<bool>[]{t});
            if(which==t)
            {
                tcs=new TaskCompletionSource<bool>();

                this.BeginInvoke((MethodInvoker) delegate()
                {
                    Yes_btn.Enabled=true;
                    Yes_btn.Text="Proceed to wheel";

                    Question_lbl.Dispose();
                    Heading_lbl.Dispose();

                    // The earlier PictureBox is found by exact type and disposed. The green tick
                    // then fills rows 0–2 across all columns, where the heading, question and
                    // picture were.
                    PictureBox p=new PictureBox();
                    for(int i=0;i<this.tableLayoutPanel1.Controls.Count;i++)
                    {
                        if(this.tableLayoutPanel1.Controls[i].GetType()==p.GetType())
                        {
                            this.tableLayoutPanel1.Controls[i].Dispose();
                        }
                    }
                    p.Image=BatchCapture.Properties.Resources.Green_tick_trans;
                    p.Dock = DockStyle.Fill;
                    p.SizeMode=PictureBoxSizeMode.Zoom;
                    this.tableLayoutPanel1.Controls.Add(p);
                    this.tableLayoutPanel1.SetColumn(p, 0);
                    this.tableLayoutPanel1.SetColumnSpan(p, 6);
                    this.tableLayoutPanel1.SetRow(p, 0);
                    this.tableLayoutPanel1.SetRowSpan(p, 3);
                });
            }
        }

        /// <summary>
        /// Strips double quotes from the tag and reads the SavedParameters row whose TagID matches.
        /// It shows a message and returns null when no row matches or when the row's TargetTorque
        /// differs from the handle number; for example, a tag stored with 50 is rejected on a form
        /// opened with handle 60.
        /// </summary>
        private Preset TagCheck(string tag)
        {
            tag=tag.Replace("\"","");
            Preset param;
            using (SQLiteCommand command = new SQLiteCommand(BatchCapture.DAL.Database.Open()))
            {
                command.CommandText = "SELECT TorqueHigh, TorqueLow, TargetTorque, AngleMin, AngleMax, Cycles, Units, JobName FROM SavedParameters WHERE TagID=@Tag ";

                command.Parameters.Add(new SQLiteParameter("@Tag", tag));

                using (SQLiteDataReader reader = command.ExecuteReader())
                {
                reader.Read();
                    if (!reader.HasRows)
                    {
                        MessageBox.Show("Tag id not recognised.");
                        return null;
                    }
                    else
                    {
                        double targetTorque = (double)reader[2];
                        if(targetTorque!=this.targetTorque)
                        {
                            MessageBox.Show("The "+targetTorque.ToString()+" lbft handle is not the correct handle. Please select the "+this.targetTorque.ToString()+" handle");
                            return null;
                        }
                        else
                        {
                            double TorqueHigh = (double)reader[0];
                            double TorqueLow = (double)reader[1];
                            double TargetTorque = (double)reader[2];
                            double AngleMin = (double)reader[3];
                            int AngleMax = (int)reader[4];
                            // The Units column holds the unit's text, such as "lbf.ft"; the handle
                            // check belongs to the wheel test.
                            TorqueUnits tu = reader[6].ToString().GetTorqueUnits();
                            MeasurementMode mm = MeasurementMode.WheelTorque;
                            string name = reader[7].ToString();
                            // Wraps the row's low, target and high torque, unit and job name in a
                            // wheel-torque MtorquePreset.
                            param = new MtorquePreset(new Preset(TorqueLow, targetTorque, TorqueHigh, 0, 0, tu,0,name), mm, 1);
                        }
                    }
                }
            }
            return param;
        }

        /// <summary>
        /// A tag scanned by the wrench: when TagCheck accepts it the wait ends and the green tick shows.
        /// </summary>
        internal bool HandleTagScanned(string tag)
        {
            // The && short-circuits, so a rejected tag leaves the task pending; TrySetResult
            // returns false instead of throwing when the task is already complete.
            return TagCheck(tag) != null && tcs.TrySetResult(true);
        }

        private void MessageUser_FormClosing(object sender, FormClosingEventArgs e)
        {
        }
        #endregion Methods
    }
}
