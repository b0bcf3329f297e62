using System.Data.SQLite;
using System.Windows.Forms;


namespace BatchCapture
{
    public partial class wheelTorque : Form
    {
        #region Properties 

        /// <summary>The vehicle loaded for the wheel test.</summary>
        private Vehicle currentVehicle;

        /// <summary>The mileage of this run, as invariant digits.</summary>
        private string curMileage = string.Empty;

        /// <summary>With angle, the results grid has a torque column then an angle column per stud.</summary>
        private bool angle_Enabled;

        /// <summary>Print state: the pen's Y, the report (2 installation, 3 retorque), the rows of the
        /// current table already printed and the next retorque mileage.</summary>
        private int yPos;
        private int reportType;
        private int currentRow;
        private int currentMileageCnt;

        #endregion Properties 

        public wheelTorque()
        {
            InitializeComponent();
        }

        #region API methods 

        /// <summary>True when value lies within low and high, both included.</summary>
        private bool T_check(double low, double high, double value)
        {
            return value >= low && value <= high;
        }

        #endregion API methods 

        #region Setup

        private void WheelTorque_Load(object sender, System.EventArgs e) { }
        private void WheelTorque_SizeChanged(object sender, System.EventArgs e) { }
        private void Home_Click(object sender, System.EventArgs e) { }
        private void VehicleID_SelectedIndexChanged(object sender, System.EventArgs e) { }
        private void VehicleID_KeyDown(object sender, KeyEventArgs e) { }
        private void MileageBox_SelectedIndexChanged(object sender, System.EventArgs e) { }
        private void Accept_Click(object sender, System.EventArgs e) { }
        private void DelVehicle_Click(object sender, System.EventArgs e) { }
        private void AddVehicleBtn_Click(object sender, System.EventArgs e) { }
        private void VinCreation_drop_SelectedIndexChanged(object sender, System.EventArgs e) { }
        private void Save_Click(object sender, System.EventArgs e) { }
        private void AddVehicle_Paint(object sender, PaintEventArgs e) { }
        private void Model_drop_SelectedIndexChanged(object sender, System.EventArgs e) { }
        private void SaveModel_btn_Click(object sender, System.EventArgs e) { }
        private void DeleteModel_btn_Click(object sender, System.EventArgs e) { }
        private void ImportModels_Click(object sender, System.EventArgs e) { }
        private void WheelLayoutIcon_Click(object sender, System.EventArgs e) { }
        private void Add_Click(object sender, System.EventArgs e) { }
        private void Subtract_Click(object sender, System.EventArgs e) { }
        private void EnableInnerCheck_CheckedChanged(object sender, System.EventArgs e) { }
        private void LayoutDGV_SelectionChanged(object sender, System.EventArgs e) { }
        private void VehicleLayoutBtn_Click(object sender, System.EventArgs e) { }
        private void IndicatorStudten_Click(object sender, System.EventArgs e) { }
        private void ComboBox1_SelectedIndexChanged(object sender, System.EventArgs e) { }
        private void WheelSize_SizeChanged(object sender, System.EventArgs e) { }
        private void SaveStuds_Click(object sender, System.EventArgs e) { }
        private void Param_image_Click(object sender, System.EventArgs e) { }
        private void NumericUpDown_Enter(object sender, System.EventArgs e) { }
        private void RunTest_Click(object sender, System.EventArgs e) { }
        private void CheckBox2_CheckedChanged(object sender, System.EventArgs e) { }
        private void ReportingBtn_Click(object sender, System.EventArgs e) { }
        private void SessionListFlow_ControlAdded(object sender, ControlEventArgs e) { }
        private void ButtonModified1_Click_1(object sender, System.EventArgs e) { }
        private void FleetPolicy_Click(object sender, System.EventArgs e) { }

        #endregion Setup
    }
}
