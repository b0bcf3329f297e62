using System.Windows.Forms;

namespace BatchCapture
{
    public partial class wheelTorque : Form
    {
        #region Wheel run

        /// <summary>Fills the wheel selection grid for currentVehicle at curMileage.</summary>
        private void ShowWheelSelection()
        {
        }

        private void ResultsDGV_SelectionChanged(object sender, System.EventArgs e)
        {
        }

        private void SelectWheelDGV_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void TestWheel_Click(object sender, System.EventArgs e)
        {
        }

        private void SelectWheel_SizeChanged(object sender, System.EventArgs e)
        {
        }

        private void WheelSelBTN_Click(object sender, System.EventArgs e)
        {
        }

        private void Button1_Click(object sender, System.EventArgs e)
        {
        }

        private void StudLayout_drop_SelectedIndexChanged(object sender, System.EventArgs e)
        {
        }

        private void Valve_image_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void Results_pan_DragEnter(object sender, DragEventArgs e)
        {
        }

        private void Results_pan_DragOver_1(object sender, DragEventArgs e)
        {
        }

        private void Results_pan_DragDrop(object sender, DragEventArgs e)
        {
        }

        private void Results_pan_Paint(object sender, PaintEventArgs e)
        {
        }

        private void Results_pan_SizeChanged(object sender, System.EventArgs e)
        {
        }

        private void ResendTest_Click(object sender, System.EventArgs e)
        {
        }

        private void Retry_Click(object sender, System.EventArgs e)
        {
        }

        private void SimulateMessage_Click(object sender, System.EventArgs e)
        {
        }

        private void CheckBox1_CheckedChanged(object sender, System.EventArgs e)
        {
        }

        private void WheelTimeOutTimer_Tick(object sender, System.EventArgs e)
        {
        }

        private void Timer1_Tick(object sender, System.EventArgs e)
        {
        }

        private void Image_strobe_Click(object sender, System.EventArgs e)
        {
        }

        private void ViewResultsBtn_Click(object sender, System.EventArgs e)
        {
        }

        private void WheelResults_Scroll(object sender, ScrollEventArgs e)
        {
        }

        private void Button2_Click(object sender, System.EventArgs e)
        {
        }

        private void PrintRes_Click(object sender, System.EventArgs e)
        {
        }

        private void ButtonModified1_Click(object sender, System.EventArgs e)
        {
        }

        private void ButtonModified2_Click(object sender, System.EventArgs e)
        {
        }

        private void WheelTorque_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void WheelTorque_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        #endregion Wheel run
    }
}
