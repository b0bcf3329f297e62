using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BatchCapture
{
    public partial class wheelTorque
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(wheelTorque));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle11 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle12 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle13 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle14 = new DataGridViewCellStyle();
            homeScreen_pan = new Panel();
            checkBox2 = new CheckBox();
            panel11 = new Panel();
            reportingBtn = new HoverButton();
            mileageBox = new CueComboBox();
            delVehicle = new HoverButton();
            loadVehicleBtn = new HoverButton();
            vehicleIdDrop = new CueComboBox();
            label28 = new Label();
            addVehiclePan = new Panel();
            breakingHandle = new CheckBox();
            addVehicleBTN = new HoverButton();
            addVehicleLbl = new Label();
            reportListPanel = new Panel();
            fleetPolicy_btn = new HoverButton();
            reportLbl = new Label();
            hideReporting = new HoverButton();
            SessionListFlow = new FlowLayoutPanel();
            addVehicle_pan = new Panel();
            deleteModel_btn = new HoverButton();
            saveVehicleBtn = new HoverButton();
            importModels_btn = new HoverButton();
            saveModel_btn = new HoverButton();
            model_drop = new CueComboBox();
            vinCreation_drop = new CueComboBox();
            regNum = new CueTextbox();
            param_ImageTick = new PictureBox();
            indicatorStudTick = new PictureBox();
            wheelLayoutTick = new PictureBox();
            paramIcon = new HoverButton();
            selectStudsIcon = new HoverButton();
            wheelLayoutIcon = new HoverButton();
            label1 = new Label();
            layoutText = new Label();
            Wheel_text = new Label();
            label31 = new Label();
            selectWheelPan = new Panel();
            legendPanel = new Panel();
            panel12 = new Panel();
            label2 = new Label();
            panel16 = new Panel();
            label56 = new Label();
            panel15 = new Panel();
            panel14 = new Panel();
            panel13 = new Panel();
            label54 = new Label();
            label50 = new Label();
            label46 = new Label();
            testWheel = new HoverButton();
            selectWheelDGV = new DataGridView();
            label40 = new Label();
            lblCurrDevice = new Label();
            parameters_pan = new Panel();
            saveAngMin = new NumericUpDown();
            label59 = new Label();
            saveAngMax = new NumericUpDown();
            label37 = new Label();
            saveMax_num = new NumericUpDown();
            saveNom_num = new NumericUpDown();
            saveMin_num = new NumericUpDown();
            label12 = new Label();
            label9 = new Label();
            saveUnits = new CueComboBox();
            label11 = new Label();
            label10 = new Label();
            saveParamsBtn = new HoverButton();
            label27 = new Label();
            wheelSize = new Panel();
            saveStuds = new HoverButton();
            label5 = new Label();
            defaultStudscombo = new CueComboBox();
            label29 = new Label();
            label7 = new Label();
            showResults = new Panel();
            unitsLbl = new Label();
            operLbl = new Label();
            label4 = new Label();
            installPanel = new Panel();
            printRetorqueBtn = new HoverButton();
            installReport = new HoverButton();
            minimumAngleLbl = new Label();
            maximumAngleLbl = new Label();
            maximumLbl = new Label();
            nominalLbl = new Label();
            minimumLbl = new Label();
            transIDlbl = new Label();
            registrationLbl = new Label();
            datelbl = new Label();
            mileageLbl = new Label();
            vinLbl = new Label();
            label63 = new Label();
            exportResults = new HoverButton();
            label61 = new Label();
            wheelResTitle = new DataGridView();
            button1 = new HoverButton();
            printRes = new HoverButton();
            label38 = new Label();
            label47 = new Label();
            label48 = new Label();
            label39 = new Label();
            label36 = new Label();
            wheelResults = new DataGridView();
            label65 = new Label();
            label66 = new Label();
            label52 = new Label();
            label51 = new Label();
            label16 = new Label();
            btTimer = new Timer(components);
            label45 = new Label();
            vin_lbl = new Label();
            label49 = new Label();
            label53 = new Label();
            label55 = new Label();
            reg_lbl = new Label();
            label43 = new Label();
            label13 = new Label();
            label15 = new Label();
            image_strobe = new PictureBox();
            label14 = new Label();
            results_pan = new Panel();
            transmit_text = new Label();
            units_lbl = new Label();
            valve_image = new PictureBox();
            curWheellbl = new Label();
            curTitle = new Label();
            measurement_pan = new Panel();
            wheellocationpan = new Panel();
            wheelLoc_image = new PictureBox();
            wheelTimeOut_lbl = new Label();
            label3 = new Label();
            studLayout_drop = new CueComboBox();
            simulateMessage = new HoverButton();
            lblDevice3 = new Label();
            lblDevice2 = new Label();
            lblDevice = new Label();
            vin_tb_res = new CueTextbox();
            reg_tb_res = new CueTextbox();
            reTransTest = new HoverButton();
            viewResultsBtn = new HoverButton();
            wheelSelBTN = new HoverButton();
            retryBtn = new HoverButton();
            checkBox1 = new CheckBox();
            panel18 = new Panel();
            label58 = new Label();
            label57 = new Label();
            nom_lbl = new Label();
            high_lbl = new Label();
            low_ang_lbl = new Label();
            high_ang_lbl = new Label();
            low_lbl = new Label();
            label30 = new Label();
            layoutDGV = new DataGridView();
            subtractSingle = new PictureBox();
            addSingle = new PictureBox();
            subtractDouble = new PictureBox();
            addDouble = new PictureBox();
            doubleSample = new PictureBox();
            singleSample = new PictureBox();
            subtractSteer = new PictureBox();
            addSteer = new PictureBox();
            steerSample = new PictureBox();
            axleCount = new Panel();
            vehicleLayoutBtn = new HoverButton();
            addAxles_Pan = new Panel();
            enableInnerCheck = new CheckBox();
            label34 = new Label();
            label33 = new Label();
            label32 = new Label();
            resendTest = new PictureBox();
            WheelTimeOutTimer = new Timer(components);
            homeBtn = new HoverButton();
            homeScreen_pan.SuspendLayout();
            panel11.SuspendLayout();
            addVehiclePan.SuspendLayout();
            reportListPanel.SuspendLayout();
            addVehicle_pan.SuspendLayout();
            ((ISupportInitialize)(param_ImageTick)).BeginInit();
            ((ISupportInitialize)(indicatorStudTick)).BeginInit();
            ((ISupportInitialize)(wheelLayoutTick)).BeginInit();
            selectWheelPan.SuspendLayout();
            legendPanel.SuspendLayout();
            ((ISupportInitialize)(selectWheelDGV)).BeginInit();
            parameters_pan.SuspendLayout();
            ((ISupportInitialize)(saveAngMin)).BeginInit();
            ((ISupportInitialize)(saveAngMax)).BeginInit();
            ((ISupportInitialize)(saveMax_num)).BeginInit();
            ((ISupportInitialize)(saveNom_num)).BeginInit();
            ((ISupportInitialize)(saveMin_num)).BeginInit();
            wheelSize.SuspendLayout();
            showResults.SuspendLayout();
            installPanel.SuspendLayout();
            ((ISupportInitialize)(wheelResTitle)).BeginInit();
            ((ISupportInitialize)(wheelResults)).BeginInit();
            ((ISupportInitialize)(image_strobe)).BeginInit();
            results_pan.SuspendLayout();
            ((ISupportInitialize)(valve_image)).BeginInit();
            measurement_pan.SuspendLayout();
            wheellocationpan.SuspendLayout();
            ((ISupportInitialize)(wheelLoc_image)).BeginInit();
            panel18.SuspendLayout();
            ((ISupportInitialize)(layoutDGV)).BeginInit();
            ((ISupportInitialize)(subtractSingle)).BeginInit();
            ((ISupportInitialize)(addSingle)).BeginInit();
            ((ISupportInitialize)(subtractDouble)).BeginInit();
            ((ISupportInitialize)(addDouble)).BeginInit();
            ((ISupportInitialize)(doubleSample)).BeginInit();
            ((ISupportInitialize)(singleSample)).BeginInit();
            ((ISupportInitialize)(subtractSteer)).BeginInit();
            ((ISupportInitialize)(addSteer)).BeginInit();
            ((ISupportInitialize)(steerSample)).BeginInit();
            axleCount.SuspendLayout();
            addAxles_Pan.SuspendLayout();
            ((ISupportInitialize)(resendTest)).BeginInit();
            this.SuspendLayout();
            // 
            // homeScreen_pan
            // 
            homeScreen_pan.AutoScroll = true;
            homeScreen_pan.AutoScrollMinSize = new Size(908, 618);
            homeScreen_pan.AutoSize = true;
            homeScreen_pan.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            homeScreen_pan.Controls.Add(checkBox2);
            homeScreen_pan.Controls.Add(panel11);
            homeScreen_pan.Controls.Add(label28);
            homeScreen_pan.Controls.Add(reportListPanel);
            homeScreen_pan.Controls.Add(addVehiclePan);
            homeScreen_pan.Dock = DockStyle.Fill;
            homeScreen_pan.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            homeScreen_pan.Location = new Point(0, 0);
            homeScreen_pan.Name = "homeScreen_pan";
            homeScreen_pan.Size = new Size(1050, 670);
            homeScreen_pan.TabIndex = 0;
            // 
            // checkBox2
            // 
            checkBox2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            checkBox2.AutoSize = true;
            checkBox2.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            checkBox2.Location = new Point(957, 16);
            checkBox2.Name = "checkBox2";
            checkBox2.Size = new Size(86, 29);
            checkBox2.TabIndex = 47;
            checkBox2.Text = "Angle";
            checkBox2.UseVisualStyleBackColor = true;
            checkBox2.Visible = false;
            checkBox2.CheckedChanged += new System.EventHandler(CheckBox2_CheckedChanged);
            // 
            // panel11
            // 
            panel11.Anchor = AnchorStyles.None;
            panel11.AutoSize = true;
            panel11.Controls.Add(reportingBtn);
            panel11.Controls.Add(mileageBox);
            panel11.Controls.Add(delVehicle);
            panel11.Controls.Add(loadVehicleBtn);
            panel11.Controls.Add(vehicleIdDrop);
            panel11.Location = new Point(50, 109);
            panel11.Name = "panel11";
            panel11.Size = new Size(454, 451);
            panel11.TabIndex = 13;
            // 
            // reportingBtn
            // 
            reportingBtn.Anchor = AnchorStyles.None;
            reportingBtn.AutoSize = true;
            reportingBtn.BackColor = Color.RoyalBlue;
            reportingBtn.Enabled = false;
            reportingBtn.FlatAppearance.BorderSize = 3;
            reportingBtn.FlatStyle = FlatStyle.Flat;
            reportingBtn.Font = new Font("Microsoft Sans Serif", 15F);
            reportingBtn.ForeColor = Color.White;
            reportingBtn.Location = new Point(104, 287);
            reportingBtn.Margin = new Padding(5, 0, 5, 0);
            reportingBtn.MinimumSize = new Size(100, 30);
            reportingBtn.Name = "reportingBtn";
            reportingBtn.Padding = new Padding(3);
            reportingBtn.Size = new Size(246, 51);
            reportingBtn.TabIndex = 4;
            reportingBtn.Text = "Export data";
            reportingBtn.UseVisualStyleBackColor = false;
            reportingBtn.Click += new System.EventHandler(ReportingBtn_Click);
            // 
            // mileageBox
            // 
            mileageBox.AllowDrop = true;
            mileageBox.Anchor = AnchorStyles.None;
            mileageBox.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            mileageBox.AutoCompleteSource = AutoCompleteSource.ListItems;
            mileageBox.Cue = "Current mileage";
            mileageBox.DropDownHeight = 200;
            mileageBox.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            mileageBox.ForeColor = Color.DimGray;
            mileageBox.FormattingEnabled = true;
            mileageBox.IntegralHeight = false;
            mileageBox.Location = new Point(104, 89);
            mileageBox.MaxDropDownItems = 10;
            mileageBox.Name = "mileageBox";
            mileageBox.Size = new Size(246, 33);
            mileageBox.TabIndex = 2;
            mileageBox.SelectedIndexChanged += new System.EventHandler(MileageBox_SelectedIndexChanged);
            // 
            // delVehicle
            // 
            delVehicle.Anchor = AnchorStyles.None;
            delVehicle.AutoSize = true;
            delVehicle.BackColor = Color.RoyalBlue;
            delVehicle.Enabled = false;
            delVehicle.FlatAppearance.BorderSize = 3;
            delVehicle.FlatStyle = FlatStyle.Flat;
            delVehicle.Font = new Font("Microsoft Sans Serif", 15F);
            delVehicle.ForeColor = Color.White;
            delVehicle.Location = new Point(104, 396);
            delVehicle.Margin = new Padding(5, 0, 5, 0);
            delVehicle.MinimumSize = new Size(100, 30);
            delVehicle.Name = "delVehicle";
            delVehicle.Padding = new Padding(3);
            delVehicle.Size = new Size(246, 51);
            delVehicle.TabIndex = 5;
            delVehicle.Text = "Delete vehicle";
            delVehicle.UseVisualStyleBackColor = false;
            delVehicle.Visible = false;
            delVehicle.Click += new System.EventHandler(DelVehicle_Click);
            // 
            // loadVehicleBtn
            // 
            loadVehicleBtn.Anchor = AnchorStyles.None;
            loadVehicleBtn.AutoSize = true;
            loadVehicleBtn.BackColor = Color.RoyalBlue;
            loadVehicleBtn.Enabled = false;
            loadVehicleBtn.FlatAppearance.BorderSize = 3;
            loadVehicleBtn.FlatStyle = FlatStyle.Flat;
            loadVehicleBtn.Font = new Font("Microsoft Sans Serif", 15F);
            loadVehicleBtn.ForeColor = Color.White;
            loadVehicleBtn.Location = new Point(104, 178);
            loadVehicleBtn.Margin = new Padding(5, 0, 5, 0);
            loadVehicleBtn.MinimumSize = new Size(100, 30);
            loadVehicleBtn.Name = "loadVehicleBtn";
            loadVehicleBtn.Padding = new Padding(3);
            loadVehicleBtn.Size = new Size(246, 51);
            loadVehicleBtn.TabIndex = 3;
            loadVehicleBtn.Text = "Load vehicle";
            loadVehicleBtn.UseVisualStyleBackColor = false;
            loadVehicleBtn.Click += new System.EventHandler(Accept_Click);
            // 
            // vehicleIdDrop
            // 
            vehicleIdDrop.AllowDrop = true;
            vehicleIdDrop.Anchor = AnchorStyles.None;
            vehicleIdDrop.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            vehicleIdDrop.AutoCompleteSource = AutoCompleteSource.ListItems;
            vehicleIdDrop.Cue = "Vin number";
            vehicleIdDrop.DropDownHeight = 200;
            vehicleIdDrop.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            vehicleIdDrop.ForeColor = Color.DimGray;
            vehicleIdDrop.FormattingEnabled = true;
            vehicleIdDrop.IntegralHeight = false;
            vehicleIdDrop.Location = new Point(105, 1);
            vehicleIdDrop.MaxDropDownItems = 10;
            vehicleIdDrop.Name = "vehicleIdDrop";
            vehicleIdDrop.Size = new Size(246, 33);
            vehicleIdDrop.TabIndex = 1;
            vehicleIdDrop.SelectedIndexChanged += new System.EventHandler(VehicleID_SelectedIndexChanged);
            vehicleIdDrop.KeyDown += new KeyEventHandler(VehicleID_KeyDown);
            // 
            // label28
            // 
            label28.Anchor = AnchorStyles.Top;
            label28.AutoSize = true;
            label28.Font = new Font("Microsoft Sans Serif", 16F, FontStyle.Bold);
            label28.ForeColor = Color.DimGray;
            label28.Location = new Point(484, 31);
            label28.Name = "label28";
            label28.Size = new Size(82, 26);
            label28.TabIndex = 11;
            label28.Text = "HOME";
            label28.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // addVehiclePan
            // 
            addVehiclePan.Anchor = AnchorStyles.None;
            addVehiclePan.AutoSize = true;
            addVehiclePan.Controls.Add(breakingHandle);
            addVehiclePan.Controls.Add(addVehicleBTN);
            addVehiclePan.Controls.Add(addVehicleLbl);
            addVehiclePan.Location = new Point(527, 112);
            addVehiclePan.Name = "addVehiclePan";
            addVehiclePan.Size = new Size(458, 448);
            addVehiclePan.TabIndex = 14;
            addVehiclePan.Visible = false;
            // 
            // breakingHandle
            // 
            breakingHandle.AutoSize = true;
            breakingHandle.Font = new Font("Microsoft Sans Serif", 10F);
            breakingHandle.Location = new Point(140, 338);
            breakingHandle.Margin = new Padding(2);
            breakingHandle.Name = "breakingHandle";
            breakingHandle.Size = new Size(177, 21);
            breakingHandle.TabIndex = 8;
            breakingHandle.Text = "Preset Breaking Handle";
            breakingHandle.UseVisualStyleBackColor = true;
            // 
            // addVehicleBTN
            // 
            addVehicleBTN.Anchor = AnchorStyles.None;
            addVehicleBTN.BackColor = Color.Transparent;
            addVehicleBTN.BackgroundImage = ((Image)(resources.GetObject("addVehicleBTN.BackgroundImage")));
            addVehicleBTN.BackgroundImageLayout = ImageLayout.Zoom;
            addVehicleBTN.FlatAppearance.BorderColor = Color.LightGray;
            addVehicleBTN.FlatAppearance.BorderSize = 2;
            addVehicleBTN.FlatStyle = FlatStyle.Flat;
            addVehicleBTN.Font = new Font("Microsoft Sans Serif", 20F, FontStyle.Regular, GraphicsUnit.Pixel);
            addVehicleBTN.ForeColor = Color.Transparent;
            addVehicleBTN.Location = new Point(106, 127);
            addVehicleBTN.Margin = new Padding(5, 0, 5, 0);
            addVehicleBTN.MinimumSize = new Size(100, 30);
            addVehicleBTN.Name = "addVehicleBTN";
            addVehicleBTN.Padding = new Padding(3);
            addVehicleBTN.Size = new Size(246, 180);
            addVehicleBTN.TabIndex = 6;
            addVehicleBTN.TabStop = false;
            addVehicleBTN.UseVisualStyleBackColor = false;
            addVehicleBTN.Click += new System.EventHandler(AddVehicleBtn_Click);
            // 
            // addVehicleLbl
            // 
            addVehicleLbl.AutoSize = true;
            addVehicleLbl.Font = new Font("Microsoft Sans Serif", 12.75F);
            addVehicleLbl.ForeColor = Color.DimGray;
            addVehicleLbl.Location = new Point(156, 311);
            addVehicleLbl.Name = "addVehicleLbl";
            addVehicleLbl.Size = new Size(136, 20);
            addVehicleLbl.TabIndex = 1;
            addVehicleLbl.Text = "Add New Vehicle";
            // 
            // reportListPanel
            // 
            reportListPanel.Anchor = AnchorStyles.None;
            reportListPanel.BackColor = Color.White;
            reportListPanel.Controls.Add(fleetPolicy_btn);
            reportListPanel.Controls.Add(reportLbl);
            reportListPanel.Controls.Add(hideReporting);
            reportListPanel.Controls.Add(SessionListFlow);
            reportListPanel.Location = new Point(638, 109);
            reportListPanel.Name = "reportListPanel";
            reportListPanel.Size = new Size(458, 448);
            reportListPanel.TabIndex = 15;
            reportListPanel.Visible = false;
            // 
            // fleetPolicy_btn
            // 
            fleetPolicy_btn.Anchor = AnchorStyles.Bottom;
            fleetPolicy_btn.AutoSize = true;
            fleetPolicy_btn.BackColor = Color.RoyalBlue;
            fleetPolicy_btn.FlatAppearance.BorderSize = 3;
            fleetPolicy_btn.FlatStyle = FlatStyle.Flat;
            fleetPolicy_btn.Font = new Font("Microsoft Sans Serif", 15F);
            fleetPolicy_btn.ForeColor = Color.White;
            fleetPolicy_btn.Location = new Point(101, 341);
            fleetPolicy_btn.Margin = new Padding(5, 0, 5, 0);
            fleetPolicy_btn.MinimumSize = new Size(100, 30);
            fleetPolicy_btn.Name = "fleetPolicy_btn";
            fleetPolicy_btn.Padding = new Padding(3);
            fleetPolicy_btn.Size = new Size(246, 51);
            fleetPolicy_btn.TabIndex = 48;
            fleetPolicy_btn.Text = "Edit print notes";
            fleetPolicy_btn.UseVisualStyleBackColor = false;
            fleetPolicy_btn.Visible = false;
            fleetPolicy_btn.Click += new System.EventHandler(FleetPolicy_Click);
            // 
            // reportLbl
            // 
            reportLbl.Anchor = AnchorStyles.Top;
            reportLbl.AutoSize = true;
            reportLbl.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            reportLbl.ForeColor = Color.DimGray;
            reportLbl.Location = new Point(3, 2);
            reportLbl.Name = "reportLbl";
            reportLbl.Size = new Size(223, 24);
            reportLbl.TabIndex = 48;
            reportLbl.Text = "REPORTS AVAILABLE";
            reportLbl.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // hideReporting
            // 
            hideReporting.Anchor = AnchorStyles.Bottom;
            hideReporting.AutoSize = true;
            hideReporting.BackColor = Color.RoyalBlue;
            hideReporting.FlatAppearance.BorderSize = 3;
            hideReporting.FlatStyle = FlatStyle.Flat;
            hideReporting.Font = new Font("Microsoft Sans Serif", 15F);
            hideReporting.ForeColor = Color.White;
            hideReporting.Location = new Point(101, 395);
            hideReporting.Margin = new Padding(5, 0, 5, 0);
            hideReporting.MinimumSize = new Size(100, 30);
            hideReporting.Name = "hideReporting";
            hideReporting.Padding = new Padding(3);
            hideReporting.Size = new Size(246, 51);
            hideReporting.TabIndex = 13;
            hideReporting.Text = "Hide reporting";
            hideReporting.UseVisualStyleBackColor = false;
            hideReporting.Click += new System.EventHandler(HideReporting_Click);
            // 
            // SessionListFlow
            // 
            SessionListFlow.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            SessionListFlow.AutoSize = true;
            SessionListFlow.BackColor = Color.White;
            SessionListFlow.FlowDirection = FlowDirection.TopDown;
            SessionListFlow.Location = new Point(3, 41);
            SessionListFlow.Name = "SessionListFlow";
            SessionListFlow.Size = new Size(0, 297);
            SessionListFlow.TabIndex = 0;
            SessionListFlow.ControlAdded += new ControlEventHandler(SessionListFlow_ControlAdded);
            // 
            // addVehicle_pan
            // 
            addVehicle_pan.AutoScroll = true;
            addVehicle_pan.AutoScrollMinSize = new Size(908, 618);
            addVehicle_pan.AutoSize = true;
            addVehicle_pan.Controls.Add(deleteModel_btn);
            addVehicle_pan.Controls.Add(saveVehicleBtn);
            addVehicle_pan.Controls.Add(importModels_btn);
            addVehicle_pan.Controls.Add(saveModel_btn);
            addVehicle_pan.Controls.Add(model_drop);
            addVehicle_pan.Controls.Add(vinCreation_drop);
            addVehicle_pan.Controls.Add(regNum);
            addVehicle_pan.Controls.Add(param_ImageTick);
            addVehicle_pan.Controls.Add(indicatorStudTick);
            addVehicle_pan.Controls.Add(wheelLayoutTick);
            addVehicle_pan.Controls.Add(paramIcon);
            addVehicle_pan.Controls.Add(selectStudsIcon);
            addVehicle_pan.Controls.Add(wheelLayoutIcon);
            addVehicle_pan.Controls.Add(label1);
            addVehicle_pan.Controls.Add(layoutText);
            addVehicle_pan.Controls.Add(Wheel_text);
            addVehicle_pan.Controls.Add(label31);
            addVehicle_pan.Dock = DockStyle.Fill;
            addVehicle_pan.Font = new Font("Microsoft Sans Serif", 12.75F, FontStyle.Bold);
            addVehicle_pan.Location = new Point(0, 0);
            addVehicle_pan.Name = "addVehicle_pan";
            addVehicle_pan.Size = new Size(1050, 670);
            addVehicle_pan.TabIndex = 0;
            addVehicle_pan.Visible = false;
            addVehicle_pan.Paint += new PaintEventHandler(AddVehicle_Paint);
            // 
            // deleteModel_btn
            // 
            deleteModel_btn.Anchor = AnchorStyles.None;
            deleteModel_btn.AutoSize = true;
            deleteModel_btn.BackColor = Color.RoyalBlue;
            deleteModel_btn.FlatAppearance.BorderSize = 3;
            deleteModel_btn.FlatStyle = FlatStyle.Flat;
            deleteModel_btn.Font = new Font("Microsoft Sans Serif", 12F);
            deleteModel_btn.ForeColor = Color.White;
            deleteModel_btn.Location = new Point(645, 203);
            deleteModel_btn.Margin = new Padding(5, 0, 5, 0);
            deleteModel_btn.MinimumSize = new Size(100, 30);
            deleteModel_btn.Name = "deleteModel_btn";
            deleteModel_btn.Padding = new Padding(3);
            deleteModel_btn.Size = new Size(125, 42);
            deleteModel_btn.TabIndex = 42;
            deleteModel_btn.Text = "Delete model";
            deleteModel_btn.UseVisualStyleBackColor = false;
            deleteModel_btn.Click += new System.EventHandler(DeleteModel_btn_Click);
            // 
            // saveVehicleBtn
            // 
            saveVehicleBtn.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            saveVehicleBtn.AutoSize = true;
            saveVehicleBtn.BackColor = Color.RoyalBlue;
            saveVehicleBtn.FlatAppearance.BorderSize = 3;
            saveVehicleBtn.FlatStyle = FlatStyle.Flat;
            saveVehicleBtn.Font = new Font("Microsoft Sans Serif", 15F);
            saveVehicleBtn.ForeColor = Color.White;
            saveVehicleBtn.Location = new Point(796, 605);
            saveVehicleBtn.Margin = new Padding(5, 0, 5, 0);
            saveVehicleBtn.MinimumSize = new Size(100, 30);
            saveVehicleBtn.Name = "saveVehicleBtn";
            saveVehicleBtn.Padding = new Padding(3);
            saveVehicleBtn.Size = new Size(236, 51);
            saveVehicleBtn.TabIndex = 32;
            saveVehicleBtn.Text = "Save Vehicle";
            saveVehicleBtn.UseVisualStyleBackColor = false;
            saveVehicleBtn.Click += new System.EventHandler(Save_Click);
            // 
            // importModels_btn
            // 
            importModels_btn.Anchor = AnchorStyles.Bottom;
            importModels_btn.AutoSize = true;
            importModels_btn.BackColor = Color.RoyalBlue;
            importModels_btn.FlatAppearance.BorderSize = 3;
            importModels_btn.FlatStyle = FlatStyle.Flat;
            importModels_btn.Font = new Font("Microsoft Sans Serif", 15F);
            importModels_btn.ForeColor = Color.White;
            importModels_btn.Location = new Point(536, 605);
            importModels_btn.Margin = new Padding(5, 0, 5, 0);
            importModels_btn.MinimumSize = new Size(100, 30);
            importModels_btn.Name = "importModels_btn";
            importModels_btn.Padding = new Padding(3);
            importModels_btn.Size = new Size(236, 51);
            importModels_btn.TabIndex = 40;
            importModels_btn.Text = "Import models";
            importModels_btn.UseVisualStyleBackColor = false;
            importModels_btn.Click += new System.EventHandler(ImportModels_Click);
            // 
            // saveModel_btn
            // 
            saveModel_btn.Anchor = AnchorStyles.Bottom;
            saveModel_btn.AutoSize = true;
            saveModel_btn.BackColor = Color.RoyalBlue;
            saveModel_btn.FlatAppearance.BorderSize = 3;
            saveModel_btn.FlatStyle = FlatStyle.Flat;
            saveModel_btn.Font = new Font("Microsoft Sans Serif", 15F);
            saveModel_btn.ForeColor = Color.White;
            saveModel_btn.Location = new Point(277, 605);
            saveModel_btn.Margin = new Padding(5, 0, 5, 0);
            saveModel_btn.MinimumSize = new Size(100, 30);
            saveModel_btn.Name = "saveModel_btn";
            saveModel_btn.Padding = new Padding(3);
            saveModel_btn.Size = new Size(236, 51);
            saveModel_btn.TabIndex = 39;
            saveModel_btn.Text = "Save Model";
            saveModel_btn.UseVisualStyleBackColor = false;
            saveModel_btn.Click += new System.EventHandler(SaveModel_btn_Click);
            // 
            // model_drop
            // 
            model_drop.AllowDrop = true;
            model_drop.Anchor = AnchorStyles.None;
            model_drop.AutoCompleteMode = AutoCompleteMode.Suggest;
            model_drop.Cue = "Model";
            model_drop.Font = new Font("Microsoft Sans Serif", 16F);
            model_drop.FormattingEnabled = true;
            model_drop.Location = new Point(414, 206);
            model_drop.Margin = new Padding(2);
            model_drop.Name = "model_drop";
            model_drop.Size = new Size(223, 33);
            model_drop.TabIndex = 27;
            model_drop.SelectedIndexChanged += new System.EventHandler(Model_drop_SelectedIndexChanged);
            // 
            // vinCreation_drop
            // 
            vinCreation_drop.Anchor = AnchorStyles.None;
            vinCreation_drop.AutoCompleteMode = AutoCompleteMode.Suggest;
            vinCreation_drop.Cue = "VIN #";
            vinCreation_drop.Font = new Font("Microsoft Sans Serif", 16F);
            vinCreation_drop.FormattingEnabled = true;
            vinCreation_drop.Location = new Point(414, 154);
            vinCreation_drop.Margin = new Padding(2);
            vinCreation_drop.Name = "vinCreation_drop";
            vinCreation_drop.Size = new Size(223, 33);
            vinCreation_drop.TabIndex = 26;
            vinCreation_drop.SelectedIndexChanged += new System.EventHandler(VinCreation_drop_SelectedIndexChanged);
            // 
            // regNum
            // 
            regNum.Anchor = AnchorStyles.None;
            regNum.Cue = "Registration #";
            regNum.Font = new Font("Microsoft Sans Serif", 16F);
            regNum.ForeColor = Color.Gray;
            regNum.Location = new Point(414, 104);
            regNum.MaxLength = 20;
            regNum.Name = "regNum";
            regNum.Size = new Size(223, 32);
            regNum.TabIndex = 25;
            // 
            // param_ImageTick
            // 
            param_ImageTick.Anchor = AnchorStyles.Right;
            param_ImageTick.BackColor = Color.Transparent;
            param_ImageTick.BackgroundImage = ((Image)(resources.GetObject("param_ImageTick.BackgroundImage")));
            param_ImageTick.BackgroundImageLayout = ImageLayout.Zoom;
            param_ImageTick.Location = new Point(808, 451);
            param_ImageTick.Name = "param_ImageTick";
            param_ImageTick.Size = new Size(75, 75);
            param_ImageTick.SizeMode = PictureBoxSizeMode.Zoom;
            param_ImageTick.TabIndex = 36;
            param_ImageTick.TabStop = false;
            param_ImageTick.Visible = false;
            // 
            // indicatorStudTick
            // 
            indicatorStudTick.Anchor = AnchorStyles.None;
            indicatorStudTick.BackColor = Color.Transparent;
            indicatorStudTick.BackgroundImage = ((Image)(resources.GetObject("indicatorStudTick.BackgroundImage")));
            indicatorStudTick.BackgroundImageLayout = ImageLayout.Zoom;
            indicatorStudTick.Location = new Point(488, 451);
            indicatorStudTick.Name = "indicatorStudTick";
            indicatorStudTick.Size = new Size(75, 75);
            indicatorStudTick.SizeMode = PictureBoxSizeMode.Zoom;
            indicatorStudTick.TabIndex = 35;
            indicatorStudTick.TabStop = false;
            indicatorStudTick.Visible = false;
            // 
            // wheelLayoutTick
            // 
            wheelLayoutTick.Anchor = AnchorStyles.Left;
            wheelLayoutTick.BackColor = Color.Transparent;
            wheelLayoutTick.BackgroundImage = ((Image)(resources.GetObject("wheelLayoutTick.BackgroundImage")));
            wheelLayoutTick.BackgroundImageLayout = ImageLayout.Zoom;
            wheelLayoutTick.Location = new Point(175, 451);
            wheelLayoutTick.Name = "wheelLayoutTick";
            wheelLayoutTick.Size = new Size(75, 75);
            wheelLayoutTick.SizeMode = PictureBoxSizeMode.Zoom;
            wheelLayoutTick.TabIndex = 34;
            wheelLayoutTick.TabStop = false;
            wheelLayoutTick.Visible = false;
            // 
            // paramIcon
            // 
            paramIcon.Anchor = AnchorStyles.Right;
            paramIcon.BackColor = Color.Transparent;
            paramIcon.BackgroundImage = ((Image)(resources.GetObject("paramIcon.BackgroundImage")));
            paramIcon.BackgroundImageLayout = ImageLayout.Zoom;
            paramIcon.Enabled = false;
            paramIcon.FlatAppearance.BorderColor = Color.LightGray;
            paramIcon.FlatAppearance.BorderSize = 2;
            paramIcon.FlatStyle = FlatStyle.Flat;
            paramIcon.Font = new Font("Arial", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            paramIcon.ForeColor = Color.White;
            paramIcon.Location = new Point(766, 256);
            paramIcon.Margin = new Padding(3, 0, 3, 0);
            paramIcon.MinimumSize = new Size(100, 30);
            paramIcon.Name = "paramIcon";
            paramIcon.Padding = new Padding(3);
            paramIcon.Size = new Size(160, 160);
            paramIcon.TabIndex = 30;
            paramIcon.UseVisualStyleBackColor = false;
            paramIcon.Click += new System.EventHandler(Param_image_Click);
            // 
            // selectStudsIcon
            // 
            selectStudsIcon.Anchor = AnchorStyles.None;
            selectStudsIcon.BackColor = Color.Transparent;
            selectStudsIcon.BackgroundImage = ((Image)(resources.GetObject("selectStudsIcon.BackgroundImage")));
            selectStudsIcon.BackgroundImageLayout = ImageLayout.Zoom;
            selectStudsIcon.Enabled = false;
            selectStudsIcon.FlatAppearance.BorderColor = Color.LightGray;
            selectStudsIcon.FlatAppearance.BorderSize = 2;
            selectStudsIcon.FlatStyle = FlatStyle.Flat;
            selectStudsIcon.Font = new Font("Arial", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            selectStudsIcon.ForeColor = Color.White;
            selectStudsIcon.Location = new Point(446, 256);
            selectStudsIcon.Margin = new Padding(3, 0, 3, 0);
            selectStudsIcon.MinimumSize = new Size(100, 30);
            selectStudsIcon.Name = "selectStudsIcon";
            selectStudsIcon.Padding = new Padding(3);
            selectStudsIcon.Size = new Size(160, 160);
            selectStudsIcon.TabIndex = 29;
            selectStudsIcon.UseVisualStyleBackColor = false;
            selectStudsIcon.Click += new System.EventHandler(IndicatorStudten_Click);
            // 
            // wheelLayoutIcon
            // 
            wheelLayoutIcon.Anchor = AnchorStyles.Left;
            wheelLayoutIcon.BackColor = Color.Transparent;
            wheelLayoutIcon.BackgroundImage = ((Image)(resources.GetObject("wheelLayoutIcon.BackgroundImage")));
            wheelLayoutIcon.BackgroundImageLayout = ImageLayout.Zoom;
            wheelLayoutIcon.FlatAppearance.BorderColor = Color.LightGray;
            wheelLayoutIcon.FlatAppearance.BorderSize = 2;
            wheelLayoutIcon.FlatStyle = FlatStyle.Flat;
            wheelLayoutIcon.Font = new Font("Arial", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            wheelLayoutIcon.ForeColor = Color.White;
            wheelLayoutIcon.Location = new Point(132, 256);
            wheelLayoutIcon.Margin = new Padding(3, 0, 3, 0);
            wheelLayoutIcon.MinimumSize = new Size(100, 30);
            wheelLayoutIcon.Name = "wheelLayoutIcon";
            wheelLayoutIcon.Padding = new Padding(3);
            wheelLayoutIcon.Size = new Size(160, 160);
            wheelLayoutIcon.TabIndex = 28;
            wheelLayoutIcon.UseVisualStyleBackColor = false;
            wheelLayoutIcon.Click += new System.EventHandler(WheelLayoutIcon_Click);
            // 
            // label1
            // 
            label1.Anchor = AnchorStyles.Right;
            label1.AutoSize = true;
            label1.Font = new Font("Microsoft Sans Serif", 12.75F, FontStyle.Bold);
            label1.Location = new Point(775, 419);
            label1.Name = "label1";
            label1.Size = new Size(149, 20);
            label1.TabIndex = 30;
            label1.Text = "Configure torque";
            label1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // layoutText
            // 
            layoutText.Anchor = AnchorStyles.Left;
            layoutText.AutoSize = true;
            layoutText.Font = new Font("Microsoft Sans Serif", 12.75F, FontStyle.Bold);
            layoutText.Location = new Point(142, 419);
            layoutText.Name = "layoutText";
            layoutText.Size = new Size(146, 20);
            layoutText.TabIndex = 28;
            layoutText.Text = "Configure layout";
            layoutText.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // Wheel_text
            // 
            Wheel_text.Anchor = AnchorStyles.None;
            Wheel_text.AutoSize = true;
            Wheel_text.Font = new Font("Microsoft Sans Serif", 12.75F, FontStyle.Bold);
            Wheel_text.Location = new Point(443, 419);
            Wheel_text.Name = "Wheel_text";
            Wheel_text.Size = new Size(173, 20);
            Wheel_text.TabIndex = 27;
            Wheel_text.Text = "Configuration studs";
            Wheel_text.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label31
            // 
            label31.Anchor = AnchorStyles.Top;
            label31.AutoSize = true;
            label31.Font = new Font("Microsoft Sans Serif", 15F, FontStyle.Bold);
            label31.ForeColor = Color.DimGray;
            label31.Location = new Point(380, 34);
            label31.Name = "label31";
            label31.Size = new Size(315, 25);
            label31.TabIndex = 12;
            label31.Text = "ADD VEHICLE TO DATABASE";
            label31.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // selectWheelPan
            // 
            selectWheelPan.AutoScroll = true;
            selectWheelPan.AutoScrollMinSize = new Size(908, 618);
            selectWheelPan.AutoSize = true;
            selectWheelPan.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            selectWheelPan.Controls.Add(legendPanel);
            selectWheelPan.Controls.Add(testWheel);
            selectWheelPan.Controls.Add(selectWheelDGV);
            selectWheelPan.Controls.Add(label40);
            selectWheelPan.Dock = DockStyle.Fill;
            selectWheelPan.ForeColor = Color.Black;
            selectWheelPan.Location = new Point(0, 0);
            selectWheelPan.Name = "selectWheelPan";
            selectWheelPan.Size = new Size(1050, 670);
            selectWheelPan.TabIndex = 27;
            selectWheelPan.Visible = false;
            selectWheelPan.SizeChanged += new System.EventHandler(SelectWheel_SizeChanged);
            // 
            // legendPanel
            // 
            legendPanel.Anchor = AnchorStyles.Right;
            legendPanel.AutoSize = true;
            legendPanel.Controls.Add(panel12);
            legendPanel.Controls.Add(label2);
            legendPanel.Controls.Add(panel16);
            legendPanel.Controls.Add(label56);
            legendPanel.Controls.Add(panel15);
            legendPanel.Controls.Add(panel14);
            legendPanel.Controls.Add(panel13);
            legendPanel.Controls.Add(label54);
            legendPanel.Controls.Add(label50);
            legendPanel.Controls.Add(label46);
            legendPanel.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            legendPanel.Location = new Point(788, 246);
            legendPanel.Name = "legendPanel";
            legendPanel.Size = new Size(249, 183);
            legendPanel.TabIndex = 29;
            // 
            // panel12
            // 
            panel12.Anchor = AnchorStyles.Right;
            panel12.AutoSize = true;
            panel12.BackColor = Color.Violet;
            panel12.Location = new Point(174, 152);
            panel12.Name = "panel12";
            panel12.Size = new Size(32, 23);
            panel12.TabIndex = 9;
            // 
            // label2
            // 
            label2.Anchor = AnchorStyles.Left;
            label2.AutoSize = true;
            label2.Font = new Font("Microsoft Sans Serif", 12.75F);
            label2.ForeColor = Color.DimGray;
            label2.Location = new Point(10, 151);
            label2.Name = "label2";
            label2.Size = new Size(143, 20);
            label2.TabIndex = 8;
            label2.Text = "Requires retorque";
            // 
            // panel16
            // 
            panel16.Anchor = AnchorStyles.Right;
            panel16.AutoSize = true;
            panel16.BackColor = Color.Red;
            panel16.Location = new Point(174, 117);
            panel16.Name = "panel16";
            panel16.Size = new Size(32, 23);
            panel16.TabIndex = 7;
            // 
            // label56
            // 
            label56.Anchor = AnchorStyles.Left;
            label56.AutoSize = true;
            label56.Font = new Font("Microsoft Sans Serif", 12.75F);
            label56.ForeColor = Color.DimGray;
            label56.Location = new Point(10, 116);
            label56.Name = "label56";
            label56.Size = new Size(106, 20);
            label56.TabIndex = 6;
            label56.Text = "Failed Wheel";
            // 
            // panel15
            // 
            panel15.Anchor = AnchorStyles.Right;
            panel15.AutoSize = true;
            panel15.BackColor = Color.Blue;
            panel15.Location = new Point(174, 82);
            panel15.Name = "panel15";
            panel15.Size = new Size(32, 23);
            panel15.TabIndex = 5;
            // 
            // panel14
            // 
            panel14.Anchor = AnchorStyles.Right;
            panel14.AutoSize = true;
            panel14.BackColor = Color.Chartreuse;
            panel14.Location = new Point(174, 11);
            panel14.Name = "panel14";
            panel14.Size = new Size(32, 23);
            panel14.TabIndex = 5;
            // 
            // panel13
            // 
            panel13.Anchor = AnchorStyles.Right;
            panel13.AutoSize = true;
            panel13.BackColor = Color.Orange;
            panel13.Location = new Point(174, 48);
            panel13.Name = "panel13";
            panel13.Size = new Size(32, 23);
            panel13.TabIndex = 4;
            // 
            // label54
            // 
            label54.Anchor = AnchorStyles.Left;
            label54.AutoSize = true;
            label54.Font = new Font("Microsoft Sans Serif", 12.75F);
            label54.ForeColor = Color.DimGray;
            label54.Location = new Point(10, 8);
            label54.Name = "label54";
            label54.Size = new Size(117, 20);
            label54.TabIndex = 3;
            label54.Text = "Passed Wheel";
            // 
            // label50
            // 
            label50.Anchor = AnchorStyles.Left;
            label50.AutoSize = true;
            label50.Font = new Font("Microsoft Sans Serif", 12.75F);
            label50.ForeColor = Color.DimGray;
            label50.Location = new Point(10, 45);
            label50.Name = "label50";
            label50.Size = new Size(142, 20);
            label50.TabIndex = 2;
            label50.Text = "Incomplete Wheel";
            // 
            // label46
            // 
            label46.Anchor = AnchorStyles.Left;
            label46.AutoSize = true;
            label46.Font = new Font("Microsoft Sans Serif", 12.75F);
            label46.ForeColor = Color.DimGray;
            label46.Location = new Point(10, 79);
            label46.Name = "label46";
            label46.Size = new Size(126, 20);
            label46.TabIndex = 1;
            label46.Text = "Selected Wheel";
            // 
            // testWheel
            // 
            testWheel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            testWheel.BackColor = Color.RoyalBlue;
            testWheel.FlatAppearance.BorderSize = 3;
            testWheel.FlatStyle = FlatStyle.Flat;
            testWheel.Font = new Font("Microsoft Sans Serif", 15F);
            testWheel.ForeColor = Color.White;
            testWheel.Location = new Point(840, 601);
            testWheel.Margin = new Padding(5, 0, 5, 0);
            testWheel.MinimumSize = new Size(100, 30);
            testWheel.Name = "testWheel";
            testWheel.Padding = new Padding(3);
            testWheel.Size = new Size(189, 50);
            testWheel.TabIndex = 26;
            testWheel.Text = "Run Test";
            testWheel.UseVisualStyleBackColor = false;
            testWheel.Click += new System.EventHandler(TestWheel_Click);
            // 
            // selectWheelDGV
            // 
            selectWheelDGV.AllowUserToAddRows = false;
            selectWheelDGV.AllowUserToDeleteRows = false;
            selectWheelDGV.AllowUserToResizeColumns = false;
            selectWheelDGV.AllowUserToResizeRows = false;
            selectWheelDGV.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            selectWheelDGV.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            selectWheelDGV.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            selectWheelDGV.BackgroundColor = Color.White;
            selectWheelDGV.CellBorderStyle = DataGridViewCellBorderStyle.None;
            selectWheelDGV.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
            selectWheelDGV.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            selectWheelDGV.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            selectWheelDGV.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            selectWheelDGV.ColumnHeadersVisible = false;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            selectWheelDGV.DefaultCellStyle = dataGridViewCellStyle2;
            selectWheelDGV.Location = new Point(298, 66);
            selectWheelDGV.MinimumSize = new Size(300, 355);
            selectWheelDGV.MultiSelect = false;
            selectWheelDGV.Name = "selectWheelDGV";
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = SystemColors.Control;
            dataGridViewCellStyle3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            selectWheelDGV.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            selectWheelDGV.RowHeadersVisible = false;
            selectWheelDGV.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            selectWheelDGV.RowTemplate.Height = 90;
            selectWheelDGV.RowTemplate.Resizable = DataGridViewTriState.False;
            selectWheelDGV.ScrollBars = ScrollBars.Vertical;
            selectWheelDGV.SelectionMode = DataGridViewSelectionMode.CellSelect;
            selectWheelDGV.ShowCellToolTips = false;
            selectWheelDGV.Size = new Size(448, 520);
            selectWheelDGV.TabIndex = 14;
            selectWheelDGV.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(TestWheel_Click);
            selectWheelDGV.SelectionChanged += new System.EventHandler(SelectWheelDGV_SelectionChanged);
            selectWheelDGV.KeyDown += new KeyEventHandler(SelectWheelDGV_KeyDown);
            // 
            // label40
            // 
            label40.Anchor = AnchorStyles.Top;
            label40.AutoSize = true;
            label40.Cursor = Cursors.Arrow;
            label40.Font = new Font("Microsoft Sans Serif", 15F, FontStyle.Bold);
            label40.ForeColor = Color.DimGray;
            label40.Location = new Point(393, 27);
            label40.Name = "label40";
            label40.Size = new Size(289, 25);
            label40.TabIndex = 13;
            label40.Text = "SELECT WHEEL POSITION";
            label40.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblCurrDevice
            // 
            lblCurrDevice.AutoSize = true;
            lblCurrDevice.Font = new Font("Microsoft Sans Serif", 12.75F, FontStyle.Bold);
            lblCurrDevice.ForeColor = Color.Black;
            lblCurrDevice.Location = new Point(10, 5);
            lblCurrDevice.Name = "lblCurrDevice";
            lblCurrDevice.Size = new Size(142, 20);
            lblCurrDevice.TabIndex = 28;
            lblCurrDevice.Text = "Current Device:";
            // 
            // parameters_pan
            // 
            parameters_pan.AutoScroll = true;
            parameters_pan.AutoScrollMinSize = new Size(908, 618);
            parameters_pan.AutoSize = true;
            parameters_pan.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            parameters_pan.Controls.Add(saveAngMin);
            parameters_pan.Controls.Add(label59);
            parameters_pan.Controls.Add(saveAngMax);
            parameters_pan.Controls.Add(label37);
            parameters_pan.Controls.Add(saveMax_num);
            parameters_pan.Controls.Add(saveNom_num);
            parameters_pan.Controls.Add(saveMin_num);
            parameters_pan.Controls.Add(label12);
            parameters_pan.Controls.Add(label9);
            parameters_pan.Controls.Add(saveUnits);
            parameters_pan.Controls.Add(label11);
            parameters_pan.Controls.Add(label10);
            parameters_pan.Controls.Add(saveParamsBtn);
            parameters_pan.Controls.Add(label27);
            parameters_pan.Dock = DockStyle.Fill;
            parameters_pan.Location = new Point(0, 0);
            parameters_pan.Name = "parameters_pan";
            parameters_pan.Size = new Size(1050, 670);
            parameters_pan.TabIndex = 4;
            parameters_pan.Visible = false;
            // 
            // saveAngMin
            // 
            saveAngMin.Anchor = AnchorStyles.Top;
            saveAngMin.AutoSize = true;
            saveAngMin.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            saveAngMin.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            saveAngMin.Location = new Point(601, 417);
            saveAngMin.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
            saveAngMin.Name = "saveAngMin";
            saveAngMin.Size = new Size(207, 31);
            saveAngMin.TabIndex = 24;
            saveAngMin.Enter += new System.EventHandler(NumericUpDown_Enter);
            saveAngMin.MouseDown += new MouseEventHandler(NumericUpDown_Enter);
            // 
            // label59
            // 
            label59.Anchor = AnchorStyles.Top;
            label59.AutoSize = true;
            label59.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label59.Location = new Point(260, 419);
            label59.Name = "label59";
            label59.Size = new Size(165, 25);
            label59.TabIndex = 27;
            label59.Text = "Angle Minimum:";
            // 
            // saveAngMax
            // 
            saveAngMax.Anchor = AnchorStyles.Top;
            saveAngMax.AutoSize = true;
            saveAngMax.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            saveAngMax.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            saveAngMax.Location = new Point(601, 467);
            saveAngMax.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
            saveAngMax.Name = "saveAngMax";
            saveAngMax.Size = new Size(207, 31);
            saveAngMax.TabIndex = 25;
            saveAngMax.Enter += new System.EventHandler(NumericUpDown_Enter);
            saveAngMax.MouseDown += new MouseEventHandler(NumericUpDown_Enter);
            // 
            // label37
            // 
            label37.Anchor = AnchorStyles.Top;
            label37.AutoSize = true;
            label37.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label37.Location = new Point(260, 469);
            label37.Name = "label37";
            label37.Size = new Size(171, 25);
            label37.TabIndex = 25;
            label37.Text = "Angle Maximum:";
            // 
            // saveMax_num
            // 
            saveMax_num.Anchor = AnchorStyles.Top;
            saveMax_num.AutoSize = true;
            saveMax_num.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            saveMax_num.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            saveMax_num.Location = new Point(601, 255);
            saveMax_num.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
            saveMax_num.Name = "saveMax_num";
            saveMax_num.Size = new Size(207, 31);
            saveMax_num.TabIndex = 22;
            saveMax_num.Enter += new System.EventHandler(NumericUpDown_Enter);
            saveMax_num.MouseDown += new MouseEventHandler(NumericUpDown_Enter);
            // 
            // saveNom_num
            // 
            saveNom_num.Anchor = AnchorStyles.Top;
            saveNom_num.AutoSize = true;
            saveNom_num.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            saveNom_num.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            saveNom_num.Location = new Point(601, 163);
            saveNom_num.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
            saveNom_num.Name = "saveNom_num";
            saveNom_num.Size = new Size(207, 31);
            saveNom_num.TabIndex = 21;
            saveNom_num.Enter += new System.EventHandler(NumericUpDown_Enter);
            saveNom_num.MouseDown += new MouseEventHandler(NumericUpDown_Enter);
            // 
            // saveMin_num
            // 
            saveMin_num.Anchor = AnchorStyles.Top;
            saveMin_num.AutoSize = true;
            saveMin_num.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            saveMin_num.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            saveMin_num.Location = new Point(601, 71);
            saveMin_num.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
            saveMin_num.Name = "saveMin_num";
            saveMin_num.Size = new Size(207, 31);
            saveMin_num.TabIndex = 20;
            saveMin_num.ThousandsSeparator = true;
            saveMin_num.Enter += new System.EventHandler(NumericUpDown_Enter);
            saveMin_num.MouseDown += new MouseEventHandler(NumericUpDown_Enter);
            // 
            // label12
            // 
            label12.Anchor = AnchorStyles.Top;
            label12.AutoSize = true;
            label12.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label12.Location = new Point(260, 348);
            label12.Name = "label12";
            label12.Size = new Size(67, 25);
            label12.TabIndex = 8;
            label12.Text = "Units:";
            // 
            // label9
            // 
            label9.Anchor = AnchorStyles.Top;
            label9.AutoSize = true;
            label9.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label9.Location = new Point(260, 72);
            label9.Name = "label9";
            label9.Size = new Size(178, 25);
            label9.TabIndex = 7;
            label9.Text = "Torque Minimum:";
            // 
            // saveUnits
            // 
            saveUnits.Anchor = AnchorStyles.Top;
            saveUnits.Cue = null;
            saveUnits.DropDownStyle = ComboBoxStyle.DropDownList;
            saveUnits.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            saveUnits.FormattingEnabled = true;
            saveUnits.Location = new Point(600, 346);
            saveUnits.MaxDropDownItems = 10;
            saveUnits.Name = "saveUnits";
            saveUnits.Size = new Size(207, 33);
            saveUnits.TabIndex = 23;
            // 
            // label11
            // 
            label11.Anchor = AnchorStyles.Top;
            label11.AutoSize = true;
            label11.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label11.Location = new Point(260, 256);
            label11.Name = "label11";
            label11.Size = new Size(184, 25);
            label11.TabIndex = 0;
            label11.Text = "Torque Maximum:";
            // 
            // label10
            // 
            label10.Anchor = AnchorStyles.Top;
            label10.AutoSize = true;
            label10.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label10.Location = new Point(260, 164);
            label10.Name = "label10";
            label10.Size = new Size(170, 25);
            label10.TabIndex = 1;
            label10.Text = "Torque Nominal:";
            // 
            // saveParamsBtn
            // 
            saveParamsBtn.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            saveParamsBtn.AutoSize = true;
            saveParamsBtn.BackColor = Color.RoyalBlue;
            saveParamsBtn.FlatAppearance.BorderSize = 3;
            saveParamsBtn.FlatStyle = FlatStyle.Flat;
            saveParamsBtn.Font = new Font("Microsoft Sans Serif", 15F);
            saveParamsBtn.ForeColor = Color.White;
            saveParamsBtn.Location = new Point(795, 602);
            saveParamsBtn.Margin = new Padding(5, 0, 5, 0);
            saveParamsBtn.MinimumSize = new Size(100, 30);
            saveParamsBtn.Name = "saveParamsBtn";
            saveParamsBtn.Padding = new Padding(3);
            saveParamsBtn.Size = new Size(248, 51);
            saveParamsBtn.TabIndex = 24;
            saveParamsBtn.Text = "Save Parameters";
            saveParamsBtn.UseVisualStyleBackColor = false;
            saveParamsBtn.Click += new System.EventHandler(SaveParamsBtn_Click);
            // 
            // label27
            // 
            label27.Anchor = AnchorStyles.Top;
            label27.AutoSize = true;
            label27.Font = new Font("Microsoft Sans Serif", 15F, FontStyle.Bold);
            label27.ForeColor = Color.DimGray;
            label27.Location = new Point(397, 21);
            label27.Name = "label27";
            label27.Size = new Size(256, 25);
            label27.TabIndex = 10;
            label27.Text = "TORQUE PARAMETERS";
            label27.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // wheelSize
            // 
            wheelSize.AutoScroll = true;
            wheelSize.AutoScrollMinSize = new Size(908, 618);
            wheelSize.AutoSize = true;
            wheelSize.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            wheelSize.Controls.Add(saveStuds);
            wheelSize.Controls.Add(label5);
            wheelSize.Controls.Add(defaultStudscombo);
            wheelSize.Controls.Add(label29);
            wheelSize.Controls.Add(label7);
            wheelSize.Dock = DockStyle.Fill;
            wheelSize.Location = new Point(0, 0);
            wheelSize.Name = "wheelSize";
            wheelSize.Size = new Size(1050, 670);
            wheelSize.TabIndex = 1;
            wheelSize.Visible = false;
            wheelSize.SizeChanged += new System.EventHandler(WheelSize_SizeChanged);
            // 
            // saveStuds
            // 
            saveStuds.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            saveStuds.BackColor = Color.RoyalBlue;
            saveStuds.FlatAppearance.BorderSize = 3;
            saveStuds.FlatStyle = FlatStyle.Flat;
            saveStuds.Font = new Font("Microsoft Sans Serif", 15F);
            saveStuds.ForeColor = Color.White;
            saveStuds.Location = new Point(788, 606);
            saveStuds.Margin = new Padding(5, 0, 5, 0);
            saveStuds.MinimumSize = new Size(100, 30);
            saveStuds.Name = "saveStuds";
            saveStuds.Padding = new Padding(3);
            saveStuds.Size = new Size(250, 50);
            saveStuds.TabIndex = 32;
            saveStuds.Text = "Save Stud Configuration";
            saveStuds.UseVisualStyleBackColor = false;
            saveStuds.Click += new System.EventHandler(SaveStuds_Click);
            // 
            // label5
            // 
            label5.Anchor = AnchorStyles.Right;
            label5.AutoSize = true;
            label5.Font = new Font("Microsoft Sans Serif", 10F);
            label5.Location = new Point(801, 341);
            label5.Name = "label5";
            label5.Size = new Size(125, 17);
            label5.TabIndex = 0;
            label5.Text = "Default # of Studs:";
            // 
            // defaultStudscombo
            // 
            defaultStudscombo.AllowDrop = true;
            defaultStudscombo.Anchor = AnchorStyles.Right;
            defaultStudscombo.Cue = null;
            defaultStudscombo.DropDownStyle = ComboBoxStyle.DropDownList;
            defaultStudscombo.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            defaultStudscombo.FormattingEnabled = true;
            defaultStudscombo.Location = new Point(936, 337);
            defaultStudscombo.Name = "defaultStudscombo";
            defaultStudscombo.Size = new Size(66, 24);
            defaultStudscombo.TabIndex = 30;
            defaultStudscombo.SelectedIndexChanged += new System.EventHandler(ComboBox1_SelectedIndexChanged);
            // 
            // label29
            // 
            label29.Anchor = AnchorStyles.Top;
            label29.Cursor = Cursors.Arrow;
            label29.Font = new Font("Microsoft Sans Serif", 15F, FontStyle.Underline);
            label29.Location = new Point(-1712, 16);
            label29.Name = "label29";
            label29.Size = new Size(370, 53);
            label29.TabIndex = 12;
            label29.Text = "Select Stud Configuration";
            label29.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label7
            // 
            label7.Anchor = AnchorStyles.Top;
            label7.AutoSize = true;
            label7.Cursor = Cursors.Arrow;
            label7.Font = new Font("Microsoft Sans Serif", 15F, FontStyle.Bold);
            label7.ForeColor = Color.DimGray;
            label7.Location = new Point(352, 24);
            label7.Name = "label7";
            label7.Size = new Size(347, 25);
            label7.TabIndex = 33;
            label7.Text = "SELECT STUD CONFIGURATION";
            label7.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // showResults
            // 
            showResults.AutoScroll = true;
            showResults.AutoScrollMinSize = new Size(908, 618);
            showResults.AutoSize = true;
            showResults.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            showResults.Controls.Add(unitsLbl);
            showResults.Controls.Add(operLbl);
            showResults.Controls.Add(label4);
            showResults.Controls.Add(installPanel);
            showResults.Controls.Add(minimumAngleLbl);
            showResults.Controls.Add(maximumAngleLbl);
            showResults.Controls.Add(maximumLbl);
            showResults.Controls.Add(nominalLbl);
            showResults.Controls.Add(minimumLbl);
            showResults.Controls.Add(transIDlbl);
            showResults.Controls.Add(registrationLbl);
            showResults.Controls.Add(datelbl);
            showResults.Controls.Add(mileageLbl);
            showResults.Controls.Add(vinLbl);
            showResults.Controls.Add(label63);
            showResults.Controls.Add(exportResults);
            showResults.Controls.Add(label61);
            showResults.Controls.Add(wheelResTitle);
            showResults.Controls.Add(button1);
            showResults.Controls.Add(printRes);
            showResults.Controls.Add(label38);
            showResults.Controls.Add(label47);
            showResults.Controls.Add(label48);
            showResults.Controls.Add(label39);
            showResults.Controls.Add(label36);
            showResults.Controls.Add(wheelResults);
            showResults.Controls.Add(label65);
            showResults.Controls.Add(label66);
            showResults.Controls.Add(label52);
            showResults.Controls.Add(label51);
            showResults.Controls.Add(label16);
            showResults.Dock = DockStyle.Fill;
            showResults.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            showResults.Location = new Point(0, 0);
            showResults.Name = "showResults";
            showResults.Size = new Size(1050, 670);
            showResults.TabIndex = 15;
            showResults.Visible = false;
            // 
            // unitsLbl
            // 
            unitsLbl.Anchor = AnchorStyles.Top;
            unitsLbl.AutoSize = true;
            unitsLbl.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            unitsLbl.ForeColor = Color.DimGray;
            unitsLbl.Location = new Point(777, 112);
            unitsLbl.Name = "unitsLbl";
            unitsLbl.Size = new Size(70, 20);
            unitsLbl.TabIndex = 64;
            unitsLbl.Text = "Wrench";
            // 
            // operLbl
            // 
            operLbl.Anchor = AnchorStyles.Top;
            operLbl.AutoSize = true;
            operLbl.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            operLbl.ForeColor = Color.DimGray;
            operLbl.Location = new Point(318, 158);
            operLbl.Name = "operLbl";
            operLbl.Size = new Size(70, 20);
            operLbl.TabIndex = 63;
            operLbl.Text = "Wrench";
            // 
            // label4
            // 
            label4.Anchor = AnchorStyles.Top;
            label4.AutoSize = true;
            label4.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label4.ForeColor = Color.DimGray;
            label4.Location = new Point(150, 158);
            label4.Name = "label4";
            label4.Size = new Size(85, 20);
            label4.TabIndex = 62;
            label4.Text = "Operator:";
            // 
            // installPanel
            // 
            installPanel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            installPanel.AutoSize = true;
            installPanel.Controls.Add(printRetorqueBtn);
            installPanel.Controls.Add(installReport);
            installPanel.Location = new Point(416, 519);
            installPanel.Name = "installPanel";
            installPanel.Size = new Size(236, 75);
            installPanel.TabIndex = 61;
            installPanel.Visible = false;
            // 
            // printRetorqueBtn
            // 
            printRetorqueBtn.AutoSize = true;
            printRetorqueBtn.BackColor = Color.RoyalBlue;
            printRetorqueBtn.Dock = DockStyle.Bottom;
            printRetorqueBtn.FlatAppearance.BorderColor = Color.RoyalBlue;
            printRetorqueBtn.FlatStyle = FlatStyle.Flat;
            printRetorqueBtn.Font = new Font("Arial", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            printRetorqueBtn.ForeColor = Color.White;
            printRetorqueBtn.Location = new Point(0, 1);
            printRetorqueBtn.Margin = new Padding(3, 0, 3, 0);
            printRetorqueBtn.MinimumSize = new Size(100, 30);
            printRetorqueBtn.Name = "printRetorqueBtn";
            printRetorqueBtn.Padding = new Padding(3);
            printRetorqueBtn.Size = new Size(236, 37);
            printRetorqueBtn.TabIndex = 1;
            printRetorqueBtn.Text = "Retorque report";
            printRetorqueBtn.UseVisualStyleBackColor = false;
            printRetorqueBtn.Click += new System.EventHandler(PrintRetorqueBtn_Click);
            // 
            // installReport
            // 
            installReport.AutoSize = true;
            installReport.BackColor = Color.RoyalBlue;
            installReport.Dock = DockStyle.Bottom;
            installReport.FlatAppearance.BorderColor = Color.RoyalBlue;
            installReport.FlatStyle = FlatStyle.Flat;
            installReport.Font = new Font("Arial", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            installReport.ForeColor = Color.White;
            installReport.Location = new Point(0, 38);
            installReport.Margin = new Padding(3, 0, 3, 0);
            installReport.MinimumSize = new Size(100, 30);
            installReport.Name = "installReport";
            installReport.Padding = new Padding(3);
            installReport.Size = new Size(236, 37);
            installReport.TabIndex = 0;
            installReport.Text = "Installation report";
            installReport.UseVisualStyleBackColor = false;
            installReport.Click += new System.EventHandler(InstallReport_Click);
            // 
            // minimumAngleLbl
            // 
            minimumAngleLbl.Anchor = AnchorStyles.Top;
            minimumAngleLbl.AutoSize = true;
            minimumAngleLbl.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            minimumAngleLbl.ForeColor = Color.DimGray;
            minimumAngleLbl.Location = new Point(777, 136);
            minimumAngleLbl.Name = "minimumAngleLbl";
            minimumAngleLbl.Size = new Size(70, 20);
            minimumAngleLbl.TabIndex = 56;
            minimumAngleLbl.Text = "Wrench";
            minimumAngleLbl.Visible = false;
            // 
            // maximumAngleLbl
            // 
            maximumAngleLbl.Anchor = AnchorStyles.Top;
            maximumAngleLbl.AutoSize = true;
            maximumAngleLbl.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            maximumAngleLbl.ForeColor = Color.DimGray;
            maximumAngleLbl.Location = new Point(777, 162);
            maximumAngleLbl.Name = "maximumAngleLbl";
            maximumAngleLbl.Size = new Size(70, 20);
            maximumAngleLbl.TabIndex = 55;
            maximumAngleLbl.Text = "Wrench";
            maximumAngleLbl.Visible = false;
            // 
            // maximumLbl
            // 
            maximumLbl.Anchor = AnchorStyles.Top;
            maximumLbl.AutoSize = true;
            maximumLbl.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            maximumLbl.ForeColor = Color.DimGray;
            maximumLbl.Location = new Point(777, 87);
            maximumLbl.Name = "maximumLbl";
            maximumLbl.Size = new Size(70, 20);
            maximumLbl.TabIndex = 50;
            maximumLbl.Text = "Wrench";
            // 
            // nominalLbl
            // 
            nominalLbl.Anchor = AnchorStyles.Top;
            nominalLbl.AutoSize = true;
            nominalLbl.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            nominalLbl.ForeColor = Color.DimGray;
            nominalLbl.Location = new Point(777, 63);
            nominalLbl.Name = "nominalLbl";
            nominalLbl.Size = new Size(70, 20);
            nominalLbl.TabIndex = 49;
            nominalLbl.Text = "Wrench";
            // 
            // minimumLbl
            // 
            minimumLbl.Anchor = AnchorStyles.Top;
            minimumLbl.AutoSize = true;
            minimumLbl.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            minimumLbl.ForeColor = Color.DimGray;
            minimumLbl.Location = new Point(777, 37);
            minimumLbl.Name = "minimumLbl";
            minimumLbl.Size = new Size(70, 20);
            minimumLbl.TabIndex = 47;
            minimumLbl.Text = "Wrench";
            // 
            // transIDlbl
            // 
            transIDlbl.Anchor = AnchorStyles.Top;
            transIDlbl.AutoSize = true;
            transIDlbl.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            transIDlbl.ForeColor = Color.DimGray;
            transIDlbl.Location = new Point(318, 133);
            transIDlbl.Name = "transIDlbl";
            transIDlbl.Size = new Size(70, 20);
            transIDlbl.TabIndex = 59;
            transIDlbl.Text = "Wrench";
            // 
            // registrationLbl
            // 
            registrationLbl.Anchor = AnchorStyles.Top;
            registrationLbl.AutoSize = true;
            registrationLbl.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            registrationLbl.ForeColor = Color.DimGray;
            registrationLbl.Location = new Point(318, 58);
            registrationLbl.Name = "registrationLbl";
            registrationLbl.Size = new Size(70, 20);
            registrationLbl.TabIndex = 46;
            registrationLbl.Text = "Wrench";
            // 
            // datelbl
            // 
            datelbl.Anchor = AnchorStyles.Top;
            datelbl.AutoSize = true;
            datelbl.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            datelbl.ForeColor = Color.DimGray;
            datelbl.Location = new Point(318, 108);
            datelbl.Name = "datelbl";
            datelbl.Size = new Size(70, 20);
            datelbl.TabIndex = 39;
            datelbl.Text = "Wrench";
            // 
            // mileageLbl
            // 
            mileageLbl.Anchor = AnchorStyles.Top;
            mileageLbl.AutoSize = true;
            mileageLbl.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            mileageLbl.ForeColor = Color.DimGray;
            mileageLbl.Location = new Point(318, 84);
            mileageLbl.Name = "mileageLbl";
            mileageLbl.Size = new Size(70, 20);
            mileageLbl.TabIndex = 36;
            mileageLbl.Text = "Wrench";
            // 
            // vinLbl
            // 
            vinLbl.Anchor = AnchorStyles.Top;
            vinLbl.AutoSize = true;
            vinLbl.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            vinLbl.ForeColor = Color.DimGray;
            vinLbl.Location = new Point(318, 33);
            vinLbl.Name = "vinLbl";
            vinLbl.Size = new Size(70, 20);
            vinLbl.TabIndex = 33;
            vinLbl.Text = "Wrench";
            // 
            // label63
            // 
            label63.Anchor = AnchorStyles.Top;
            label63.AutoSize = true;
            label63.Font = new Font("Microsoft Sans Serif", 15F, FontStyle.Bold);
            label63.ForeColor = Color.DimGray;
            label63.Location = new Point(401, 6);
            label63.Name = "label63";
            label63.Size = new Size(248, 25);
            label63.TabIndex = 0;
            label63.Text = "TIGHTENING RESULTS";
            label63.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // exportResults
            // 
            exportResults.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            exportResults.AutoSize = true;
            exportResults.BackColor = Color.DarkOrange;
            exportResults.FlatAppearance.BorderSize = 3;
            exportResults.FlatStyle = FlatStyle.Flat;
            exportResults.Font = new Font("Microsoft Sans Serif", 15F);
            exportResults.ForeColor = Color.White;
            exportResults.Location = new Point(840, 600);
            exportResults.Margin = new Padding(5, 0, 5, 0);
            exportResults.MinimumSize = new Size(100, 30);
            exportResults.Name = "exportResults";
            exportResults.Padding = new Padding(3);
            exportResults.Size = new Size(193, 51);
            exportResults.TabIndex = 60;
            exportResults.Text = "Save to .csv";
            exportResults.UseVisualStyleBackColor = false;
            exportResults.Click += new System.EventHandler(Button2_Click);
            // 
            // label61
            // 
            label61.Anchor = AnchorStyles.Top;
            label61.AutoSize = true;
            label61.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label61.ForeColor = Color.DimGray;
            label61.Location = new Point(150, 133);
            label61.Name = "label61";
            label61.Size = new Size(128, 20);
            label61.TabIndex = 58;
            label61.Text = "Transducer ID:";
            // 
            // wheelResTitle
            // 
            wheelResTitle.AllowUserToAddRows = false;
            wheelResTitle.AllowUserToDeleteRows = false;
            wheelResTitle.AllowUserToResizeColumns = false;
            wheelResTitle.AllowUserToResizeRows = false;
            wheelResTitle.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            wheelResTitle.BackgroundColor = Color.White;
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = SystemColors.Control;
            dataGridViewCellStyle4.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = Color.DimGray;
            dataGridViewCellStyle4.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
            wheelResTitle.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            wheelResTitle.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = SystemColors.Window;
            dataGridViewCellStyle5.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = Color.DimGray;
            dataGridViewCellStyle5.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = DataGridViewTriState.False;
            wheelResTitle.DefaultCellStyle = dataGridViewCellStyle5;
            wheelResTitle.EditMode = DataGridViewEditMode.EditProgrammatically;
            wheelResTitle.Location = new Point(18, 184);
            wheelResTitle.MultiSelect = false;
            wheelResTitle.Name = "wheelResTitle";
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = SystemColors.Control;
            dataGridViewCellStyle6.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = Color.DimGray;
            dataGridViewCellStyle6.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = DataGridViewTriState.True;
            wheelResTitle.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            wheelResTitle.RowHeadersWidth = 100;
            wheelResTitle.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle7.ForeColor = Color.DimGray;
            wheelResTitle.RowsDefaultCellStyle = dataGridViewCellStyle7;
            wheelResTitle.ScrollBars = ScrollBars.None;
            wheelResTitle.Size = new Size(1015, 30);
            wheelResTitle.TabIndex = 57;
            wheelResTitle.Visible = false;
            // 
            // button1
            // 
            button1.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            button1.AutoSize = true;
            button1.BackColor = Color.RoyalBlue;
            button1.FlatAppearance.BorderSize = 3;
            button1.FlatStyle = FlatStyle.Flat;
            button1.Font = new Font("Microsoft Sans Serif", 15F);
            button1.ForeColor = Color.White;
            button1.Location = new Point(639, 600);
            button1.Margin = new Padding(5, 0, 5, 0);
            button1.MinimumSize = new Size(100, 30);
            button1.Name = "button1";
            button1.Padding = new Padding(3);
            button1.Size = new Size(193, 51);
            button1.TabIndex = 52;
            button1.Text = "Wheel select";
            button1.UseVisualStyleBackColor = false;
            button1.Click += new System.EventHandler(Button1_Click);
            // 
            // printRes
            // 
            printRes.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            printRes.AutoSize = true;
            printRes.BackColor = Color.RoyalBlue;
            printRes.FlatAppearance.BorderSize = 3;
            printRes.FlatStyle = FlatStyle.Flat;
            printRes.Font = new Font("Microsoft Sans Serif", 15F);
            printRes.ForeColor = Color.White;
            printRes.Location = new Point(437, 600);
            printRes.Margin = new Padding(5, 0, 5, 0);
            printRes.MinimumSize = new Size(100, 30);
            printRes.Name = "printRes";
            printRes.Padding = new Padding(3);
            printRes.Size = new Size(193, 51);
            printRes.TabIndex = 51;
            printRes.Text = "Print results";
            printRes.UseVisualStyleBackColor = false;
            printRes.Visible = false;
            printRes.Click += new System.EventHandler(PrintRes_Click);
            // 
            // label38
            // 
            label38.Anchor = AnchorStyles.Top;
            label38.AutoSize = true;
            label38.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label38.ForeColor = Color.DimGray;
            label38.Location = new Point(579, 112);
            label38.Name = "label38";
            label38.Size = new Size(56, 20);
            label38.TabIndex = 42;
            label38.Text = "Units:";
            // 
            // label47
            // 
            label47.Anchor = AnchorStyles.Top;
            label47.AutoSize = true;
            label47.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label47.ForeColor = Color.DimGray;
            label47.Location = new Point(150, 58);
            label47.Name = "label47";
            label47.Size = new Size(112, 20);
            label47.TabIndex = 41;
            label47.Text = "Registration:";
            // 
            // label48
            // 
            label48.Anchor = AnchorStyles.Top;
            label48.AutoSize = true;
            label48.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label48.ForeColor = Color.DimGray;
            label48.Location = new Point(150, 84);
            label48.Name = "label48";
            label48.Size = new Size(71, 20);
            label48.TabIndex = 40;
            label48.Text = "Mileage";
            // 
            // label39
            // 
            label39.Anchor = AnchorStyles.Top;
            label39.AutoSize = true;
            label39.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label39.ForeColor = Color.DimGray;
            label39.Location = new Point(150, 108);
            label39.Name = "label39";
            label39.Size = new Size(53, 20);
            label39.TabIndex = 37;
            label39.Text = "Date:";
            // 
            // label36
            // 
            label36.Anchor = AnchorStyles.Top;
            label36.AutoSize = true;
            label36.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label36.ForeColor = Color.DimGray;
            label36.Location = new Point(150, 34);
            label36.Name = "label36";
            label36.Size = new Size(40, 20);
            label36.TabIndex = 34;
            label36.Text = "Vin:";
            // 
            // wheelResults
            // 
            wheelResults.AllowUserToAddRows = false;
            wheelResults.AllowUserToDeleteRows = false;
            wheelResults.AllowUserToResizeColumns = false;
            wheelResults.AllowUserToResizeRows = false;
            wheelResults.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            wheelResults.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.ColumnHeader;
            wheelResults.BackgroundColor = Color.White;
            wheelResults.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle8.BackColor = SystemColors.Control;
            dataGridViewCellStyle8.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle8.ForeColor = Color.DimGray;
            dataGridViewCellStyle8.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = DataGridViewTriState.True;
            wheelResults.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle8;
            wheelResults.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle9.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle9.BackColor = SystemColors.Window;
            dataGridViewCellStyle9.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle9.ForeColor = Color.DimGray;
            dataGridViewCellStyle9.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = DataGridViewTriState.False;
            wheelResults.DefaultCellStyle = dataGridViewCellStyle9;
            wheelResults.EditMode = DataGridViewEditMode.EditProgrammatically;
            wheelResults.Location = new Point(18, 213);
            wheelResults.Name = "wheelResults";
            dataGridViewCellStyle10.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle10.BackColor = SystemColors.Control;
            dataGridViewCellStyle10.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle10.ForeColor = Color.DimGray;
            dataGridViewCellStyle10.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle10.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle10.WrapMode = DataGridViewTriState.True;
            wheelResults.RowHeadersDefaultCellStyle = dataGridViewCellStyle10;
            wheelResults.RowHeadersWidth = 120;
            dataGridViewCellStyle11.ForeColor = Color.DimGray;
            wheelResults.RowsDefaultCellStyle = dataGridViewCellStyle11;
            wheelResults.RowTemplate.Height = 30;
            wheelResults.RowTemplate.Resizable = DataGridViewTriState.False;
            wheelResults.Size = new Size(1015, 385);
            wheelResults.TabIndex = 15;
            wheelResults.Scroll += new ScrollEventHandler(WheelResults_Scroll);
            // 
            // label65
            // 
            label65.Anchor = AnchorStyles.Top;
            label65.AutoSize = true;
            label65.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label65.ForeColor = Color.DimGray;
            label65.Location = new Point(579, 158);
            label65.Name = "label65";
            label65.Size = new Size(139, 20);
            label65.TabIndex = 54;
            label65.Text = "Maximum Angle:";
            label65.Visible = false;
            // 
            // label66
            // 
            label66.Anchor = AnchorStyles.Top;
            label66.AutoSize = true;
            label66.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label66.ForeColor = Color.DimGray;
            label66.Location = new Point(579, 133);
            label66.Name = "label66";
            label66.Size = new Size(135, 20);
            label66.TabIndex = 53;
            label66.Text = "Minimum Angle:";
            label66.Visible = false;
            // 
            // label52
            // 
            label52.Anchor = AnchorStyles.Top;
            label52.AutoSize = true;
            label52.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label52.ForeColor = Color.DimGray;
            label52.Location = new Point(579, 87);
            label52.Name = "label52";
            label52.Size = new Size(149, 20);
            label52.TabIndex = 45;
            label52.Text = "Maximum Torque:";
            // 
            // label51
            // 
            label51.Anchor = AnchorStyles.Top;
            label51.AutoSize = true;
            label51.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label51.ForeColor = Color.DimGray;
            label51.Location = new Point(579, 63);
            label51.Name = "label51";
            label51.Size = new Size(139, 20);
            label51.TabIndex = 44;
            label51.Text = "Nominal Torque:";
            // 
            // label16
            // 
            label16.Anchor = AnchorStyles.Top;
            label16.AutoSize = true;
            label16.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label16.ForeColor = Color.DimGray;
            label16.Location = new Point(579, 37);
            label16.Name = "label16";
            label16.Size = new Size(145, 20);
            label16.TabIndex = 43;
            label16.Text = "Minimum Torque:";
            // 
            // btTimer
            // 
            btTimer.Tick += new System.EventHandler(Timer1_Tick);
            // 
            // label45
            // 
            label45.AutoSize = true;
            label45.Cursor = Cursors.Arrow;
            label45.Font = new Font("Microsoft Sans Serif", 12.75F, FontStyle.Bold);
            label45.ForeColor = Color.DimGray;
            label45.Location = new Point(10, 71);
            label45.Name = "label45";
            label45.Size = new Size(61, 20);
            label45.TabIndex = 49;
            label45.Text = "VIN #:";
            // 
            // vin_lbl
            // 
            vin_lbl.AutoSize = true;
            vin_lbl.Cursor = Cursors.Arrow;
            vin_lbl.Font = new Font("Microsoft Sans Serif", 12.75F, FontStyle.Bold);
            vin_lbl.ForeColor = Color.DimGray;
            vin_lbl.Location = new Point(168, 71);
            vin_lbl.Name = "vin_lbl";
            vin_lbl.Size = new Size(19, 20);
            vin_lbl.TabIndex = 50;
            vin_lbl.Text = "0";
            // 
            // label49
            // 
            label49.AutoSize = true;
            label49.Cursor = Cursors.Arrow;
            label49.Font = new Font("Microsoft Sans Serif", 12.75F, FontStyle.Bold);
            label49.ForeColor = Color.DimGray;
            label49.Location = new Point(10, 203);
            label49.Name = "label49";
            label49.Size = new Size(113, 20);
            label49.TabIndex = 53;
            label49.Text = "Torque Low:";
            // 
            // label53
            // 
            label53.AutoSize = true;
            label53.Cursor = Cursors.Arrow;
            label53.Font = new Font("Microsoft Sans Serif", 12.75F, FontStyle.Bold);
            label53.ForeColor = Color.DimGray;
            label53.Location = new Point(10, 236);
            label53.Name = "label53";
            label53.Size = new Size(147, 20);
            label53.TabIndex = 55;
            label53.Text = "Nominal Torque:";
            // 
            // label55
            // 
            label55.AutoSize = true;
            label55.Cursor = Cursors.Arrow;
            label55.Font = new Font("Microsoft Sans Serif", 12.75F, FontStyle.Bold);
            label55.ForeColor = Color.DimGray;
            label55.Location = new Point(10, 269);
            label55.Name = "label55";
            label55.Size = new Size(118, 20);
            label55.TabIndex = 57;
            label55.Text = "Torque High:";
            // 
            // reg_lbl
            // 
            reg_lbl.AutoSize = true;
            reg_lbl.Cursor = Cursors.Arrow;
            reg_lbl.Font = new Font("Microsoft Sans Serif", 12.75F, FontStyle.Bold);
            reg_lbl.ForeColor = Color.DimGray;
            reg_lbl.Location = new Point(168, 104);
            reg_lbl.Name = "reg_lbl";
            reg_lbl.Size = new Size(19, 20);
            reg_lbl.TabIndex = 60;
            reg_lbl.Text = "0";
            // 
            // label43
            // 
            label43.AutoSize = true;
            label43.Cursor = Cursors.Arrow;
            label43.Font = new Font("Microsoft Sans Serif", 12.75F, FontStyle.Bold);
            label43.ForeColor = Color.DimGray;
            label43.Location = new Point(10, 170);
            label43.Name = "label43";
            label43.Size = new Size(59, 20);
            label43.TabIndex = 62;
            label43.Text = "Units:";
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Cursor = Cursors.Arrow;
            label13.Font = new Font("Microsoft Sans Serif", 12.75F, FontStyle.Bold);
            label13.ForeColor = Color.DimGray;
            label13.Location = new Point(10, 104);
            label13.Name = "label13";
            label13.Size = new Size(133, 20);
            label13.TabIndex = 63;
            label13.Text = "Registration #:";
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.Font = new Font("Microsoft Sans Serif", 12.75F, FontStyle.Bold);
            label15.ForeColor = Color.Black;
            label15.Location = new Point(10, 38);
            label15.Name = "label15";
            label15.Size = new Size(137, 20);
            label15.TabIndex = 23;
            label15.Text = "Vehicle Details";
            // 
            // image_strobe
            // 
            image_strobe.Anchor = AnchorStyles.Left;
            image_strobe.Location = new Point(24, 277);
            image_strobe.Name = "image_strobe";
            image_strobe.Size = new Size(130, 130);
            image_strobe.TabIndex = 51;
            image_strobe.TabStop = false;
            image_strobe.Click += new System.EventHandler(Image_strobe_Click);
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.Font = new Font("Microsoft Sans Serif", 12.75F, FontStyle.Bold);
            label14.ForeColor = Color.Black;
            label14.Location = new Point(10, 137);
            label14.Name = "label14";
            label14.Size = new Size(142, 20);
            label14.TabIndex = 64;
            label14.Text = "Torque Settings";
            // 
            // results_pan
            // 
            results_pan.AllowDrop = true;
            results_pan.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            results_pan.BackColor = Color.White;
            results_pan.Controls.Add(transmit_text);
            results_pan.Controls.Add(units_lbl);
            results_pan.Location = new Point(152, 0);
            results_pan.Name = "results_pan";
            results_pan.Size = new Size(730, 687);
            results_pan.TabIndex = 13;
            results_pan.SizeChanged += new System.EventHandler(Results_pan_SizeChanged);
            results_pan.DragDrop += new DragEventHandler(Results_pan_DragDrop);
            results_pan.DragEnter += new DragEventHandler(Results_pan_DragEnter);
            results_pan.DragOver += new DragEventHandler(Results_pan_DragOver_1);
            results_pan.Paint += new PaintEventHandler(Results_pan_Paint);
            // 
            // transmit_text
            // 
            transmit_text.Anchor = AnchorStyles.None;
            transmit_text.AutoSize = true;
            transmit_text.BackColor = Color.Transparent;
            transmit_text.Font = new Font("Arial Rounded MT Bold", 60F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            transmit_text.ForeColor = Color.Chartreuse;
            transmit_text.Location = new Point(208, 258);
            transmit_text.Name = "transmit_text";
            transmit_text.Size = new Size(347, 93);
            transmit_text.TabIndex = 35;
            transmit_text.Text = "nominal";
            transmit_text.TextAlign = ContentAlignment.MiddleCenter;
            transmit_text.Click += new System.EventHandler(ResendTest_Click);
            // 
            // units_lbl
            // 
            units_lbl.Anchor = AnchorStyles.None;
            units_lbl.AutoSize = true;
            units_lbl.BackColor = Color.Transparent;
            units_lbl.Cursor = Cursors.Arrow;
            units_lbl.Font = new Font("Arial Rounded MT Bold", 36F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            units_lbl.ForeColor = Color.Chartreuse;
            units_lbl.Location = new Point(344, 358);
            units_lbl.Name = "units_lbl";
            units_lbl.Size = new Size(53, 55);
            units_lbl.TabIndex = 61;
            units_lbl.Text = "0";
            // 
            // valve_image
            // 
            valve_image.BackColor = Color.Transparent;
            valve_image.Image = ((Image)(resources.GetObject("valve_image.Image")));
            valve_image.Location = new Point(71, 37);
            valve_image.Margin = new Padding(2);
            valve_image.Name = "valve_image";
            valve_image.Size = new Size(32, 94);
            valve_image.SizeMode = PictureBoxSizeMode.Zoom;
            valve_image.TabIndex = 62;
            valve_image.TabStop = false;
            valve_image.MouseDown += new MouseEventHandler(Valve_image_MouseDown);
            // 
            // curWheellbl
            // 
            curWheellbl.AutoSize = true;
            curWheellbl.Dock = DockStyle.Top;
            curWheellbl.Font = new Font("Microsoft Sans Serif", 12.75F);
            curWheellbl.ForeColor = Color.DimGray;
            curWheellbl.Location = new Point(0, 0);
            curWheellbl.Name = "curWheellbl";
            curWheellbl.Size = new Size(117, 20);
            curWheellbl.TabIndex = 36;
            curWheellbl.Text = "Current Wheel";
            curWheellbl.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // curTitle
            // 
            curTitle.Anchor = AnchorStyles.Top;
            curTitle.AutoSize = true;
            curTitle.Font = new Font("Microsoft Sans Serif", 15F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            curTitle.ForeColor = Color.DimGray;
            curTitle.Location = new Point(382, 6);
            curTitle.Name = "curTitle";
            curTitle.Size = new Size(268, 25);
            curTitle.TabIndex = 0;
            curTitle.Text = "TIGHTENING PROGRESS";
            curTitle.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // measurement_pan
            // 
            measurement_pan.AutoScroll = true;
            measurement_pan.AutoScrollMinSize = new Size(908, 618);
            measurement_pan.AutoSize = true;
            measurement_pan.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            measurement_pan.Controls.Add(wheellocationpan);
            measurement_pan.Controls.Add(wheelTimeOut_lbl);
            measurement_pan.Controls.Add(label3);
            measurement_pan.Controls.Add(curTitle);
            measurement_pan.Controls.Add(studLayout_drop);
            measurement_pan.Controls.Add(valve_image);
            measurement_pan.Controls.Add(simulateMessage);
            measurement_pan.Controls.Add(lblDevice3);
            measurement_pan.Controls.Add(lblDevice2);
            measurement_pan.Controls.Add(lblDevice);
            measurement_pan.Controls.Add(image_strobe);
            measurement_pan.Controls.Add(vin_tb_res);
            measurement_pan.Controls.Add(reg_tb_res);
            measurement_pan.Controls.Add(reTransTest);
            measurement_pan.Controls.Add(viewResultsBtn);
            measurement_pan.Controls.Add(wheelSelBTN);
            measurement_pan.Controls.Add(retryBtn);
            measurement_pan.Controls.Add(checkBox1);
            measurement_pan.Controls.Add(panel18);
            measurement_pan.Controls.Add(results_pan);
            measurement_pan.Dock = DockStyle.Fill;
            measurement_pan.Location = new Point(0, 0);
            measurement_pan.Name = "measurement_pan";
            measurement_pan.Size = new Size(1050, 670);
            measurement_pan.TabIndex = 10;
            measurement_pan.Visible = false;
            // 
            // wheellocationpan
            // 
            wheellocationpan.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            wheellocationpan.AutoSize = true;
            wheellocationpan.BackColor = Color.White;
            wheellocationpan.BorderStyle = BorderStyle.FixedSingle;
            wheellocationpan.Controls.Add(wheelLoc_image);
            wheellocationpan.Controls.Add(curWheellbl);
            wheellocationpan.Location = new Point(844, 149);
            wheellocationpan.Name = "wheellocationpan";
            wheellocationpan.Size = new Size(175, 111);
            wheellocationpan.TabIndex = 66;
            wheellocationpan.Visible = false;
            // 
            // wheelLoc_image
            // 
            wheelLoc_image.BackgroundImageLayout = ImageLayout.Zoom;
            wheelLoc_image.Dock = DockStyle.Fill;
            wheelLoc_image.Location = new Point(0, 20);
            wheelLoc_image.Name = "wheelLoc_image";
            wheelLoc_image.Size = new Size(173, 89);
            wheelLoc_image.SizeMode = PictureBoxSizeMode.Zoom;
            wheelLoc_image.TabIndex = 65;
            wheelLoc_image.TabStop = false;
            // 
            // wheelTimeOut_lbl
            // 
            wheelTimeOut_lbl.Anchor = AnchorStyles.Right;
            wheelTimeOut_lbl.AutoSize = true;
            wheelTimeOut_lbl.Font = new Font("Microsoft Sans Serif", 76F);
            wheelTimeOut_lbl.Location = new Point(868, 277);
            wheelTimeOut_lbl.Margin = new Padding(2, 0, 2, 0);
            wheelTimeOut_lbl.Name = "wheelTimeOut_lbl";
            wheelTimeOut_lbl.Size = new Size(163, 115);
            wheelTimeOut_lbl.TabIndex = 82;
            wheelTimeOut_lbl.Text = "00";
            wheelTimeOut_lbl.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(31, 134);
            label3.Margin = new Padding(2, 0, 2, 0);
            label3.Name = "label3";
            label3.Size = new Size(114, 13);
            label3.TabIndex = 81;
            label3.Text = "Drag to valve location ";
            // 
            // studLayout_drop
            // 
            studLayout_drop.BackColor = Color.White;
            studLayout_drop.Cue = "Stud layout";
            studLayout_drop.DropDownStyle = ComboBoxStyle.DropDownList;
            studLayout_drop.Font = new Font("Microsoft Sans Serif", 12F);
            studLayout_drop.FormattingEnabled = true;
            studLayout_drop.Location = new Point(24, 204);
            studLayout_drop.Margin = new Padding(2);
            studLayout_drop.Name = "studLayout_drop";
            studLayout_drop.Size = new Size(132, 28);
            studLayout_drop.TabIndex = 80;
            studLayout_drop.SelectedIndexChanged += new System.EventHandler(StudLayout_drop_SelectedIndexChanged);
            // 
            // simulateMessage
            // 
            simulateMessage.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            simulateMessage.AutoSize = true;
            simulateMessage.BackColor = Color.RoyalBlue;
            simulateMessage.FlatAppearance.BorderSize = 3;
            simulateMessage.FlatStyle = FlatStyle.Flat;
            simulateMessage.Font = new Font("Microsoft Sans Serif", 15F);
            simulateMessage.ForeColor = Color.White;
            simulateMessage.Location = new Point(836, 499);
            simulateMessage.Margin = new Padding(5, 0, 5, 0);
            simulateMessage.MinimumSize = new Size(100, 30);
            simulateMessage.Name = "simulateMessage";
            simulateMessage.Padding = new Padding(3);
            simulateMessage.Size = new Size(185, 51);
            simulateMessage.TabIndex = 79;
            simulateMessage.Text = "Simulate Result";
            simulateMessage.UseVisualStyleBackColor = false;
            simulateMessage.Visible = false;
            simulateMessage.Click += new System.EventHandler(SimulateMessage_Click);
            // 
            // lblDevice3
            // 
            lblDevice3.Anchor = AnchorStyles.Left;
            lblDevice3.AutoSize = true;
            lblDevice3.Font = new Font("Microsoft Sans Serif", 12.75F, FontStyle.Bold);
            lblDevice3.ForeColor = Color.DimGray;
            lblDevice3.Location = new Point(5, 489);
            lblDevice3.Name = "lblDevice3";
            lblDevice3.Size = new Size(0, 20);
            lblDevice3.TabIndex = 78;
            // 
            // lblDevice2
            // 
            lblDevice2.Anchor = AnchorStyles.Left;
            lblDevice2.AutoSize = true;
            lblDevice2.Font = new Font("Microsoft Sans Serif", 12.75F, FontStyle.Bold);
            lblDevice2.ForeColor = Color.DimGray;
            lblDevice2.Location = new Point(0, 457);
            lblDevice2.Name = "lblDevice2";
            lblDevice2.Size = new Size(198, 20);
            lblDevice2.TabIndex = 77;
            lblDevice2.Text = " WT Launcher Window";
            // 
            // lblDevice
            // 
            lblDevice.Anchor = AnchorStyles.Left;
            lblDevice.AutoSize = true;
            lblDevice.Font = new Font("Microsoft Sans Serif", 12.75F, FontStyle.Bold);
            lblDevice.ForeColor = Color.DimGray;
            lblDevice.Location = new Point(20, 423);
            lblDevice.Name = "lblDevice";
            lblDevice.Size = new Size(159, 20);
            lblDevice.TabIndex = 71;
            lblDevice.Text = "Select a device in";
            // 
            // vin_tb_res
            // 
            vin_tb_res.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            vin_tb_res.Cue = null;
            vin_tb_res.Enabled = false;
            vin_tb_res.Font = new Font("Microsoft Sans Serif", 12.75F, FontStyle.Bold);
            vin_tb_res.Location = new Point(787, 41);
            vin_tb_res.Name = "vin_tb_res";
            vin_tb_res.ReadOnly = true;
            vin_tb_res.Size = new Size(236, 27);
            vin_tb_res.TabIndex = 75;
            vin_tb_res.TextAlign = HorizontalAlignment.Center;
            // 
            // reg_tb_res
            // 
            reg_tb_res.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            reg_tb_res.Cue = null;
            reg_tb_res.Enabled = false;
            reg_tb_res.Font = new Font("Microsoft Sans Serif", 12.75F, FontStyle.Bold);
            reg_tb_res.Location = new Point(788, 74);
            reg_tb_res.Name = "reg_tb_res";
            reg_tb_res.ReadOnly = true;
            reg_tb_res.Size = new Size(234, 27);
            reg_tb_res.TabIndex = 74;
            reg_tb_res.TextAlign = HorizontalAlignment.Center;
            // 
            // reTransTest
            // 
            reTransTest.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            reTransTest.AutoSize = true;
            reTransTest.BackColor = Color.RoyalBlue;
            reTransTest.FlatAppearance.BorderSize = 3;
            reTransTest.FlatStyle = FlatStyle.Flat;
            reTransTest.Font = new Font("Microsoft Sans Serif", 15F);
            reTransTest.ForeColor = Color.White;
            reTransTest.Location = new Point(682, 605);
            reTransTest.Margin = new Padding(5, 0, 5, 0);
            reTransTest.MinimumSize = new Size(100, 30);
            reTransTest.Name = "reTransTest";
            reTransTest.Padding = new Padding(3);
            reTransTest.Size = new Size(154, 51);
            reTransTest.TabIndex = 73;
            reTransTest.Text = "Start Wheel";
            reTransTest.UseVisualStyleBackColor = false;
            reTransTest.Click += new System.EventHandler(ResendTest_Click);
            // 
            // viewResultsBtn
            // 
            viewResultsBtn.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            viewResultsBtn.AutoSize = true;
            viewResultsBtn.BackColor = Color.RoyalBlue;
            viewResultsBtn.FlatAppearance.BorderSize = 3;
            viewResultsBtn.FlatStyle = FlatStyle.Flat;
            viewResultsBtn.Font = new Font("Microsoft Sans Serif", 15F);
            viewResultsBtn.ForeColor = Color.White;
            viewResultsBtn.Location = new Point(17, 551);
            viewResultsBtn.Margin = new Padding(5, 0, 5, 0);
            viewResultsBtn.MinimumSize = new Size(100, 30);
            viewResultsBtn.Name = "viewResultsBtn";
            viewResultsBtn.Padding = new Padding(3);
            viewResultsBtn.Size = new Size(189, 50);
            viewResultsBtn.TabIndex = 72;
            viewResultsBtn.Text = "View results";
            viewResultsBtn.UseVisualStyleBackColor = false;
            viewResultsBtn.Click += new System.EventHandler(ViewResultsBtn_Click);
            // 
            // wheelSelBTN
            // 
            wheelSelBTN.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            wheelSelBTN.AutoSize = true;
            wheelSelBTN.BackColor = Color.RoyalBlue;
            wheelSelBTN.FlatAppearance.BorderSize = 3;
            wheelSelBTN.FlatStyle = FlatStyle.Flat;
            wheelSelBTN.Font = new Font("Microsoft Sans Serif", 15F);
            wheelSelBTN.ForeColor = Color.White;
            wheelSelBTN.Location = new Point(836, 605);
            wheelSelBTN.Margin = new Padding(5, 0, 5, 0);
            wheelSelBTN.MinimumSize = new Size(100, 30);
            wheelSelBTN.Name = "wheelSelBTN";
            wheelSelBTN.Padding = new Padding(3);
            wheelSelBTN.Size = new Size(185, 51);
            wheelSelBTN.TabIndex = 14;
            wheelSelBTN.Text = "Wheel Select";
            wheelSelBTN.UseVisualStyleBackColor = false;
            wheelSelBTN.Click += new System.EventHandler(WheelSelBTN_Click);
            // 
            // retryBtn
            // 
            retryBtn.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            retryBtn.AutoSize = true;
            retryBtn.BackColor = Color.RoyalBlue;
            retryBtn.FlatAppearance.BorderSize = 3;
            retryBtn.FlatStyle = FlatStyle.Flat;
            retryBtn.Font = new Font("Microsoft Sans Serif", 15F);
            retryBtn.ForeColor = Color.White;
            retryBtn.Location = new Point(836, 551);
            retryBtn.Margin = new Padding(5, 0, 5, 0);
            retryBtn.MinimumSize = new Size(100, 30);
            retryBtn.Name = "retryBtn";
            retryBtn.Padding = new Padding(3);
            retryBtn.Size = new Size(185, 51);
            retryBtn.TabIndex = 37;
            retryBtn.Text = "Restart Wheel";
            retryBtn.UseVisualStyleBackColor = false;
            retryBtn.Click += new System.EventHandler(Retry_Click);
            // 
            // checkBox1
            // 
            checkBox1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            checkBox1.AutoSize = true;
            checkBox1.CheckAlign = ContentAlignment.MiddleRight;
            checkBox1.Font = new Font("Microsoft Sans Serif", 12.75F);
            checkBox1.ForeColor = Color.DimGray;
            checkBox1.Location = new Point(878, 119);
            checkBox1.Name = "checkBox1";
            checkBox1.Size = new Size(144, 24);
            checkBox1.TabIndex = 0;
            checkBox1.Text = "Wheel Location";
            checkBox1.UseVisualStyleBackColor = true;
            checkBox1.CheckedChanged += new System.EventHandler(CheckBox1_CheckedChanged);
            // 
            // panel18
            // 
            panel18.Controls.Add(label15);
            panel18.Controls.Add(lblCurrDevice);
            panel18.Controls.Add(label58);
            panel18.Controls.Add(label57);
            panel18.Controls.Add(label45);
            panel18.Controls.Add(label13);
            panel18.Controls.Add(nom_lbl);
            panel18.Controls.Add(label14);
            panel18.Controls.Add(high_lbl);
            panel18.Controls.Add(label49);
            panel18.Controls.Add(reg_lbl);
            panel18.Controls.Add(label53);
            panel18.Controls.Add(low_ang_lbl);
            panel18.Controls.Add(label55);
            panel18.Controls.Add(high_ang_lbl);
            panel18.Controls.Add(label43);
            panel18.Controls.Add(low_lbl);
            panel18.Controls.Add(vin_lbl);
            panel18.Location = new Point(76, 205);
            panel18.Name = "panel18";
            panel18.Size = new Size(200, 184);
            panel18.TabIndex = 76;
            panel18.Visible = false;
            // 
            // label58
            // 
            label58.AutoSize = true;
            label58.Cursor = Cursors.Arrow;
            label58.Font = new Font("Microsoft Sans Serif", 12.75F, FontStyle.Bold);
            label58.ForeColor = Color.DimGray;
            label58.Location = new Point(10, 296);
            label58.Name = "label58";
            label58.Size = new Size(102, 20);
            label58.TabIndex = 68;
            label58.Text = "Angle Low:";
            label58.Visible = false;
            // 
            // label57
            // 
            label57.AutoSize = true;
            label57.Cursor = Cursors.Arrow;
            label57.Font = new Font("Microsoft Sans Serif", 12.75F, FontStyle.Bold);
            label57.ForeColor = Color.DimGray;
            label57.Location = new Point(10, 332);
            label57.Name = "label57";
            label57.Size = new Size(107, 20);
            label57.TabIndex = 69;
            label57.Text = "Angle High:";
            label57.Visible = false;
            // 
            // nom_lbl
            // 
            nom_lbl.AutoSize = true;
            nom_lbl.Cursor = Cursors.Arrow;
            nom_lbl.Font = new Font("Microsoft Sans Serif", 12.75F, FontStyle.Bold);
            nom_lbl.ForeColor = Color.DimGray;
            nom_lbl.Location = new Point(168, 236);
            nom_lbl.Name = "nom_lbl";
            nom_lbl.Size = new Size(19, 20);
            nom_lbl.TabIndex = 56;
            nom_lbl.Text = "0";
            // 
            // high_lbl
            // 
            high_lbl.AutoSize = true;
            high_lbl.Cursor = Cursors.Arrow;
            high_lbl.Font = new Font("Microsoft Sans Serif", 12.75F, FontStyle.Bold);
            high_lbl.ForeColor = Color.DimGray;
            high_lbl.Location = new Point(168, 269);
            high_lbl.Name = "high_lbl";
            high_lbl.Size = new Size(19, 20);
            high_lbl.TabIndex = 52;
            high_lbl.Text = "0";
            // 
            // low_ang_lbl
            // 
            low_ang_lbl.AutoSize = true;
            low_ang_lbl.Cursor = Cursors.Arrow;
            low_ang_lbl.Font = new Font("Microsoft Sans Serif", 12.75F, FontStyle.Bold);
            low_ang_lbl.ForeColor = Color.DimGray;
            low_ang_lbl.Location = new Point(168, 298);
            low_ang_lbl.Name = "low_ang_lbl";
            low_ang_lbl.Size = new Size(19, 20);
            low_ang_lbl.TabIndex = 70;
            low_ang_lbl.Text = "0";
            low_ang_lbl.Visible = false;
            // 
            // high_ang_lbl
            // 
            high_ang_lbl.AutoSize = true;
            high_ang_lbl.Cursor = Cursors.Arrow;
            high_ang_lbl.Font = new Font("Microsoft Sans Serif", 12.75F, FontStyle.Bold);
            high_ang_lbl.ForeColor = Color.DimGray;
            high_ang_lbl.Location = new Point(168, 329);
            high_ang_lbl.Name = "high_ang_lbl";
            high_ang_lbl.Size = new Size(19, 20);
            high_ang_lbl.TabIndex = 67;
            high_ang_lbl.Text = "0";
            high_ang_lbl.Visible = false;
            // 
            // low_lbl
            // 
            low_lbl.AutoSize = true;
            low_lbl.Cursor = Cursors.Arrow;
            low_lbl.Font = new Font("Microsoft Sans Serif", 12.75F, FontStyle.Bold);
            low_lbl.ForeColor = Color.DimGray;
            low_lbl.Location = new Point(168, 203);
            low_lbl.Name = "low_lbl";
            low_lbl.Size = new Size(19, 20);
            low_lbl.TabIndex = 58;
            low_lbl.Text = "0";
            // 
            // label30
            // 
            label30.Anchor = AnchorStyles.Top;
            label30.AutoSize = true;
            label30.Cursor = Cursors.Arrow;
            label30.Font = new Font("Microsoft Sans Serif", 15F, FontStyle.Bold);
            label30.ForeColor = Color.DimGray;
            label30.Location = new Point(417, 20);
            label30.Name = "label30";
            label30.Size = new Size(216, 25);
            label30.TabIndex = 13;
            label30.Text = "ADD AXLE GROUPS";
            label30.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // layoutDGV
            // 
            layoutDGV.AllowUserToAddRows = false;
            layoutDGV.AllowUserToDeleteRows = false;
            layoutDGV.AllowUserToResizeColumns = false;
            layoutDGV.AllowUserToResizeRows = false;
            layoutDGV.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            layoutDGV.BackgroundColor = Color.White;
            layoutDGV.BorderStyle = BorderStyle.None;
            layoutDGV.CellBorderStyle = DataGridViewCellBorderStyle.None;
            layoutDGV.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
            layoutDGV.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle12.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle12.BackColor = SystemColors.Control;
            dataGridViewCellStyle12.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle12.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle12.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle12.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle12.WrapMode = DataGridViewTriState.True;
            layoutDGV.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle12;
            layoutDGV.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            layoutDGV.ColumnHeadersVisible = false;
            dataGridViewCellStyle13.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle13.BackColor = SystemColors.Window;
            dataGridViewCellStyle13.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle13.ForeColor = Color.Black;
            dataGridViewCellStyle13.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle13.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle13.WrapMode = DataGridViewTriState.False;
            layoutDGV.DefaultCellStyle = dataGridViewCellStyle13;
            layoutDGV.EnableHeadersVisualStyles = false;
            layoutDGV.Location = new Point(566, 89);
            layoutDGV.MinimumSize = new Size(300, 355);
            layoutDGV.MultiSelect = false;
            layoutDGV.Name = "layoutDGV";
            layoutDGV.ReadOnly = true;
            dataGridViewCellStyle14.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle14.BackColor = SystemColors.Control;
            dataGridViewCellStyle14.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle14.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle14.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle14.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle14.WrapMode = DataGridViewTriState.True;
            layoutDGV.RowHeadersDefaultCellStyle = dataGridViewCellStyle14;
            layoutDGV.RowHeadersVisible = false;
            layoutDGV.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            layoutDGV.RowTemplate.Height = 90;
            layoutDGV.RowTemplate.Resizable = DataGridViewTriState.False;
            layoutDGV.ScrollBars = ScrollBars.Vertical;
            layoutDGV.ShowCellErrors = false;
            layoutDGV.ShowCellToolTips = false;
            layoutDGV.ShowEditingIcon = false;
            layoutDGV.ShowRowErrors = false;
            layoutDGV.Size = new Size(472, 499);
            layoutDGV.TabIndex = 14;
            layoutDGV.SelectionChanged += new System.EventHandler(LayoutDGV_SelectionChanged);
            // 
            // subtractSingle
            // 
            subtractSingle.Anchor = AnchorStyles.None;
            subtractSingle.Location = new Point(407, 194);
            subtractSingle.Name = "subtractSingle";
            subtractSingle.Size = new Size(80, 80);
            subtractSingle.TabIndex = 16;
            subtractSingle.TabStop = false;
            subtractSingle.Tag = "1";
            subtractSingle.Click += new System.EventHandler(Subtract_Click);
            // 
            // addSingle
            // 
            addSingle.Anchor = AnchorStyles.None;
            addSingle.Location = new Point(56, 194);
            addSingle.Name = "addSingle";
            addSingle.Size = new Size(80, 80);
            addSingle.TabIndex = 17;
            addSingle.TabStop = false;
            addSingle.Tag = "1";
            addSingle.Click += new System.EventHandler(Add_Click);
            // 
            // subtractDouble
            // 
            subtractDouble.Anchor = AnchorStyles.None;
            subtractDouble.Location = new Point(407, 358);
            subtractDouble.Name = "subtractDouble";
            subtractDouble.Size = new Size(80, 80);
            subtractDouble.TabIndex = 18;
            subtractDouble.TabStop = false;
            subtractDouble.Tag = "2";
            subtractDouble.Click += new System.EventHandler(Subtract_Click);
            // 
            // addDouble
            // 
            addDouble.Anchor = AnchorStyles.None;
            addDouble.Location = new Point(55, 358);
            addDouble.Name = "addDouble";
            addDouble.Size = new Size(80, 80);
            addDouble.TabIndex = 19;
            addDouble.TabStop = false;
            addDouble.Tag = "2";
            addDouble.Click += new System.EventHandler(Add_Click);
            // 
            // doubleSample
            // 
            doubleSample.Anchor = AnchorStyles.None;
            doubleSample.Location = new Point(167, 368);
            doubleSample.Name = "doubleSample";
            doubleSample.Size = new Size(200, 60);
            doubleSample.TabIndex = 20;
            doubleSample.TabStop = false;
            // 
            // singleSample
            // 
            singleSample.Anchor = AnchorStyles.None;
            singleSample.Location = new Point(169, 204);
            singleSample.Name = "singleSample";
            singleSample.Size = new Size(200, 60);
            singleSample.TabIndex = 21;
            singleSample.TabStop = false;
            // 
            // subtractSteer
            // 
            subtractSteer.Anchor = AnchorStyles.None;
            subtractSteer.Location = new Point(407, 60);
            subtractSteer.Name = "subtractSteer";
            subtractSteer.Size = new Size(80, 80);
            subtractSteer.TabIndex = 27;
            subtractSteer.TabStop = false;
            subtractSteer.Tag = "3";
            subtractSteer.Click += new System.EventHandler(Subtract_Click);
            // 
            // addSteer
            // 
            addSteer.Anchor = AnchorStyles.None;
            addSteer.Location = new Point(55, 60);
            addSteer.Name = "addSteer";
            addSteer.Size = new Size(80, 80);
            addSteer.TabIndex = 28;
            addSteer.TabStop = false;
            addSteer.Tag = "3";
            addSteer.Click += new System.EventHandler(Add_Click);
            // 
            // steerSample
            // 
            steerSample.Anchor = AnchorStyles.None;
            steerSample.Location = new Point(167, 70);
            steerSample.Name = "steerSample";
            steerSample.Size = new Size(200, 60);
            steerSample.TabIndex = 29;
            steerSample.TabStop = false;
            // 
            // axleCount
            // 
            axleCount.AutoScroll = true;
            axleCount.AutoScrollMinSize = new Size(908, 618);
            axleCount.AutoSize = true;
            axleCount.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            axleCount.Controls.Add(vehicleLayoutBtn);
            axleCount.Controls.Add(addAxles_Pan);
            axleCount.Controls.Add(label30);
            axleCount.Controls.Add(layoutDGV);
            axleCount.Dock = DockStyle.Fill;
            axleCount.ForeColor = Color.Black;
            axleCount.Location = new Point(0, 0);
            axleCount.Name = "axleCount";
            axleCount.Size = new Size(1050, 670);
            axleCount.TabIndex = 1;
            axleCount.Visible = false;
            // 
            // vehicleLayoutBtn
            // 
            vehicleLayoutBtn.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            vehicleLayoutBtn.BackColor = Color.RoyalBlue;
            vehicleLayoutBtn.FlatAppearance.BorderSize = 3;
            vehicleLayoutBtn.FlatStyle = FlatStyle.Flat;
            vehicleLayoutBtn.Font = new Font("Microsoft Sans Serif", 15F);
            vehicleLayoutBtn.ForeColor = Color.White;
            vehicleLayoutBtn.Location = new Point(788, 610);
            vehicleLayoutBtn.Margin = new Padding(5, 0, 5, 0);
            vehicleLayoutBtn.MinimumSize = new Size(100, 30);
            vehicleLayoutBtn.Name = "vehicleLayoutBtn";
            vehicleLayoutBtn.Padding = new Padding(3);
            vehicleLayoutBtn.Size = new Size(248, 50);
            vehicleLayoutBtn.TabIndex = 26;
            vehicleLayoutBtn.Text = "Save Layout";
            vehicleLayoutBtn.UseVisualStyleBackColor = false;
            vehicleLayoutBtn.Click += new System.EventHandler(VehicleLayoutBtn_Click);
            // 
            // addAxles_Pan
            // 
            addAxles_Pan.Anchor = AnchorStyles.Left;
            addAxles_Pan.AutoSize = true;
            addAxles_Pan.BackColor = Color.White;
            addAxles_Pan.Controls.Add(enableInnerCheck);
            addAxles_Pan.Controls.Add(label34);
            addAxles_Pan.Controls.Add(label33);
            addAxles_Pan.Controls.Add(label32);
            addAxles_Pan.Controls.Add(steerSample);
            addAxles_Pan.Controls.Add(doubleSample);
            addAxles_Pan.Controls.Add(addSteer);
            addAxles_Pan.Controls.Add(subtractSingle);
            addAxles_Pan.Controls.Add(subtractSteer);
            addAxles_Pan.Controls.Add(addSingle);
            addAxles_Pan.Controls.Add(singleSample);
            addAxles_Pan.Controls.Add(subtractDouble);
            addAxles_Pan.Controls.Add(addDouble);
            addAxles_Pan.Location = new Point(62, 94);
            addAxles_Pan.Name = "addAxles_Pan";
            addAxles_Pan.Size = new Size(568, 469);
            addAxles_Pan.TabIndex = 30;
            // 
            // enableInnerCheck
            // 
            enableInnerCheck.Anchor = AnchorStyles.Right;
            enableInnerCheck.AutoSize = true;
            enableInnerCheck.CheckAlign = ContentAlignment.MiddleRight;
            enableInnerCheck.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            enableInnerCheck.Location = new Point(331, 322);
            enableInnerCheck.Name = "enableInnerCheck";
            enableInnerCheck.Size = new Size(203, 20);
            enableInnerCheck.TabIndex = 31;
            enableInnerCheck.Text = "Enable Inner Wheel Selection";
            enableInnerCheck.UseVisualStyleBackColor = true;
            enableInnerCheck.CheckedChanged += new System.EventHandler(EnableInnerCheck_CheckedChanged);
            // 
            // label34
            // 
            label34.Anchor = AnchorStyles.Top;
            label34.AutoSize = true;
            label34.Cursor = Cursors.Arrow;
            label34.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Underline);
            label34.Location = new Point(56, 159);
            label34.Name = "label34";
            label34.Size = new Size(143, 20);
            label34.TabIndex = 32;
            label34.Text = "Add Single Groups";
            label34.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label33
            // 
            label33.Anchor = AnchorStyles.Top;
            label33.AutoSize = true;
            label33.Cursor = Cursors.Arrow;
            label33.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Underline);
            label33.Location = new Point(55, 320);
            label33.Name = "label33";
            label33.Size = new Size(150, 20);
            label33.TabIndex = 31;
            label33.Text = "Add Double Groups";
            label33.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label32
            // 
            label32.Anchor = AnchorStyles.Top;
            label32.AutoSize = true;
            label32.Cursor = Cursors.Arrow;
            label32.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Underline);
            label32.Location = new Point(52, 22);
            label32.Name = "label32";
            label32.Size = new Size(130, 20);
            label32.TabIndex = 30;
            label32.Text = "Add Steer Group";
            label32.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // resendTest
            // 
            resendTest.Anchor = AnchorStyles.None;
            resendTest.BackColor = Color.Transparent;
            resendTest.Location = new Point(88, 93);
            resendTest.Name = "resendTest";
            resendTest.Size = new Size(190, 190);
            resendTest.SizeMode = PictureBoxSizeMode.StretchImage;
            resendTest.TabIndex = 34;
            resendTest.TabStop = false;
            resendTest.Click += new System.EventHandler(ResendTest_Click);
            // 
            // WheelTimeOutTimer
            // 
            WheelTimeOutTimer.Interval = 1000;
            WheelTimeOutTimer.Tick += new System.EventHandler(WheelTimeOutTimer_Tick);
            // 
            // homeBtn
            // 
            homeBtn.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            homeBtn.AutoSize = true;
            homeBtn.BackColor = Color.RoyalBlue;
            homeBtn.FlatAppearance.BorderSize = 3;
            homeBtn.FlatStyle = FlatStyle.Flat;
            homeBtn.Font = new Font("Microsoft Sans Serif", 15F);
            homeBtn.ForeColor = Color.White;
            homeBtn.Location = new Point(17, 605);
            homeBtn.Margin = new Padding(5, 0, 5, 0);
            homeBtn.MinimumSize = new Size(100, 30);
            homeBtn.Name = "homeBtn";
            homeBtn.Padding = new Padding(3);
            homeBtn.Size = new Size(189, 50);
            homeBtn.TabIndex = 1;
            homeBtn.Text = "Home";
            homeBtn.UseVisualStyleBackColor = false;
            homeBtn.Visible = false;
            homeBtn.Click += new System.EventHandler(Home_Click);
            // 
            // wheelTorque
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(1050, 670);
            this.Controls.Add(homeBtn);
            this.Controls.Add(homeScreen_pan);
            this.Controls.Add(selectWheelPan);
            this.Controls.Add(axleCount);
            this.Controls.Add(wheelSize);
            this.Controls.Add(parameters_pan);
            this.Controls.Add(addVehicle_pan);
            this.Controls.Add(measurement_pan);
            this.Controls.Add(showResults);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new Size(867, 708);
            this.Name = "wheelTorque";
            this.Text = "Wheel-Torque";
            this.WindowState = FormWindowState.Maximized;
            this.FormClosing += new FormClosingEventHandler(WheelTorque_FormClosing);
            this.FormClosed += new FormClosedEventHandler(WheelTorque_FormClosed);
            this.Load += new System.EventHandler(WheelTorque_Load);
            this.SizeChanged += new System.EventHandler(WheelTorque_SizeChanged);
            homeScreen_pan.ResumeLayout(false);
            homeScreen_pan.PerformLayout();
            panel11.ResumeLayout(false);
            panel11.PerformLayout();
            addVehiclePan.ResumeLayout(false);
            addVehiclePan.PerformLayout();
            reportListPanel.ResumeLayout(false);
            reportListPanel.PerformLayout();
            addVehicle_pan.ResumeLayout(false);
            addVehicle_pan.PerformLayout();
            ((ISupportInitialize)(param_ImageTick)).EndInit();
            ((ISupportInitialize)(indicatorStudTick)).EndInit();
            ((ISupportInitialize)(wheelLayoutTick)).EndInit();
            selectWheelPan.ResumeLayout(false);
            selectWheelPan.PerformLayout();
            legendPanel.ResumeLayout(false);
            legendPanel.PerformLayout();
            ((ISupportInitialize)(selectWheelDGV)).EndInit();
            parameters_pan.ResumeLayout(false);
            parameters_pan.PerformLayout();
            ((ISupportInitialize)(saveAngMin)).EndInit();
            ((ISupportInitialize)(saveAngMax)).EndInit();
            ((ISupportInitialize)(saveMax_num)).EndInit();
            ((ISupportInitialize)(saveNom_num)).EndInit();
            ((ISupportInitialize)(saveMin_num)).EndInit();
            wheelSize.ResumeLayout(false);
            wheelSize.PerformLayout();
            showResults.ResumeLayout(false);
            showResults.PerformLayout();
            installPanel.ResumeLayout(false);
            installPanel.PerformLayout();
            ((ISupportInitialize)(wheelResTitle)).EndInit();
            ((ISupportInitialize)(wheelResults)).EndInit();
            ((ISupportInitialize)(image_strobe)).EndInit();
            results_pan.ResumeLayout(false);
            results_pan.PerformLayout();
            ((ISupportInitialize)(valve_image)).EndInit();
            measurement_pan.ResumeLayout(false);
            measurement_pan.PerformLayout();
            wheellocationpan.ResumeLayout(false);
            wheellocationpan.PerformLayout();
            ((ISupportInitialize)(wheelLoc_image)).EndInit();
            panel18.ResumeLayout(false);
            panel18.PerformLayout();
            ((ISupportInitialize)(layoutDGV)).EndInit();
            ((ISupportInitialize)(subtractSingle)).EndInit();
            ((ISupportInitialize)(addSingle)).EndInit();
            ((ISupportInitialize)(subtractDouble)).EndInit();
            ((ISupportInitialize)(addDouble)).EndInit();
            ((ISupportInitialize)(doubleSample)).EndInit();
            ((ISupportInitialize)(singleSample)).EndInit();
            ((ISupportInitialize)(subtractSteer)).EndInit();
            ((ISupportInitialize)(addSteer)).EndInit();
            ((ISupportInitialize)(steerSample)).EndInit();
            axleCount.ResumeLayout(false);
            axleCount.PerformLayout();
            addAxles_Pan.ResumeLayout(false);
            addAxles_Pan.PerformLayout();
            ((ISupportInitialize)(resendTest)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Panel homeScreen_pan;
        private CheckBox checkBox2;
        private Panel panel11;
        private HoverButton reportingBtn;
        private CueComboBox mileageBox;
        private HoverButton delVehicle;
        private HoverButton loadVehicleBtn;
        private CueComboBox vehicleIdDrop;
        private Label label28;
        private Panel addVehiclePan;
        private CheckBox breakingHandle;
        private HoverButton addVehicleBTN;
        private Label addVehicleLbl;
        private Panel reportListPanel;
        private HoverButton fleetPolicy_btn;
        private Label reportLbl;
        private HoverButton hideReporting;
        private FlowLayoutPanel SessionListFlow;
        private Panel addVehicle_pan;
        private HoverButton deleteModel_btn;
        private HoverButton saveVehicleBtn;
        private HoverButton importModels_btn;
        private HoverButton saveModel_btn;
        private CueComboBox model_drop;
        private CueComboBox vinCreation_drop;
        private CueTextbox regNum;
        private PictureBox param_ImageTick;
        private PictureBox indicatorStudTick;
        private PictureBox wheelLayoutTick;
        private HoverButton paramIcon;
        private HoverButton selectStudsIcon;
        private HoverButton wheelLayoutIcon;
        private Label label1;
        private Label layoutText;
        private Label Wheel_text;
        private Label label31;
        private Panel selectWheelPan;
        private Panel legendPanel;
        private Panel panel12;
        private Label label2;
        private Panel panel16;
        private Label label56;
        private Panel panel15;
        private Panel panel14;
        private Panel panel13;
        private Label label54;
        private Label label50;
        private Label label46;
        private HoverButton testWheel;
        private DataGridView selectWheelDGV;
        private Label label40;
        private Label lblCurrDevice;
        private Panel parameters_pan;
        private NumericUpDown saveAngMin;
        private Label label59;
        private NumericUpDown saveAngMax;
        private Label label37;
        private NumericUpDown saveMax_num;
        private NumericUpDown saveNom_num;
        private NumericUpDown saveMin_num;
        private Label label12;
        private Label label9;
        private CueComboBox saveUnits;
        private Label label11;
        private Label label10;
        private HoverButton saveParamsBtn;
        private Label label27;
        private Panel wheelSize;
        private HoverButton saveStuds;
        private Label label5;
        private CueComboBox defaultStudscombo;
        private Label label29;
        private Label label7;
        private Panel showResults;
        private Label unitsLbl;
        private Label operLbl;
        private Label label4;
        private Panel installPanel;
        private HoverButton printRetorqueBtn;
        private HoverButton installReport;
        private Label minimumAngleLbl;
        private Label maximumAngleLbl;
        private Label maximumLbl;
        private Label nominalLbl;
        private Label minimumLbl;
        private Label transIDlbl;
        private Label registrationLbl;
        private Label datelbl;
        private Label mileageLbl;
        private Label vinLbl;
        private Label label63;
        private HoverButton exportResults;
        private Label label61;
        private DataGridView wheelResTitle;
        private HoverButton button1;
        private HoverButton printRes;
        private Label label38;
        private Label label47;
        private Label label48;
        private Label label39;
        private Label label36;
        private DataGridView wheelResults;
        private Label label65;
        private Label label66;
        private Label label52;
        private Label label51;
        private Label label16;
        private Timer btTimer;
        private Label label45;
        private Label vin_lbl;
        private Label label49;
        private Label label53;
        private Label label55;
        private Label reg_lbl;
        private Label label43;
        private Label label13;
        private Label label15;
        private PictureBox image_strobe;
        private Label label14;
        private Panel results_pan;
        private Label transmit_text;
        private Label units_lbl;
        private PictureBox valve_image;
        private Label curWheellbl;
        private Label curTitle;
        private Panel measurement_pan;
        private Panel wheellocationpan;
        private PictureBox wheelLoc_image;
        private Label wheelTimeOut_lbl;
        private Label label3;
        private CueComboBox studLayout_drop;
        private HoverButton simulateMessage;
        private Label lblDevice3;
        private Label lblDevice2;
        private Label lblDevice;
        private CueTextbox vin_tb_res;
        private CueTextbox reg_tb_res;
        private HoverButton reTransTest;
        private HoverButton viewResultsBtn;
        private HoverButton wheelSelBTN;
        private HoverButton retryBtn;
        private CheckBox checkBox1;
        private Panel panel18;
        private Label label58;
        private Label label57;
        private Label nom_lbl;
        private Label high_lbl;
        private Label low_ang_lbl;
        private Label high_ang_lbl;
        private Label low_lbl;
        private Label label30;
        private DataGridView layoutDGV;
        private PictureBox subtractSingle;
        private PictureBox addSingle;
        private PictureBox subtractDouble;
        private PictureBox addDouble;
        private PictureBox doubleSample;
        private PictureBox singleSample;
        private PictureBox subtractSteer;
        private PictureBox addSteer;
        private PictureBox steerSample;
        private Panel axleCount;
        private HoverButton vehicleLayoutBtn;
        private Panel addAxles_Pan;
        private CheckBox enableInnerCheck;
        private Label label34;
        private Label label33;
        private Label label32;
        private PictureBox resendTest;
        private Timer WheelTimeOutTimer;
        private HoverButton homeBtn;
    }
}
