namespace FT_Prog
{
    partial class FTDIreprogrammer
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.tsbScan = new System.Windows.Forms.ToolStripButton();
            this.tsbOpen = new System.Windows.Forms.ToolStripButton();
            this.tsbSave = new System.Windows.Forms.ToolStripButton();
            this.tsbProgram = new System.Windows.Forms.ToolStripButton();
            this.treeView = new System.Windows.Forms.TreeView();
            this.txtHelp = new System.Windows.Forms.TextBox();
            this.rtbOutput = new System.Windows.Forms.RichTextBox();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.progressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.pHost = new System.Windows.Forms.Panel();
            this.pChipDetails = new System.Windows.Forms.FlowLayoutPanel();
            this.pDeviceOverview = new System.Windows.Forms.FlowLayoutPanel();
            this.pDeviceDescriptors = new System.Windows.Forms.FlowLayoutPanel();
            this.pConfigDescriptors = new System.Windows.Forms.FlowLayoutPanel();
            this.pUSBStringDescriptors = new System.Windows.Forms.FlowLayoutPanel();
            this.p245R = new System.Windows.Forms.FlowLayoutPanel();
            this.p2232D_Hardware_A = new System.Windows.Forms.FlowLayoutPanel();
            this.p2232D_Driver_A = new System.Windows.Forms.FlowLayoutPanel();
            this.p2232D_Hardware_B = new System.Windows.Forms.FlowLayoutPanel();
            this.p2232D_Driver_B = new System.Windows.Forms.FlowLayoutPanel();
            this.p2232H_Hardware_A = new System.Windows.Forms.FlowLayoutPanel();
            this.p2232H_Driver_A = new System.Windows.Forms.FlowLayoutPanel();
            this.p2232H_Hardware_B = new System.Windows.Forms.FlowLayoutPanel();
            this.p2232H_Driver_B = new System.Windows.Forms.FlowLayoutPanel();
            this.p2232H = new System.Windows.Forms.FlowLayoutPanel();
            this.p2232H_IO_AL = new System.Windows.Forms.FlowLayoutPanel();
            this.p2232H_IO_AH = new System.Windows.Forms.FlowLayoutPanel();
            this.p2232H_IO_BL = new System.Windows.Forms.FlowLayoutPanel();
            this.p2232H_IO_BH = new System.Windows.Forms.FlowLayoutPanel();
            this.p232H = new System.Windows.Forms.FlowLayoutPanel();
            this.p232H_Hardware_A = new System.Windows.Forms.FlowLayoutPanel();
            this.p232H_Driver_A = new System.Windows.Forms.FlowLayoutPanel();
            this.p232H_1248 = new System.Windows.Forms.FlowLayoutPanel();
            this.p232H_IO_A = new System.Windows.Forms.FlowLayoutPanel();
            this.p232H_IO_C = new System.Windows.Forms.FlowLayoutPanel();
            this.p232H_IO_0_4 = new System.Windows.Forms.FlowLayoutPanel();
            this.p232H_IO_5_9 = new System.Windows.Forms.FlowLayoutPanel();
            this.p4232H_hardspec = new System.Windows.Forms.FlowLayoutPanel();
            this.p4232H_A = new System.Windows.Forms.FlowLayoutPanel();
            this.p4232H_B = new System.Windows.Forms.FlowLayoutPanel();
            this.p4232H_C = new System.Windows.Forms.FlowLayoutPanel();
            this.p4232H_D = new System.Windows.Forms.FlowLayoutPanel();
            this.p4232H_IO_A = new System.Windows.Forms.FlowLayoutPanel();
            this.p4232H_IO_B = new System.Windows.Forms.FlowLayoutPanel();
            this.p4232H_IO_C = new System.Windows.Forms.FlowLayoutPanel();
            this.p4232H_IO_D = new System.Windows.Forms.FlowLayoutPanel();
            this.chb_FT245R_HighIO = new System.Windows.Forms.CheckBox();
            this.chb_FT245R_D2XX = new System.Windows.Forms.CheckBox();
            this.chb_FT245R_ExtOsc = new System.Windows.Forms.CheckBox();
            this.rb_FT2232D_PortA_UART = new System.Windows.Forms.RadioButton();
            this.rb_FT2232D_PortA_FIFO245 = new System.Windows.Forms.RadioButton();
            this.rb_FT2232D_PortA_FIFOCPU = new System.Windows.Forms.RadioButton();
            this.rb_FT2232D_PortA_OPTO = new System.Windows.Forms.RadioButton();
            this.chb_FT2232D_PortA_HighIO = new System.Windows.Forms.CheckBox();
            this.rb_FT2232D_PortA_VCP = new System.Windows.Forms.RadioButton();
            this.rb_FT2232D_PortA_D2XX = new System.Windows.Forms.RadioButton();
            this.rb_FT2232D_PortB_UART = new System.Windows.Forms.RadioButton();
            this.rb_FT2232D_PortB_FIFO245 = new System.Windows.Forms.RadioButton();
            this.rb_FT2232D_PortB_FIFOCPU = new System.Windows.Forms.RadioButton();
            this.rb_FT2232D_PortB_OPTO = new System.Windows.Forms.RadioButton();
            this.chb_FT2232D_PortB_HighIO = new System.Windows.Forms.CheckBox();
            this.rb_FT2232D_PortB_VCP = new System.Windows.Forms.RadioButton();
            this.rb_FT2232D_PortB_D2XX = new System.Windows.Forms.RadioButton();
            this.rb_FT2232H_PortA_UART = new System.Windows.Forms.RadioButton();
            this.rb_FT2232H_PortA_FIFO245 = new System.Windows.Forms.RadioButton();
            this.rb_FT2232H_PortA_FIFOCPU = new System.Windows.Forms.RadioButton();
            this.rb_FT2232H_PortA_OPTO = new System.Windows.Forms.RadioButton();
            this.rb_FT2232H_PortA_VCP = new System.Windows.Forms.RadioButton();
            this.rb_FT2232H_PortA_D2XX = new System.Windows.Forms.RadioButton();
            this.rb_FT2232H_PortB_UART = new System.Windows.Forms.RadioButton();
            this.rb_FT2232H_PortB_FIFO245 = new System.Windows.Forms.RadioButton();
            this.rb_FT2232H_PortB_FIFOCPU = new System.Windows.Forms.RadioButton();
            this.rb_FT2232H_PortB_OPTO = new System.Windows.Forms.RadioButton();
            this.rb_FT2232H_PortB_VCP = new System.Windows.Forms.RadioButton();
            this.rb_FT2232H_PortB_D2XX = new System.Windows.Forms.RadioButton();
            this.chb_FT2232H_BusSuspend = new System.Windows.Forms.CheckBox();
            this.nud_FT2232H_TPRDRV = new System.Windows.Forms.NumericUpDown();
            this.chb_FT2232H_PortA_Slew = new System.Windows.Forms.CheckBox();
            this.chb_FT2232H_PortA_Schmitt = new System.Windows.Forms.CheckBox();
            this.cb_FT2232H_PortA_Drive = new System.Windows.Forms.ComboBox();
            this.chb_FT2232H_PortB_Slew = new System.Windows.Forms.CheckBox();
            this.chb_FT2232H_PortB_Schmitt = new System.Windows.Forms.CheckBox();
            this.cb_FT2232H_PortB_Drive = new System.Windows.Forms.ComboBox();
            this.chb_FT2232H_PortC_Slew = new System.Windows.Forms.CheckBox();
            this.chb_FT2232H_PortC_Schmitt = new System.Windows.Forms.CheckBox();
            this.cb_FT2232H_PortC_Drive = new System.Windows.Forms.ComboBox();
            this.chb_FT2232H_PortD_Slew = new System.Windows.Forms.CheckBox();
            this.chb_FT2232H_PortD_Schmitt = new System.Windows.Forms.CheckBox();
            this.cb_FT2232H_PortD_Drive = new System.Windows.Forms.ComboBox();
            this.chb_FT232H_Suspend = new System.Windows.Forms.CheckBox();
            this.rb_FT232H_1248 = new System.Windows.Forms.RadioButton();
            this.rb_FT232H_FIFO245 = new System.Windows.Forms.RadioButton();
            this.rb_FT232H_CPU = new System.Windows.Forms.RadioButton();
            this.rb_FT232H_UART = new System.Windows.Forms.RadioButton();
            this.rb_FT232H_OPTO = new System.Windows.Forms.RadioButton();
            this.rb_FT232H_D2XX = new System.Windows.Forms.RadioButton();
            this.rb_FT232H_VCP = new System.Windows.Forms.RadioButton();
            this.chb_FT232H_CPol = new System.Windows.Forms.CheckBox();
            this.chb_FT232H_BOrd = new System.Windows.Forms.CheckBox();
            this.chb_FT232H_FCtrl = new System.Windows.Forms.CheckBox();
            this.chb_FT232H_Slew_A = new System.Windows.Forms.CheckBox();
            this.chb_FT232H_Schmitt_A = new System.Windows.Forms.CheckBox();
            this.cb_FT232H_Drive_A = new System.Windows.Forms.ComboBox();
            this.chb_FT232H_Slew_C = new System.Windows.Forms.CheckBox();
            this.chb_FT232H_Schmitt_C = new System.Windows.Forms.CheckBox();
            this.cb_FT232H_Drive_C = new System.Windows.Forms.ComboBox();
            this.cb_FT232H_C0 = new System.Windows.Forms.ComboBox();
            this.cb_FT232H_C1 = new System.Windows.Forms.ComboBox();
            this.cb_FT232H_C2 = new System.Windows.Forms.ComboBox();
            this.cb_FT232H_C3 = new System.Windows.Forms.ComboBox();
            this.cb_FT232H_C4 = new System.Windows.Forms.ComboBox();
            this.cb_FT232H_C5 = new System.Windows.Forms.ComboBox();
            this.cb_FT232H_C6 = new System.Windows.Forms.ComboBox();
            this.cb_FT232H_C7 = new System.Windows.Forms.ComboBox();
            this.cb_FT232H_C8 = new System.Windows.Forms.ComboBox();
            this.cb_FT232H_C9 = new System.Windows.Forms.ComboBox();
            this.nud_FT4232H_TPRDRV = new System.Windows.Forms.NumericUpDown();
            this.rb_FT4232H_PortA_VCP = new System.Windows.Forms.RadioButton();
            this.rb_FT4232H_PortA_D2XX = new System.Windows.Forms.RadioButton();
            this.chb_FT4232H_PortA_RI = new System.Windows.Forms.CheckBox();
            this.rb_FT4232H_PortB_VCP = new System.Windows.Forms.RadioButton();
            this.rb_FT4232H_PortB_D2XX = new System.Windows.Forms.RadioButton();
            this.chb_FT4232H_PortB_RI = new System.Windows.Forms.CheckBox();
            this.rb_FT4232H_PortC_VCP = new System.Windows.Forms.RadioButton();
            this.rb_FT4232H_PortC_D2XX = new System.Windows.Forms.RadioButton();
            this.chb_FT4232H_PortC_RI = new System.Windows.Forms.CheckBox();
            this.rb_FT4232H_PortD_VCP = new System.Windows.Forms.RadioButton();
            this.rb_FT4232H_PortD_D2XX = new System.Windows.Forms.RadioButton();
            this.chb_FT4232H_PortD_RI = new System.Windows.Forms.CheckBox();
            this.chb_FT4232H_PortA_Slew = new System.Windows.Forms.CheckBox();
            this.chb_FT4232H_PortA_Schmitt = new System.Windows.Forms.CheckBox();
            this.cb_FT4232H_PortA_Drive = new System.Windows.Forms.ComboBox();
            this.chb_FT4232H_PortB_Slew = new System.Windows.Forms.CheckBox();
            this.chb_FT4232H_PortB_Schmitt = new System.Windows.Forms.CheckBox();
            this.cb_FT4232H_PortB_Drive = new System.Windows.Forms.ComboBox();
            this.chb_FT4232H_PortC_Slew = new System.Windows.Forms.CheckBox();
            this.chb_FT4232H_PortC_Schmitt = new System.Windows.Forms.CheckBox();
            this.cb_FT4232H_PortC_Drive = new System.Windows.Forms.ComboBox();
            this.chb_FT4232H_PortD_Slew = new System.Windows.Forms.CheckBox();
            this.chb_FT4232H_PortD_Schmitt = new System.Windows.Forms.CheckBox();
            this.cb_FT4232H_PortD_Drive = new System.Windows.Forms.ComboBox();
            this.toolStrip.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.pHost.SuspendLayout();
            this.pChipDetails.SuspendLayout();
            this.pDeviceOverview.SuspendLayout();
            this.pDeviceDescriptors.SuspendLayout();
            this.pConfigDescriptors.SuspendLayout();
            this.pUSBStringDescriptors.SuspendLayout();
            this.p245R.SuspendLayout();
            this.p2232D_Hardware_A.SuspendLayout();
            this.p2232D_Driver_A.SuspendLayout();
            this.p2232D_Hardware_B.SuspendLayout();
            this.p2232D_Driver_B.SuspendLayout();
            this.p2232H_Hardware_A.SuspendLayout();
            this.p2232H_Driver_A.SuspendLayout();
            this.p2232H_Hardware_B.SuspendLayout();
            this.p2232H_Driver_B.SuspendLayout();
            this.p2232H.SuspendLayout();
            this.p2232H_IO_AL.SuspendLayout();
            this.p2232H_IO_AH.SuspendLayout();
            this.p2232H_IO_BL.SuspendLayout();
            this.p2232H_IO_BH.SuspendLayout();
            this.p232H.SuspendLayout();
            this.p232H_Hardware_A.SuspendLayout();
            this.p232H_Driver_A.SuspendLayout();
            this.p232H_1248.SuspendLayout();
            this.p232H_IO_A.SuspendLayout();
            this.p232H_IO_C.SuspendLayout();
            this.p232H_IO_0_4.SuspendLayout();
            this.p232H_IO_5_9.SuspendLayout();
            this.p4232H_hardspec.SuspendLayout();
            this.p4232H_A.SuspendLayout();
            this.p4232H_B.SuspendLayout();
            this.p4232H_C.SuspendLayout();
            this.p4232H_D.SuspendLayout();
            this.p4232H_IO_A.SuspendLayout();
            this.p4232H_IO_B.SuspendLayout();
            this.p4232H_IO_C.SuspendLayout();
            this.p4232H_IO_D.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_FT2232H_TPRDRV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_FT4232H_TPRDRV)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbScan,
            this.tsbOpen,
            this.tsbSave,
            this.tsbProgram});
            this.toolStrip.Name = "toolStrip";
            // 
            // tsbScan
            // 
            this.tsbScan.Name = "tsbScan";
            this.tsbScan.Text = "Scan and Parse";
            this.tsbScan.Click += new System.EventHandler(this.tsbScan_Click);
            // 
            // tsbOpen
            // 
            this.tsbOpen.Name = "tsbOpen";
            this.tsbOpen.Text = "Open Template";
            this.tsbOpen.Click += new System.EventHandler(this.tsbOpen_Click);
            // 
            // tsbSave
            // 
            this.tsbSave.Name = "tsbSave";
            this.tsbSave.Text = "Save As Template";
            this.tsbSave.Click += new System.EventHandler(this.tsbSave_Click);
            // 
            // tsbProgram
            // 
            this.tsbProgram.Name = "tsbProgram";
            this.tsbProgram.Text = "Program";
            this.tsbProgram.Click += new System.EventHandler(this.tsbProgram_Click);
            // 
            // treeView
            // 
            this.treeView.Dock = System.Windows.Forms.DockStyle.Left;
            this.treeView.HideSelection = false;
            this.treeView.Name = "treeView";
            this.treeView.Width = 320;
            this.treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterSelect);
            // 
            // txtHelp
            // 
            this.txtHelp.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtHelp.Height = 90;
            this.txtHelp.Multiline = true;
            this.txtHelp.Name = "txtHelp";
            this.txtHelp.ReadOnly = true;
            // 
            // rtbOutput
            // 
            this.rtbOutput.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.rtbOutput.Height = 180;
            this.rtbOutput.Name = "rtbOutput";
            this.rtbOutput.ReadOnly = true;
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.progressBar});
            this.statusStrip.Name = "statusStrip";
            // 
            // progressBar
            // 
            this.progressBar.Name = "progressBar";
            // 
            // pHost
            // 
            this.pHost.Controls.Add(this.pChipDetails);
            this.pHost.Controls.Add(this.pDeviceOverview);
            this.pHost.Controls.Add(this.pDeviceDescriptors);
            this.pHost.Controls.Add(this.pConfigDescriptors);
            this.pHost.Controls.Add(this.pUSBStringDescriptors);
            this.pHost.Controls.Add(this.p245R);
            this.pHost.Controls.Add(this.p2232D_Hardware_A);
            this.pHost.Controls.Add(this.p2232D_Driver_A);
            this.pHost.Controls.Add(this.p2232D_Hardware_B);
            this.pHost.Controls.Add(this.p2232D_Driver_B);
            this.pHost.Controls.Add(this.p2232H_Hardware_A);
            this.pHost.Controls.Add(this.p2232H_Driver_A);
            this.pHost.Controls.Add(this.p2232H_Hardware_B);
            this.pHost.Controls.Add(this.p2232H_Driver_B);
            this.pHost.Controls.Add(this.p2232H);
            this.pHost.Controls.Add(this.p2232H_IO_AL);
            this.pHost.Controls.Add(this.p2232H_IO_AH);
            this.pHost.Controls.Add(this.p2232H_IO_BL);
            this.pHost.Controls.Add(this.p2232H_IO_BH);
            this.pHost.Controls.Add(this.p232H);
            this.pHost.Controls.Add(this.p232H_Hardware_A);
            this.pHost.Controls.Add(this.p232H_Driver_A);
            this.pHost.Controls.Add(this.p232H_1248);
            this.pHost.Controls.Add(this.p232H_IO_A);
            this.pHost.Controls.Add(this.p232H_IO_C);
            this.pHost.Controls.Add(this.p232H_IO_0_4);
            this.pHost.Controls.Add(this.p232H_IO_5_9);
            this.pHost.Controls.Add(this.p4232H_hardspec);
            this.pHost.Controls.Add(this.p4232H_A);
            this.pHost.Controls.Add(this.p4232H_B);
            this.pHost.Controls.Add(this.p4232H_C);
            this.pHost.Controls.Add(this.p4232H_D);
            this.pHost.Controls.Add(this.p4232H_IO_A);
            this.pHost.Controls.Add(this.p4232H_IO_B);
            this.pHost.Controls.Add(this.p4232H_IO_C);
            this.pHost.Controls.Add(this.p4232H_IO_D);
            this.pHost.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pHost.Name = "pHost";
            // 
            // pChipDetails
            // 
            this.pChipDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pChipDetails.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.pChipDetails.Name = "pChipDetails";
            this.pChipDetails.Visible = false;
            // 
            // pDeviceOverview
            // 
            this.pDeviceOverview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pDeviceOverview.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.pDeviceOverview.Name = "pDeviceOverview";
            this.pDeviceOverview.Visible = false;
            // 
            // pDeviceDescriptors
            // 
            this.pDeviceDescriptors.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pDeviceDescriptors.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.pDeviceDescriptors.Name = "pDeviceDescriptors";
            this.pDeviceDescriptors.Visible = false;
            // 
            // pConfigDescriptors
            // 
            this.pConfigDescriptors.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pConfigDescriptors.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.pConfigDescriptors.Name = "pConfigDescriptors";
            this.pConfigDescriptors.Visible = false;
            // 
            // pUSBStringDescriptors
            // 
            this.pUSBStringDescriptors.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pUSBStringDescriptors.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.pUSBStringDescriptors.Name = "pUSBStringDescriptors";
            this.pUSBStringDescriptors.Visible = false;
            // 
            // p245R
            // 
            this.p245R.Controls.Add(this.chb_FT245R_HighIO);
            this.p245R.Controls.Add(this.chb_FT245R_D2XX);
            this.p245R.Controls.Add(this.chb_FT245R_ExtOsc);
            this.p245R.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p245R.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.p245R.Name = "p245R";
            this.p245R.Visible = false;
            // 
            // p2232D_Hardware_A
            // 
            this.p2232D_Hardware_A.Controls.Add(this.rb_FT2232D_PortA_UART);
            this.p2232D_Hardware_A.Controls.Add(this.rb_FT2232D_PortA_FIFO245);
            this.p2232D_Hardware_A.Controls.Add(this.rb_FT2232D_PortA_FIFOCPU);
            this.p2232D_Hardware_A.Controls.Add(this.rb_FT2232D_PortA_OPTO);
            this.p2232D_Hardware_A.Controls.Add(this.chb_FT2232D_PortA_HighIO);
            this.p2232D_Hardware_A.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p2232D_Hardware_A.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.p2232D_Hardware_A.Name = "p2232D_Hardware_A";
            this.p2232D_Hardware_A.Visible = false;
            // 
            // p2232D_Driver_A
            // 
            this.p2232D_Driver_A.Controls.Add(this.rb_FT2232D_PortA_VCP);
            this.p2232D_Driver_A.Controls.Add(this.rb_FT2232D_PortA_D2XX);
            this.p2232D_Driver_A.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p2232D_Driver_A.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.p2232D_Driver_A.Name = "p2232D_Driver_A";
            this.p2232D_Driver_A.Visible = false;
            // 
            // p2232D_Hardware_B
            // 
            this.p2232D_Hardware_B.Controls.Add(this.rb_FT2232D_PortB_UART);
            this.p2232D_Hardware_B.Controls.Add(this.rb_FT2232D_PortB_FIFO245);
            this.p2232D_Hardware_B.Controls.Add(this.rb_FT2232D_PortB_FIFOCPU);
            this.p2232D_Hardware_B.Controls.Add(this.rb_FT2232D_PortB_OPTO);
            this.p2232D_Hardware_B.Controls.Add(this.chb_FT2232D_PortB_HighIO);
            this.p2232D_Hardware_B.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p2232D_Hardware_B.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.p2232D_Hardware_B.Name = "p2232D_Hardware_B";
            this.p2232D_Hardware_B.Visible = false;
            // 
            // p2232D_Driver_B
            // 
            this.p2232D_Driver_B.Controls.Add(this.rb_FT2232D_PortB_VCP);
            this.p2232D_Driver_B.Controls.Add(this.rb_FT2232D_PortB_D2XX);
            this.p2232D_Driver_B.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p2232D_Driver_B.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.p2232D_Driver_B.Name = "p2232D_Driver_B";
            this.p2232D_Driver_B.Visible = false;
            // 
            // p2232H_Hardware_A
            // 
            this.p2232H_Hardware_A.Controls.Add(this.rb_FT2232H_PortA_UART);
            this.p2232H_Hardware_A.Controls.Add(this.rb_FT2232H_PortA_FIFO245);
            this.p2232H_Hardware_A.Controls.Add(this.rb_FT2232H_PortA_FIFOCPU);
            this.p2232H_Hardware_A.Controls.Add(this.rb_FT2232H_PortA_OPTO);
            this.p2232H_Hardware_A.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p2232H_Hardware_A.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.p2232H_Hardware_A.Name = "p2232H_Hardware_A";
            this.p2232H_Hardware_A.Visible = false;
            // 
            // p2232H_Driver_A
            // 
            this.p2232H_Driver_A.Controls.Add(this.rb_FT2232H_PortA_VCP);
            this.p2232H_Driver_A.Controls.Add(this.rb_FT2232H_PortA_D2XX);
            this.p2232H_Driver_A.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p2232H_Driver_A.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.p2232H_Driver_A.Name = "p2232H_Driver_A";
            this.p2232H_Driver_A.Visible = false;
            // 
            // p2232H_Hardware_B
            // 
            this.p2232H_Hardware_B.Controls.Add(this.rb_FT2232H_PortB_UART);
            this.p2232H_Hardware_B.Controls.Add(this.rb_FT2232H_PortB_FIFO245);
            this.p2232H_Hardware_B.Controls.Add(this.rb_FT2232H_PortB_FIFOCPU);
            this.p2232H_Hardware_B.Controls.Add(this.rb_FT2232H_PortB_OPTO);
            this.p2232H_Hardware_B.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p2232H_Hardware_B.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.p2232H_Hardware_B.Name = "p2232H_Hardware_B";
            this.p2232H_Hardware_B.Visible = false;
            // 
            // p2232H_Driver_B
            // 
            this.p2232H_Driver_B.Controls.Add(this.rb_FT2232H_PortB_VCP);
            this.p2232H_Driver_B.Controls.Add(this.rb_FT2232H_PortB_D2XX);
            this.p2232H_Driver_B.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p2232H_Driver_B.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.p2232H_Driver_B.Name = "p2232H_Driver_B";
            this.p2232H_Driver_B.Visible = false;
            // 
            // p2232H
            // 
            this.p2232H.Controls.Add(this.chb_FT2232H_BusSuspend);
            this.p2232H.Controls.Add(this.nud_FT2232H_TPRDRV);
            this.p2232H.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p2232H.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.p2232H.Name = "p2232H";
            this.p2232H.Visible = false;
            // 
            // p2232H_IO_AL
            // 
            this.p2232H_IO_AL.Controls.Add(this.chb_FT2232H_PortA_Slew);
            this.p2232H_IO_AL.Controls.Add(this.chb_FT2232H_PortA_Schmitt);
            this.p2232H_IO_AL.Controls.Add(this.cb_FT2232H_PortA_Drive);
            this.p2232H_IO_AL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p2232H_IO_AL.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.p2232H_IO_AL.Name = "p2232H_IO_AL";
            this.p2232H_IO_AL.Visible = false;
            // 
            // p2232H_IO_AH
            // 
            this.p2232H_IO_AH.Controls.Add(this.chb_FT2232H_PortB_Slew);
            this.p2232H_IO_AH.Controls.Add(this.chb_FT2232H_PortB_Schmitt);
            this.p2232H_IO_AH.Controls.Add(this.cb_FT2232H_PortB_Drive);
            this.p2232H_IO_AH.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p2232H_IO_AH.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.p2232H_IO_AH.Name = "p2232H_IO_AH";
            this.p2232H_IO_AH.Visible = false;
            // 
            // p2232H_IO_BL
            // 
            this.p2232H_IO_BL.Controls.Add(this.chb_FT2232H_PortC_Slew);
            this.p2232H_IO_BL.Controls.Add(this.chb_FT2232H_PortC_Schmitt);
            this.p2232H_IO_BL.Controls.Add(this.cb_FT2232H_PortC_Drive);
            this.p2232H_IO_BL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p2232H_IO_BL.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.p2232H_IO_BL.Name = "p2232H_IO_BL";
            this.p2232H_IO_BL.Visible = false;
            // 
            // p2232H_IO_BH
            // 
            this.p2232H_IO_BH.Controls.Add(this.chb_FT2232H_PortD_Slew);
            this.p2232H_IO_BH.Controls.Add(this.chb_FT2232H_PortD_Schmitt);
            this.p2232H_IO_BH.Controls.Add(this.cb_FT2232H_PortD_Drive);
            this.p2232H_IO_BH.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p2232H_IO_BH.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.p2232H_IO_BH.Name = "p2232H_IO_BH";
            this.p2232H_IO_BH.Visible = false;
            // 
            // p232H
            // 
            this.p232H.Controls.Add(this.chb_FT232H_Suspend);
            this.p232H.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p232H.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.p232H.Name = "p232H";
            this.p232H.Visible = false;
            // 
            // p232H_Hardware_A
            // 
            this.p232H_Hardware_A.Controls.Add(this.rb_FT232H_1248);
            this.p232H_Hardware_A.Controls.Add(this.rb_FT232H_FIFO245);
            this.p232H_Hardware_A.Controls.Add(this.rb_FT232H_CPU);
            this.p232H_Hardware_A.Controls.Add(this.rb_FT232H_UART);
            this.p232H_Hardware_A.Controls.Add(this.rb_FT232H_OPTO);
            this.p232H_Hardware_A.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p232H_Hardware_A.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.p232H_Hardware_A.Name = "p232H_Hardware_A";
            this.p232H_Hardware_A.Visible = false;
            // 
            // p232H_Driver_A
            // 
            this.p232H_Driver_A.Controls.Add(this.rb_FT232H_D2XX);
            this.p232H_Driver_A.Controls.Add(this.rb_FT232H_VCP);
            this.p232H_Driver_A.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p232H_Driver_A.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.p232H_Driver_A.Name = "p232H_Driver_A";
            this.p232H_Driver_A.Visible = false;
            // 
            // p232H_1248
            // 
            this.p232H_1248.Controls.Add(this.chb_FT232H_CPol);
            this.p232H_1248.Controls.Add(this.chb_FT232H_BOrd);
            this.p232H_1248.Controls.Add(this.chb_FT232H_FCtrl);
            this.p232H_1248.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p232H_1248.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.p232H_1248.Name = "p232H_1248";
            this.p232H_1248.Visible = false;
            // 
            // p232H_IO_A
            // 
            this.p232H_IO_A.Controls.Add(this.chb_FT232H_Slew_A);
            this.p232H_IO_A.Controls.Add(this.chb_FT232H_Schmitt_A);
            this.p232H_IO_A.Controls.Add(this.cb_FT232H_Drive_A);
            this.p232H_IO_A.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p232H_IO_A.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.p232H_IO_A.Name = "p232H_IO_A";
            this.p232H_IO_A.Visible = false;
            // 
            // p232H_IO_C
            // 
            this.p232H_IO_C.Controls.Add(this.chb_FT232H_Slew_C);
            this.p232H_IO_C.Controls.Add(this.chb_FT232H_Schmitt_C);
            this.p232H_IO_C.Controls.Add(this.cb_FT232H_Drive_C);
            this.p232H_IO_C.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p232H_IO_C.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.p232H_IO_C.Name = "p232H_IO_C";
            this.p232H_IO_C.Visible = false;
            // 
            // p232H_IO_0_4
            // 
            this.p232H_IO_0_4.Controls.Add(this.cb_FT232H_C0);
            this.p232H_IO_0_4.Controls.Add(this.cb_FT232H_C1);
            this.p232H_IO_0_4.Controls.Add(this.cb_FT232H_C2);
            this.p232H_IO_0_4.Controls.Add(this.cb_FT232H_C3);
            this.p232H_IO_0_4.Controls.Add(this.cb_FT232H_C4);
            this.p232H_IO_0_4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p232H_IO_0_4.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.p232H_IO_0_4.Name = "p232H_IO_0_4";
            this.p232H_IO_0_4.Visible = false;
            // 
            // p232H_IO_5_9
            // 
            this.p232H_IO_5_9.Controls.Add(this.cb_FT232H_C5);
            this.p232H_IO_5_9.Controls.Add(this.cb_FT232H_C6);
            this.p232H_IO_5_9.Controls.Add(this.cb_FT232H_C7);
            this.p232H_IO_5_9.Controls.Add(this.cb_FT232H_C8);
            this.p232H_IO_5_9.Controls.Add(this.cb_FT232H_C9);
            this.p232H_IO_5_9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p232H_IO_5_9.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.p232H_IO_5_9.Name = "p232H_IO_5_9";
            this.p232H_IO_5_9.Visible = false;
            // 
            // p4232H_hardspec
            // 
            this.p4232H_hardspec.Controls.Add(this.nud_FT4232H_TPRDRV);
            this.p4232H_hardspec.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p4232H_hardspec.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.p4232H_hardspec.Name = "p4232H_hardspec";
            this.p4232H_hardspec.Visible = false;
            // 
            // p4232H_A
            // 
            this.p4232H_A.Controls.Add(this.rb_FT4232H_PortA_VCP);
            this.p4232H_A.Controls.Add(this.rb_FT4232H_PortA_D2XX);
            this.p4232H_A.Controls.Add(this.chb_FT4232H_PortA_RI);
            this.p4232H_A.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p4232H_A.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.p4232H_A.Name = "p4232H_A";
            this.p4232H_A.Visible = false;
            // 
            // p4232H_B
            // 
            this.p4232H_B.Controls.Add(this.rb_FT4232H_PortB_VCP);
            this.p4232H_B.Controls.Add(this.rb_FT4232H_PortB_D2XX);
            this.p4232H_B.Controls.Add(this.chb_FT4232H_PortB_RI);
            this.p4232H_B.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p4232H_B.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.p4232H_B.Name = "p4232H_B";
            this.p4232H_B.Visible = false;
            // 
            // p4232H_C
            // 
            this.p4232H_C.Controls.Add(this.rb_FT4232H_PortC_VCP);
            this.p4232H_C.Controls.Add(this.rb_FT4232H_PortC_D2XX);
            this.p4232H_C.Controls.Add(this.chb_FT4232H_PortC_RI);
            this.p4232H_C.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p4232H_C.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.p4232H_C.Name = "p4232H_C";
            this.p4232H_C.Visible = false;
            // 
            // p4232H_D
            // 
            this.p4232H_D.Controls.Add(this.rb_FT4232H_PortD_VCP);
            this.p4232H_D.Controls.Add(this.rb_FT4232H_PortD_D2XX);
            this.p4232H_D.Controls.Add(this.chb_FT4232H_PortD_RI);
            this.p4232H_D.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p4232H_D.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.p4232H_D.Name = "p4232H_D";
            this.p4232H_D.Visible = false;
            // 
            // p4232H_IO_A
            // 
            this.p4232H_IO_A.Controls.Add(this.chb_FT4232H_PortA_Slew);
            this.p4232H_IO_A.Controls.Add(this.chb_FT4232H_PortA_Schmitt);
            this.p4232H_IO_A.Controls.Add(this.cb_FT4232H_PortA_Drive);
            this.p4232H_IO_A.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p4232H_IO_A.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.p4232H_IO_A.Name = "p4232H_IO_A";
            this.p4232H_IO_A.Visible = false;
            // 
            // p4232H_IO_B
            // 
            this.p4232H_IO_B.Controls.Add(this.chb_FT4232H_PortB_Slew);
            this.p4232H_IO_B.Controls.Add(this.chb_FT4232H_PortB_Schmitt);
            this.p4232H_IO_B.Controls.Add(this.cb_FT4232H_PortB_Drive);
            this.p4232H_IO_B.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p4232H_IO_B.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.p4232H_IO_B.Name = "p4232H_IO_B";
            this.p4232H_IO_B.Visible = false;
            // 
            // p4232H_IO_C
            // 
            this.p4232H_IO_C.Controls.Add(this.chb_FT4232H_PortC_Slew);
            this.p4232H_IO_C.Controls.Add(this.chb_FT4232H_PortC_Schmitt);
            this.p4232H_IO_C.Controls.Add(this.cb_FT4232H_PortC_Drive);
            this.p4232H_IO_C.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p4232H_IO_C.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.p4232H_IO_C.Name = "p4232H_IO_C";
            this.p4232H_IO_C.Visible = false;
            // 
            // p4232H_IO_D
            // 
            this.p4232H_IO_D.Controls.Add(this.chb_FT4232H_PortD_Slew);
            this.p4232H_IO_D.Controls.Add(this.chb_FT4232H_PortD_Schmitt);
            this.p4232H_IO_D.Controls.Add(this.cb_FT4232H_PortD_Drive);
            this.p4232H_IO_D.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p4232H_IO_D.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.p4232H_IO_D.Name = "p4232H_IO_D";
            this.p4232H_IO_D.Visible = false;
            // 
            // chb_FT245R_HighIO
            // 
            this.chb_FT245R_HighIO.AutoSize = true;
            this.chb_FT245R_HighIO.Name = "chb_FT245R_HighIO";
            this.chb_FT245R_HighIO.Text = "High Current I/Os";
            // 
            // chb_FT245R_D2XX
            // 
            this.chb_FT245R_D2XX.AutoSize = true;
            this.chb_FT245R_D2XX.Name = "chb_FT245R_D2XX";
            this.chb_FT245R_D2XX.Text = "Load D2XX Driver";
            // 
            // chb_FT245R_ExtOsc
            // 
            this.chb_FT245R_ExtOsc.AutoSize = true;
            this.chb_FT245R_ExtOsc.Name = "chb_FT245R_ExtOsc";
            this.chb_FT245R_ExtOsc.Text = "External Oscillator";
            // 
            // rb_FT2232D_PortA_UART
            // 
            this.rb_FT2232D_PortA_UART.AutoSize = true;
            this.rb_FT2232D_PortA_UART.Name = "rb_FT2232D_PortA_UART";
            this.rb_FT2232D_PortA_UART.Text = "RS232 UART";
            // 
            // rb_FT2232D_PortA_FIFO245
            // 
            this.rb_FT2232D_PortA_FIFO245.AutoSize = true;
            this.rb_FT2232D_PortA_FIFO245.Name = "rb_FT2232D_PortA_FIFO245";
            this.rb_FT2232D_PortA_FIFO245.Text = "245 FIFO";
            // 
            // rb_FT2232D_PortA_FIFOCPU
            // 
            this.rb_FT2232D_PortA_FIFOCPU.AutoSize = true;
            this.rb_FT2232D_PortA_FIFOCPU.Name = "rb_FT2232D_PortA_FIFOCPU";
            this.rb_FT2232D_PortA_FIFOCPU.Text = "CPU FIFO";
            // 
            // rb_FT2232D_PortA_OPTO
            // 
            this.rb_FT2232D_PortA_OPTO.AutoSize = true;
            this.rb_FT2232D_PortA_OPTO.Name = "rb_FT2232D_PortA_OPTO";
            this.rb_FT2232D_PortA_OPTO.Text = "OPTO Isolate";
            // 
            // chb_FT2232D_PortA_HighIO
            // 
            this.chb_FT2232D_PortA_HighIO.AutoSize = true;
            this.chb_FT2232D_PortA_HighIO.Name = "chb_FT2232D_PortA_HighIO";
            this.chb_FT2232D_PortA_HighIO.Text = "High Current I/Os";
            // 
            // rb_FT2232D_PortA_VCP
            // 
            this.rb_FT2232D_PortA_VCP.AutoSize = true;
            this.rb_FT2232D_PortA_VCP.Name = "rb_FT2232D_PortA_VCP";
            this.rb_FT2232D_PortA_VCP.Text = "Virtual COM Port";
            // 
            // rb_FT2232D_PortA_D2XX
            // 
            this.rb_FT2232D_PortA_D2XX.AutoSize = true;
            this.rb_FT2232D_PortA_D2XX.Name = "rb_FT2232D_PortA_D2XX";
            this.rb_FT2232D_PortA_D2XX.Text = "D2XX Direct";
            // 
            // rb_FT2232D_PortB_UART
            // 
            this.rb_FT2232D_PortB_UART.AutoSize = true;
            this.rb_FT2232D_PortB_UART.Name = "rb_FT2232D_PortB_UART";
            this.rb_FT2232D_PortB_UART.Text = "RS232 UART";
            // 
            // rb_FT2232D_PortB_FIFO245
            // 
            this.rb_FT2232D_PortB_FIFO245.AutoSize = true;
            this.rb_FT2232D_PortB_FIFO245.Name = "rb_FT2232D_PortB_FIFO245";
            this.rb_FT2232D_PortB_FIFO245.Text = "245 FIFO";
            // 
            // rb_FT2232D_PortB_FIFOCPU
            // 
            this.rb_FT2232D_PortB_FIFOCPU.AutoSize = true;
            this.rb_FT2232D_PortB_FIFOCPU.Name = "rb_FT2232D_PortB_FIFOCPU";
            this.rb_FT2232D_PortB_FIFOCPU.Text = "CPU FIFO";
            // 
            // rb_FT2232D_PortB_OPTO
            // 
            this.rb_FT2232D_PortB_OPTO.AutoSize = true;
            this.rb_FT2232D_PortB_OPTO.Name = "rb_FT2232D_PortB_OPTO";
            this.rb_FT2232D_PortB_OPTO.Text = "OPTO Isolate";
            // 
            // chb_FT2232D_PortB_HighIO
            // 
            this.chb_FT2232D_PortB_HighIO.AutoSize = true;
            this.chb_FT2232D_PortB_HighIO.Name = "chb_FT2232D_PortB_HighIO";
            this.chb_FT2232D_PortB_HighIO.Text = "High Current I/Os";
            // 
            // rb_FT2232D_PortB_VCP
            // 
            this.rb_FT2232D_PortB_VCP.AutoSize = true;
            this.rb_FT2232D_PortB_VCP.Name = "rb_FT2232D_PortB_VCP";
            this.rb_FT2232D_PortB_VCP.Text = "Virtual COM Port";
            // 
            // rb_FT2232D_PortB_D2XX
            // 
            this.rb_FT2232D_PortB_D2XX.AutoSize = true;
            this.rb_FT2232D_PortB_D2XX.Name = "rb_FT2232D_PortB_D2XX";
            this.rb_FT2232D_PortB_D2XX.Text = "D2XX Direct";
            // 
            // rb_FT2232H_PortA_UART
            // 
            this.rb_FT2232H_PortA_UART.AutoSize = true;
            this.rb_FT2232H_PortA_UART.Name = "rb_FT2232H_PortA_UART";
            this.rb_FT2232H_PortA_UART.Text = "RS232 UART";
            // 
            // rb_FT2232H_PortA_FIFO245
            // 
            this.rb_FT2232H_PortA_FIFO245.AutoSize = true;
            this.rb_FT2232H_PortA_FIFO245.Name = "rb_FT2232H_PortA_FIFO245";
            this.rb_FT2232H_PortA_FIFO245.Text = "245 FIFO";
            // 
            // rb_FT2232H_PortA_FIFOCPU
            // 
            this.rb_FT2232H_PortA_FIFOCPU.AutoSize = true;
            this.rb_FT2232H_PortA_FIFOCPU.Name = "rb_FT2232H_PortA_FIFOCPU";
            this.rb_FT2232H_PortA_FIFOCPU.Text = "CPU FIFO";
            // 
            // rb_FT2232H_PortA_OPTO
            // 
            this.rb_FT2232H_PortA_OPTO.AutoSize = true;
            this.rb_FT2232H_PortA_OPTO.Name = "rb_FT2232H_PortA_OPTO";
            this.rb_FT2232H_PortA_OPTO.Text = "OPTO Isolate";
            // 
            // rb_FT2232H_PortA_VCP
            // 
            this.rb_FT2232H_PortA_VCP.AutoSize = true;
            this.rb_FT2232H_PortA_VCP.Name = "rb_FT2232H_PortA_VCP";
            this.rb_FT2232H_PortA_VCP.Text = "Virtual COM Port";
            // 
            // rb_FT2232H_PortA_D2XX
            // 
            this.rb_FT2232H_PortA_D2XX.AutoSize = true;
            this.rb_FT2232H_PortA_D2XX.Name = "rb_FT2232H_PortA_D2XX";
            this.rb_FT2232H_PortA_D2XX.Text = "D2XX Direct";
            // 
            // rb_FT2232H_PortB_UART
            // 
            this.rb_FT2232H_PortB_UART.AutoSize = true;
            this.rb_FT2232H_PortB_UART.Name = "rb_FT2232H_PortB_UART";
            this.rb_FT2232H_PortB_UART.Text = "RS232 UART";
            // 
            // rb_FT2232H_PortB_FIFO245
            // 
            this.rb_FT2232H_PortB_FIFO245.AutoSize = true;
            this.rb_FT2232H_PortB_FIFO245.Name = "rb_FT2232H_PortB_FIFO245";
            this.rb_FT2232H_PortB_FIFO245.Text = "245 FIFO";
            // 
            // rb_FT2232H_PortB_FIFOCPU
            // 
            this.rb_FT2232H_PortB_FIFOCPU.AutoSize = true;
            this.rb_FT2232H_PortB_FIFOCPU.Name = "rb_FT2232H_PortB_FIFOCPU";
            this.rb_FT2232H_PortB_FIFOCPU.Text = "CPU FIFO";
            // 
            // rb_FT2232H_PortB_OPTO
            // 
            this.rb_FT2232H_PortB_OPTO.AutoSize = true;
            this.rb_FT2232H_PortB_OPTO.Name = "rb_FT2232H_PortB_OPTO";
            this.rb_FT2232H_PortB_OPTO.Text = "OPTO Isolate";
            // 
            // rb_FT2232H_PortB_VCP
            // 
            this.rb_FT2232H_PortB_VCP.AutoSize = true;
            this.rb_FT2232H_PortB_VCP.Name = "rb_FT2232H_PortB_VCP";
            this.rb_FT2232H_PortB_VCP.Text = "Virtual COM Port";
            // 
            // rb_FT2232H_PortB_D2XX
            // 
            this.rb_FT2232H_PortB_D2XX.AutoSize = true;
            this.rb_FT2232H_PortB_D2XX.Name = "rb_FT2232H_PortB_D2XX";
            this.rb_FT2232H_PortB_D2XX.Text = "D2XX Direct";
            // 
            // chb_FT2232H_BusSuspend
            // 
            this.chb_FT2232H_BusSuspend.AutoSize = true;
            this.chb_FT2232H_BusSuspend.Name = "chb_FT2232H_BusSuspend";
            this.chb_FT2232H_BusSuspend.Text = "Suspend on DBUS7";
            // 
            // nud_FT2232H_TPRDRV
            // 
            this.nud_FT2232H_TPRDRV.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.nud_FT2232H_TPRDRV.Name = "nud_FT2232H_TPRDRV";
            // 
            // chb_FT2232H_PortA_Slew
            // 
            this.chb_FT2232H_PortA_Slew.AutoSize = true;
            this.chb_FT2232H_PortA_Slew.Name = "chb_FT2232H_PortA_Slew";
            this.chb_FT2232H_PortA_Slew.Text = "Slow Slew";
            // 
            // chb_FT2232H_PortA_Schmitt
            // 
            this.chb_FT2232H_PortA_Schmitt.AutoSize = true;
            this.chb_FT2232H_PortA_Schmitt.Name = "chb_FT2232H_PortA_Schmitt";
            this.chb_FT2232H_PortA_Schmitt.Text = "Schmitt Input";
            // 
            // cb_FT2232H_PortA_Drive
            // 
            this.cb_FT2232H_PortA_Drive.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_FT2232H_PortA_Drive.Items.AddRange(new object[] {
            "4mA",
            "8mA",
            "12mA",
            "16mA"});
            this.cb_FT2232H_PortA_Drive.Name = "cb_FT2232H_PortA_Drive";
            // 
            // chb_FT2232H_PortB_Slew
            // 
            this.chb_FT2232H_PortB_Slew.AutoSize = true;
            this.chb_FT2232H_PortB_Slew.Name = "chb_FT2232H_PortB_Slew";
            this.chb_FT2232H_PortB_Slew.Text = "Slow Slew";
            // 
            // chb_FT2232H_PortB_Schmitt
            // 
            this.chb_FT2232H_PortB_Schmitt.AutoSize = true;
            this.chb_FT2232H_PortB_Schmitt.Name = "chb_FT2232H_PortB_Schmitt";
            this.chb_FT2232H_PortB_Schmitt.Text = "Schmitt Input";
            // 
            // cb_FT2232H_PortB_Drive
            // 
            this.cb_FT2232H_PortB_Drive.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_FT2232H_PortB_Drive.Items.AddRange(new object[] {
            "4mA",
            "8mA",
            "12mA",
            "16mA"});
            this.cb_FT2232H_PortB_Drive.Name = "cb_FT2232H_PortB_Drive";
            // 
            // chb_FT2232H_PortC_Slew
            // 
            this.chb_FT2232H_PortC_Slew.AutoSize = true;
            this.chb_FT2232H_PortC_Slew.Name = "chb_FT2232H_PortC_Slew";
            this.chb_FT2232H_PortC_Slew.Text = "Slow Slew";
            // 
            // chb_FT2232H_PortC_Schmitt
            // 
            this.chb_FT2232H_PortC_Schmitt.AutoSize = true;
            this.chb_FT2232H_PortC_Schmitt.Name = "chb_FT2232H_PortC_Schmitt";
            this.chb_FT2232H_PortC_Schmitt.Text = "Schmitt Input";
            // 
            // cb_FT2232H_PortC_Drive
            // 
            this.cb_FT2232H_PortC_Drive.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_FT2232H_PortC_Drive.Items.AddRange(new object[] {
            "4mA",
            "8mA",
            "12mA",
            "16mA"});
            this.cb_FT2232H_PortC_Drive.Name = "cb_FT2232H_PortC_Drive";
            // 
            // chb_FT2232H_PortD_Slew
            // 
            this.chb_FT2232H_PortD_Slew.AutoSize = true;
            this.chb_FT2232H_PortD_Slew.Name = "chb_FT2232H_PortD_Slew";
            this.chb_FT2232H_PortD_Slew.Text = "Slow Slew";
            // 
            // chb_FT2232H_PortD_Schmitt
            // 
            this.chb_FT2232H_PortD_Schmitt.AutoSize = true;
            this.chb_FT2232H_PortD_Schmitt.Name = "chb_FT2232H_PortD_Schmitt";
            this.chb_FT2232H_PortD_Schmitt.Text = "Schmitt Input";
            // 
            // cb_FT2232H_PortD_Drive
            // 
            this.cb_FT2232H_PortD_Drive.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_FT2232H_PortD_Drive.Items.AddRange(new object[] {
            "4mA",
            "8mA",
            "12mA",
            "16mA"});
            this.cb_FT2232H_PortD_Drive.Name = "cb_FT2232H_PortD_Drive";
            // 
            // chb_FT232H_Suspend
            // 
            this.chb_FT232H_Suspend.AutoSize = true;
            this.chb_FT232H_Suspend.Name = "chb_FT232H_Suspend";
            this.chb_FT232H_Suspend.Text = "Suspend on ACBus7";
            // 
            // rb_FT232H_1248
            // 
            this.rb_FT232H_1248.AutoSize = true;
            this.rb_FT232H_1248.Name = "rb_FT232H_1248";
            this.rb_FT232H_1248.Text = "FT1248";
            // 
            // rb_FT232H_FIFO245
            // 
            this.rb_FT232H_FIFO245.AutoSize = true;
            this.rb_FT232H_FIFO245.Name = "rb_FT232H_FIFO245";
            this.rb_FT232H_FIFO245.Text = "245 FIFO";
            // 
            // rb_FT232H_CPU
            // 
            this.rb_FT232H_CPU.AutoSize = true;
            this.rb_FT232H_CPU.Name = "rb_FT232H_CPU";
            this.rb_FT232H_CPU.Text = "CPU FIFO";
            // 
            // rb_FT232H_UART
            // 
            this.rb_FT232H_UART.AutoSize = true;
            this.rb_FT232H_UART.Name = "rb_FT232H_UART";
            this.rb_FT232H_UART.Text = "RS232 UART";
            // 
            // rb_FT232H_OPTO
            // 
            this.rb_FT232H_OPTO.AutoSize = true;
            this.rb_FT232H_OPTO.Name = "rb_FT232H_OPTO";
            this.rb_FT232H_OPTO.Text = "OPTO Isolate";
            // 
            // rb_FT232H_D2XX
            // 
            this.rb_FT232H_D2XX.AutoSize = true;
            this.rb_FT232H_D2XX.Name = "rb_FT232H_D2XX";
            this.rb_FT232H_D2XX.Text = "D2XX Direct";
            // 
            // rb_FT232H_VCP
            // 
            this.rb_FT232H_VCP.AutoSize = true;
            this.rb_FT232H_VCP.Name = "rb_FT232H_VCP";
            this.rb_FT232H_VCP.Text = "Virtual COM Port";
            // 
            // chb_FT232H_CPol
            // 
            this.chb_FT232H_CPol.AutoSize = true;
            this.chb_FT232H_CPol.Name = "chb_FT232H_CPol";
            this.chb_FT232H_CPol.Text = "Clock Polarity High";
            // 
            // chb_FT232H_BOrd
            // 
            this.chb_FT232H_BOrd.AutoSize = true;
            this.chb_FT232H_BOrd.Name = "chb_FT232H_BOrd";
            this.chb_FT232H_BOrd.Text = "Bit Order LSB";
            // 
            // chb_FT232H_FCtrl
            // 
            this.chb_FT232H_FCtrl.AutoSize = true;
            this.chb_FT232H_FCtrl.Name = "chb_FT232H_FCtrl";
            this.chb_FT232H_FCtrl.Text = "Flow Control";
            // 
            // chb_FT232H_Slew_A
            // 
            this.chb_FT232H_Slew_A.AutoSize = true;
            this.chb_FT232H_Slew_A.Name = "chb_FT232H_Slew_A";
            this.chb_FT232H_Slew_A.Text = "Slow Slew";
            // 
            // chb_FT232H_Schmitt_A
            // 
            this.chb_FT232H_Schmitt_A.AutoSize = true;
            this.chb_FT232H_Schmitt_A.Name = "chb_FT232H_Schmitt_A";
            this.chb_FT232H_Schmitt_A.Text = "Schmitt Input";
            // 
            // cb_FT232H_Drive_A
            // 
            this.cb_FT232H_Drive_A.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cb_FT232H_Drive_A.Items.AddRange(new object[] {
            "4mA",
            "8mA",
            "12mA",
            "16mA"});
            this.cb_FT232H_Drive_A.Name = "cb_FT232H_Drive_A";
            // 
            // chb_FT232H_Slew_C
            // 
            this.chb_FT232H_Slew_C.AutoSize = true;
            this.chb_FT232H_Slew_C.Name = "chb_FT232H_Slew_C";
            this.chb_FT232H_Slew_C.Text = "Slow Slew";
            // 
            // chb_FT232H_Schmitt_C
            // 
            this.chb_FT232H_Schmitt_C.AutoSize = true;
            this.chb_FT232H_Schmitt_C.Name = "chb_FT232H_Schmitt_C";
            this.chb_FT232H_Schmitt_C.Text = "Schmitt Input";
            // 
            // cb_FT232H_Drive_C
            // 
            this.cb_FT232H_Drive_C.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cb_FT232H_Drive_C.Items.AddRange(new object[] {
            "4mA",
            "8mA",
            "12mA",
            "16mA"});
            this.cb_FT232H_Drive_C.Name = "cb_FT232H_Drive_C";
            // 
            // cb_FT232H_C0
            // 
            this.cb_FT232H_C0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_FT232H_C0.Items.AddRange(new object[] {
            "Tristate",
            "RXLED",
            "TXLED",
            "TX&RXLED",
            "PWRENn",
            "SLEEP",
            "Drive 0",
            "Drive 1",
            "I/O Mode",
            "TXDEN",
            "CLK30MHz",
            "CLK15MHz",
            "CLK7.5MHz"});
            this.cb_FT232H_C0.Name = "cb_FT232H_C0";
            // 
            // cb_FT232H_C1
            // 
            this.cb_FT232H_C1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_FT232H_C1.Items.AddRange(new object[] {
            "Tristate",
            "RXLED",
            "TXLED",
            "TX&RXLED",
            "PWRENn",
            "SLEEP",
            "Drive 0",
            "Drive 1",
            "I/O Mode",
            "TXDEN",
            "CLK30MHz",
            "CLK15MHz",
            "CLK7.5MHz"});
            this.cb_FT232H_C1.Name = "cb_FT232H_C1";
            // 
            // cb_FT232H_C2
            // 
            this.cb_FT232H_C2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_FT232H_C2.Items.AddRange(new object[] {
            "Tristate",
            "RXLED",
            "TXLED",
            "TX&RXLED",
            "PWRENn",
            "SLEEP",
            "Drive 0",
            "Drive 1",
            "I/O Mode",
            "TXDEN",
            "CLK30MHz",
            "CLK15MHz",
            "CLK7.5MHz"});
            this.cb_FT232H_C2.Name = "cb_FT232H_C2";
            // 
            // cb_FT232H_C3
            // 
            this.cb_FT232H_C3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_FT232H_C3.Items.AddRange(new object[] {
            "Tristate",
            "RXLED",
            "TXLED",
            "TX&RXLED",
            "PWRENn",
            "SLEEP",
            "Drive 0",
            "Drive 1",
            "I/O Mode",
            "TXDEN",
            "CLK30MHz",
            "CLK15MHz",
            "CLK7.5MHz"});
            this.cb_FT232H_C3.Name = "cb_FT232H_C3";
            // 
            // cb_FT232H_C4
            // 
            this.cb_FT232H_C4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_FT232H_C4.Items.AddRange(new object[] {
            "Tristate",
            "RXLED",
            "TXLED",
            "TX&RXLED",
            "PWRENn",
            "SLEEP",
            "Drive 0",
            "Drive 1",
            "I/O Mode",
            "TXDEN",
            "CLK30MHz",
            "CLK15MHz",
            "CLK7.5MHz"});
            this.cb_FT232H_C4.Name = "cb_FT232H_C4";
            // 
            // cb_FT232H_C5
            // 
            this.cb_FT232H_C5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_FT232H_C5.Items.AddRange(new object[] {
            "Tristate",
            "RXLED",
            "TXLED",
            "TX&RXLED",
            "PWRENn",
            "SLEEP",
            "Drive 0",
            "Drive 1",
            "I/O Mode",
            "TXDEN",
            "CLK30MHz",
            "CLK15MHz",
            "CLK7.5MHz"});
            this.cb_FT232H_C5.Name = "cb_FT232H_C5";
            // 
            // cb_FT232H_C6
            // 
            this.cb_FT232H_C6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_FT232H_C6.Items.AddRange(new object[] {
            "Tristate",
            "RXLED",
            "TXLED",
            "TX&RXLED",
            "PWRENn",
            "SLEEP",
            "Drive 0",
            "Drive 1",
            "I/O Mode",
            "TXDEN",
            "CLK30MHz",
            "CLK15MHz",
            "CLK7.5MHz"});
            this.cb_FT232H_C6.Name = "cb_FT232H_C6";
            // 
            // cb_FT232H_C7
            // 
            this.cb_FT232H_C7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_FT232H_C7.Items.AddRange(new object[] {
            "Tristate",
            "RXLED",
            "TXLED",
            "TX&RXLED",
            "PWRENn",
            "SLEEP",
            "Drive 0",
            "Drive 1",
            "I/O Mode",
            "TXDEN",
            "CLK30MHz",
            "CLK15MHz",
            "CLK7.5MHz"});
            this.cb_FT232H_C7.Name = "cb_FT232H_C7";
            // 
            // cb_FT232H_C8
            // 
            this.cb_FT232H_C8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_FT232H_C8.Items.AddRange(new object[] {
            "Tristate",
            "RXLED",
            "TXLED",
            "TX&RXLED",
            "PWRENn",
            "SLEEP",
            "Drive 0",
            "Drive 1",
            "I/O Mode",
            "TXDEN",
            "CLK30MHz",
            "CLK15MHz",
            "CLK7.5MHz"});
            this.cb_FT232H_C8.Name = "cb_FT232H_C8";
            // 
            // cb_FT232H_C9
            // 
            this.cb_FT232H_C9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_FT232H_C9.Items.AddRange(new object[] {
            "Tristate",
            "RXLED",
            "TXLED",
            "TX&RXLED",
            "PWRENn",
            "SLEEP",
            "Drive 0",
            "Drive 1",
            "I/O Mode",
            "TXDEN",
            "CLK30MHz",
            "CLK15MHz",
            "CLK7.5MHz"});
            this.cb_FT232H_C9.Name = "cb_FT232H_C9";
            // 
            // nud_FT4232H_TPRDRV
            // 
            this.nud_FT4232H_TPRDRV.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.nud_FT4232H_TPRDRV.Name = "nud_FT4232H_TPRDRV";
            // 
            // rb_FT4232H_PortA_VCP
            // 
            this.rb_FT4232H_PortA_VCP.AutoSize = true;
            this.rb_FT4232H_PortA_VCP.Name = "rb_FT4232H_PortA_VCP";
            this.rb_FT4232H_PortA_VCP.Text = "Virtual COM Port";
            // 
            // rb_FT4232H_PortA_D2XX
            // 
            this.rb_FT4232H_PortA_D2XX.AutoSize = true;
            this.rb_FT4232H_PortA_D2XX.Name = "rb_FT4232H_PortA_D2XX";
            this.rb_FT4232H_PortA_D2XX.Text = "D2XX Direct";
            // 
            // chb_FT4232H_PortA_RI
            // 
            this.chb_FT4232H_PortA_RI.AutoSize = true;
            this.chb_FT4232H_PortA_RI.Name = "chb_FT4232H_PortA_RI";
            this.chb_FT4232H_PortA_RI.Text = "RI as RS485 Enable";
            // 
            // rb_FT4232H_PortB_VCP
            // 
            this.rb_FT4232H_PortB_VCP.AutoSize = true;
            this.rb_FT4232H_PortB_VCP.Name = "rb_FT4232H_PortB_VCP";
            this.rb_FT4232H_PortB_VCP.Text = "Virtual COM Port";
            // 
            // rb_FT4232H_PortB_D2XX
            // 
            this.rb_FT4232H_PortB_D2XX.AutoSize = true;
            this.rb_FT4232H_PortB_D2XX.Name = "rb_FT4232H_PortB_D2XX";
            this.rb_FT4232H_PortB_D2XX.Text = "D2XX Direct";
            // 
            // chb_FT4232H_PortB_RI
            // 
            this.chb_FT4232H_PortB_RI.AutoSize = true;
            this.chb_FT4232H_PortB_RI.Name = "chb_FT4232H_PortB_RI";
            this.chb_FT4232H_PortB_RI.Text = "RI as RS485 Enable";
            // 
            // rb_FT4232H_PortC_VCP
            // 
            this.rb_FT4232H_PortC_VCP.AutoSize = true;
            this.rb_FT4232H_PortC_VCP.Name = "rb_FT4232H_PortC_VCP";
            this.rb_FT4232H_PortC_VCP.Text = "Virtual COM Port";
            // 
            // rb_FT4232H_PortC_D2XX
            // 
            this.rb_FT4232H_PortC_D2XX.AutoSize = true;
            this.rb_FT4232H_PortC_D2XX.Name = "rb_FT4232H_PortC_D2XX";
            this.rb_FT4232H_PortC_D2XX.Text = "D2XX Direct";
            // 
            // chb_FT4232H_PortC_RI
            // 
            this.chb_FT4232H_PortC_RI.AutoSize = true;
            this.chb_FT4232H_PortC_RI.Name = "chb_FT4232H_PortC_RI";
            this.chb_FT4232H_PortC_RI.Text = "RI as RS485 Enable";
            // 
            // rb_FT4232H_PortD_VCP
            // 
            this.rb_FT4232H_PortD_VCP.AutoSize = true;
            this.rb_FT4232H_PortD_VCP.Name = "rb_FT4232H_PortD_VCP";
            this.rb_FT4232H_PortD_VCP.Text = "Virtual COM Port";
            // 
            // rb_FT4232H_PortD_D2XX
            // 
            this.rb_FT4232H_PortD_D2XX.AutoSize = true;
            this.rb_FT4232H_PortD_D2XX.Name = "rb_FT4232H_PortD_D2XX";
            this.rb_FT4232H_PortD_D2XX.Text = "D2XX Direct";
            // 
            // chb_FT4232H_PortD_RI
            // 
            this.chb_FT4232H_PortD_RI.AutoSize = true;
            this.chb_FT4232H_PortD_RI.Name = "chb_FT4232H_PortD_RI";
            this.chb_FT4232H_PortD_RI.Text = "RI as RS485 Enable";
            // 
            // chb_FT4232H_PortA_Slew
            // 
            this.chb_FT4232H_PortA_Slew.AutoSize = true;
            this.chb_FT4232H_PortA_Slew.Name = "chb_FT4232H_PortA_Slew";
            this.chb_FT4232H_PortA_Slew.Text = "Slow Slew";
            // 
            // chb_FT4232H_PortA_Schmitt
            // 
            this.chb_FT4232H_PortA_Schmitt.AutoSize = true;
            this.chb_FT4232H_PortA_Schmitt.Name = "chb_FT4232H_PortA_Schmitt";
            this.chb_FT4232H_PortA_Schmitt.Text = "Schmitt Input";
            // 
            // cb_FT4232H_PortA_Drive
            // 
            this.cb_FT4232H_PortA_Drive.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cb_FT4232H_PortA_Drive.Items.AddRange(new object[] {
            "4mA",
            "8mA",
            "12mA",
            "16mA"});
            this.cb_FT4232H_PortA_Drive.Name = "cb_FT4232H_PortA_Drive";
            // 
            // chb_FT4232H_PortB_Slew
            // 
            this.chb_FT4232H_PortB_Slew.AutoSize = true;
            this.chb_FT4232H_PortB_Slew.Name = "chb_FT4232H_PortB_Slew";
            this.chb_FT4232H_PortB_Slew.Text = "Slow Slew";
            // 
            // chb_FT4232H_PortB_Schmitt
            // 
            this.chb_FT4232H_PortB_Schmitt.AutoSize = true;
            this.chb_FT4232H_PortB_Schmitt.Name = "chb_FT4232H_PortB_Schmitt";
            this.chb_FT4232H_PortB_Schmitt.Text = "Schmitt Input";
            // 
            // cb_FT4232H_PortB_Drive
            // 
            this.cb_FT4232H_PortB_Drive.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cb_FT4232H_PortB_Drive.Items.AddRange(new object[] {
            "4mA",
            "8mA",
            "12mA",
            "16mA"});
            this.cb_FT4232H_PortB_Drive.Name = "cb_FT4232H_PortB_Drive";
            // 
            // chb_FT4232H_PortC_Slew
            // 
            this.chb_FT4232H_PortC_Slew.AutoSize = true;
            this.chb_FT4232H_PortC_Slew.Name = "chb_FT4232H_PortC_Slew";
            this.chb_FT4232H_PortC_Slew.Text = "Slow Slew";
            // 
            // chb_FT4232H_PortC_Schmitt
            // 
            this.chb_FT4232H_PortC_Schmitt.AutoSize = true;
            this.chb_FT4232H_PortC_Schmitt.Name = "chb_FT4232H_PortC_Schmitt";
            this.chb_FT4232H_PortC_Schmitt.Text = "Schmitt Input";
            // 
            // cb_FT4232H_PortC_Drive
            // 
            this.cb_FT4232H_PortC_Drive.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cb_FT4232H_PortC_Drive.Items.AddRange(new object[] {
            "4mA",
            "8mA",
            "12mA",
            "16mA"});
            this.cb_FT4232H_PortC_Drive.Name = "cb_FT4232H_PortC_Drive";
            // 
            // chb_FT4232H_PortD_Slew
            // 
            this.chb_FT4232H_PortD_Slew.AutoSize = true;
            this.chb_FT4232H_PortD_Slew.Name = "chb_FT4232H_PortD_Slew";
            this.chb_FT4232H_PortD_Slew.Text = "Slow Slew";
            // 
            // chb_FT4232H_PortD_Schmitt
            // 
            this.chb_FT4232H_PortD_Schmitt.AutoSize = true;
            this.chb_FT4232H_PortD_Schmitt.Name = "chb_FT4232H_PortD_Schmitt";
            this.chb_FT4232H_PortD_Schmitt.Text = "Schmitt Input";
            // 
            // cb_FT4232H_PortD_Drive
            // 
            this.cb_FT4232H_PortD_Drive.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cb_FT4232H_PortD_Drive.Items.AddRange(new object[] {
            "4mA",
            "8mA",
            "12mA",
            "16mA"});
            this.cb_FT4232H_PortD_Drive.Name = "cb_FT4232H_PortD_Drive";
            // 
            // FTDIreprogrammer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.pHost);
            this.Controls.Add(this.txtHelp);
            this.Controls.Add(this.rtbOutput);
            this.Controls.Add(this.treeView);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.statusStrip);
            this.Name = "FTDIreprogrammer";
            this.Text = "FT Prog";
            ((System.ComponentModel.ISupportInitialize)(this.nud_FT2232H_TPRDRV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_FT4232H_TPRDRV)).EndInit();
            this.pChipDetails.ResumeLayout(false);
            this.pChipDetails.PerformLayout();
            this.pDeviceOverview.ResumeLayout(false);
            this.pDeviceOverview.PerformLayout();
            this.pDeviceDescriptors.ResumeLayout(false);
            this.pDeviceDescriptors.PerformLayout();
            this.pConfigDescriptors.ResumeLayout(false);
            this.pConfigDescriptors.PerformLayout();
            this.pUSBStringDescriptors.ResumeLayout(false);
            this.pUSBStringDescriptors.PerformLayout();
            this.p245R.ResumeLayout(false);
            this.p245R.PerformLayout();
            this.p2232D_Hardware_A.ResumeLayout(false);
            this.p2232D_Hardware_A.PerformLayout();
            this.p2232D_Driver_A.ResumeLayout(false);
            this.p2232D_Driver_A.PerformLayout();
            this.p2232D_Hardware_B.ResumeLayout(false);
            this.p2232D_Hardware_B.PerformLayout();
            this.p2232D_Driver_B.ResumeLayout(false);
            this.p2232D_Driver_B.PerformLayout();
            this.p2232H_Hardware_A.ResumeLayout(false);
            this.p2232H_Hardware_A.PerformLayout();
            this.p2232H_Driver_A.ResumeLayout(false);
            this.p2232H_Driver_A.PerformLayout();
            this.p2232H_Hardware_B.ResumeLayout(false);
            this.p2232H_Hardware_B.PerformLayout();
            this.p2232H_Driver_B.ResumeLayout(false);
            this.p2232H_Driver_B.PerformLayout();
            this.p2232H.ResumeLayout(false);
            this.p2232H.PerformLayout();
            this.p2232H_IO_AL.ResumeLayout(false);
            this.p2232H_IO_AL.PerformLayout();
            this.p2232H_IO_AH.ResumeLayout(false);
            this.p2232H_IO_AH.PerformLayout();
            this.p2232H_IO_BL.ResumeLayout(false);
            this.p2232H_IO_BL.PerformLayout();
            this.p2232H_IO_BH.ResumeLayout(false);
            this.p2232H_IO_BH.PerformLayout();
            this.p232H.ResumeLayout(false);
            this.p232H.PerformLayout();
            this.p232H_Hardware_A.ResumeLayout(false);
            this.p232H_Hardware_A.PerformLayout();
            this.p232H_Driver_A.ResumeLayout(false);
            this.p232H_Driver_A.PerformLayout();
            this.p232H_1248.ResumeLayout(false);
            this.p232H_1248.PerformLayout();
            this.p232H_IO_A.ResumeLayout(false);
            this.p232H_IO_A.PerformLayout();
            this.p232H_IO_C.ResumeLayout(false);
            this.p232H_IO_C.PerformLayout();
            this.p232H_IO_0_4.ResumeLayout(false);
            this.p232H_IO_0_4.PerformLayout();
            this.p232H_IO_5_9.ResumeLayout(false);
            this.p232H_IO_5_9.PerformLayout();
            this.p4232H_hardspec.ResumeLayout(false);
            this.p4232H_hardspec.PerformLayout();
            this.p4232H_A.ResumeLayout(false);
            this.p4232H_A.PerformLayout();
            this.p4232H_B.ResumeLayout(false);
            this.p4232H_B.PerformLayout();
            this.p4232H_C.ResumeLayout(false);
            this.p4232H_C.PerformLayout();
            this.p4232H_D.ResumeLayout(false);
            this.p4232H_D.PerformLayout();
            this.p4232H_IO_A.ResumeLayout(false);
            this.p4232H_IO_A.PerformLayout();
            this.p4232H_IO_B.ResumeLayout(false);
            this.p4232H_IO_B.PerformLayout();
            this.p4232H_IO_C.ResumeLayout(false);
            this.p4232H_IO_C.PerformLayout();
            this.p4232H_IO_D.ResumeLayout(false);
            this.p4232H_IO_D.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.pHost.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton tsbScan;
        private System.Windows.Forms.ToolStripButton tsbOpen;
        private System.Windows.Forms.ToolStripButton tsbSave;
        private System.Windows.Forms.ToolStripButton tsbProgram;
        internal System.Windows.Forms.TreeView treeView;
        internal System.Windows.Forms.TextBox txtHelp;
        internal System.Windows.Forms.RichTextBox rtbOutput;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripProgressBar progressBar;
        private System.Windows.Forms.Panel pHost;
        public System.Windows.Forms.FlowLayoutPanel pChipDetails;
        public System.Windows.Forms.FlowLayoutPanel pDeviceOverview;
        public System.Windows.Forms.FlowLayoutPanel pDeviceDescriptors;
        public System.Windows.Forms.FlowLayoutPanel pConfigDescriptors;
        public System.Windows.Forms.FlowLayoutPanel pUSBStringDescriptors;
        public System.Windows.Forms.FlowLayoutPanel p245R;
        public System.Windows.Forms.FlowLayoutPanel p2232D_Hardware_A;
        public System.Windows.Forms.FlowLayoutPanel p2232D_Driver_A;
        public System.Windows.Forms.FlowLayoutPanel p2232D_Hardware_B;
        public System.Windows.Forms.FlowLayoutPanel p2232D_Driver_B;
        public System.Windows.Forms.FlowLayoutPanel p2232H_Hardware_A;
        public System.Windows.Forms.FlowLayoutPanel p2232H_Driver_A;
        public System.Windows.Forms.FlowLayoutPanel p2232H_Hardware_B;
        public System.Windows.Forms.FlowLayoutPanel p2232H_Driver_B;
        public System.Windows.Forms.FlowLayoutPanel p2232H;
        public System.Windows.Forms.FlowLayoutPanel p2232H_IO_AL;
        public System.Windows.Forms.FlowLayoutPanel p2232H_IO_AH;
        public System.Windows.Forms.FlowLayoutPanel p2232H_IO_BL;
        public System.Windows.Forms.FlowLayoutPanel p2232H_IO_BH;
        public System.Windows.Forms.FlowLayoutPanel p232H;
        public System.Windows.Forms.FlowLayoutPanel p232H_Hardware_A;
        public System.Windows.Forms.FlowLayoutPanel p232H_Driver_A;
        public System.Windows.Forms.FlowLayoutPanel p232H_1248;
        public System.Windows.Forms.FlowLayoutPanel p232H_IO_A;
        public System.Windows.Forms.FlowLayoutPanel p232H_IO_C;
        public System.Windows.Forms.FlowLayoutPanel p232H_IO_0_4;
        public System.Windows.Forms.FlowLayoutPanel p232H_IO_5_9;
        public System.Windows.Forms.FlowLayoutPanel p4232H_hardspec;
        public System.Windows.Forms.FlowLayoutPanel p4232H_A;
        public System.Windows.Forms.FlowLayoutPanel p4232H_B;
        public System.Windows.Forms.FlowLayoutPanel p4232H_C;
        public System.Windows.Forms.FlowLayoutPanel p4232H_D;
        public System.Windows.Forms.FlowLayoutPanel p4232H_IO_A;
        public System.Windows.Forms.FlowLayoutPanel p4232H_IO_B;
        public System.Windows.Forms.FlowLayoutPanel p4232H_IO_C;
        public System.Windows.Forms.FlowLayoutPanel p4232H_IO_D;
        public System.Windows.Forms.CheckBox chb_FT245R_HighIO;
        public System.Windows.Forms.CheckBox chb_FT245R_D2XX;
        public System.Windows.Forms.CheckBox chb_FT245R_ExtOsc;
        public System.Windows.Forms.RadioButton rb_FT2232D_PortA_UART;
        public System.Windows.Forms.RadioButton rb_FT2232D_PortA_FIFO245;
        public System.Windows.Forms.RadioButton rb_FT2232D_PortA_FIFOCPU;
        public System.Windows.Forms.RadioButton rb_FT2232D_PortA_OPTO;
        public System.Windows.Forms.CheckBox chb_FT2232D_PortA_HighIO;
        public System.Windows.Forms.RadioButton rb_FT2232D_PortA_VCP;
        public System.Windows.Forms.RadioButton rb_FT2232D_PortA_D2XX;
        public System.Windows.Forms.RadioButton rb_FT2232D_PortB_UART;
        public System.Windows.Forms.RadioButton rb_FT2232D_PortB_FIFO245;
        public System.Windows.Forms.RadioButton rb_FT2232D_PortB_FIFOCPU;
        public System.Windows.Forms.RadioButton rb_FT2232D_PortB_OPTO;
        public System.Windows.Forms.CheckBox chb_FT2232D_PortB_HighIO;
        public System.Windows.Forms.RadioButton rb_FT2232D_PortB_VCP;
        public System.Windows.Forms.RadioButton rb_FT2232D_PortB_D2XX;
        public System.Windows.Forms.RadioButton rb_FT2232H_PortA_UART;
        public System.Windows.Forms.RadioButton rb_FT2232H_PortA_FIFO245;
        public System.Windows.Forms.RadioButton rb_FT2232H_PortA_FIFOCPU;
        public System.Windows.Forms.RadioButton rb_FT2232H_PortA_OPTO;
        public System.Windows.Forms.RadioButton rb_FT2232H_PortA_VCP;
        public System.Windows.Forms.RadioButton rb_FT2232H_PortA_D2XX;
        public System.Windows.Forms.RadioButton rb_FT2232H_PortB_UART;
        public System.Windows.Forms.RadioButton rb_FT2232H_PortB_FIFO245;
        public System.Windows.Forms.RadioButton rb_FT2232H_PortB_FIFOCPU;
        public System.Windows.Forms.RadioButton rb_FT2232H_PortB_OPTO;
        public System.Windows.Forms.RadioButton rb_FT2232H_PortB_VCP;
        public System.Windows.Forms.RadioButton rb_FT2232H_PortB_D2XX;
        public System.Windows.Forms.CheckBox chb_FT2232H_BusSuspend;
        public System.Windows.Forms.NumericUpDown nud_FT2232H_TPRDRV;
        public System.Windows.Forms.CheckBox chb_FT2232H_PortA_Slew;
        public System.Windows.Forms.CheckBox chb_FT2232H_PortA_Schmitt;
        public System.Windows.Forms.ComboBox cb_FT2232H_PortA_Drive;
        public System.Windows.Forms.CheckBox chb_FT2232H_PortB_Slew;
        public System.Windows.Forms.CheckBox chb_FT2232H_PortB_Schmitt;
        public System.Windows.Forms.ComboBox cb_FT2232H_PortB_Drive;
        public System.Windows.Forms.CheckBox chb_FT2232H_PortC_Slew;
        public System.Windows.Forms.CheckBox chb_FT2232H_PortC_Schmitt;
        public System.Windows.Forms.ComboBox cb_FT2232H_PortC_Drive;
        public System.Windows.Forms.CheckBox chb_FT2232H_PortD_Slew;
        public System.Windows.Forms.CheckBox chb_FT2232H_PortD_Schmitt;
        public System.Windows.Forms.ComboBox cb_FT2232H_PortD_Drive;
        public System.Windows.Forms.CheckBox chb_FT232H_Suspend;
        public System.Windows.Forms.RadioButton rb_FT232H_1248;
        public System.Windows.Forms.RadioButton rb_FT232H_FIFO245;
        public System.Windows.Forms.RadioButton rb_FT232H_CPU;
        public System.Windows.Forms.RadioButton rb_FT232H_UART;
        public System.Windows.Forms.RadioButton rb_FT232H_OPTO;
        public System.Windows.Forms.RadioButton rb_FT232H_D2XX;
        public System.Windows.Forms.RadioButton rb_FT232H_VCP;
        public System.Windows.Forms.CheckBox chb_FT232H_CPol;
        public System.Windows.Forms.CheckBox chb_FT232H_BOrd;
        public System.Windows.Forms.CheckBox chb_FT232H_FCtrl;
        public System.Windows.Forms.CheckBox chb_FT232H_Slew_A;
        public System.Windows.Forms.CheckBox chb_FT232H_Schmitt_A;
        public System.Windows.Forms.ComboBox cb_FT232H_Drive_A;
        public System.Windows.Forms.CheckBox chb_FT232H_Slew_C;
        public System.Windows.Forms.CheckBox chb_FT232H_Schmitt_C;
        public System.Windows.Forms.ComboBox cb_FT232H_Drive_C;
        public System.Windows.Forms.ComboBox cb_FT232H_C0;
        public System.Windows.Forms.ComboBox cb_FT232H_C1;
        public System.Windows.Forms.ComboBox cb_FT232H_C2;
        public System.Windows.Forms.ComboBox cb_FT232H_C3;
        public System.Windows.Forms.ComboBox cb_FT232H_C4;
        public System.Windows.Forms.ComboBox cb_FT232H_C5;
        public System.Windows.Forms.ComboBox cb_FT232H_C6;
        public System.Windows.Forms.ComboBox cb_FT232H_C7;
        public System.Windows.Forms.ComboBox cb_FT232H_C8;
        public System.Windows.Forms.ComboBox cb_FT232H_C9;
        public System.Windows.Forms.NumericUpDown nud_FT4232H_TPRDRV;
        public System.Windows.Forms.RadioButton rb_FT4232H_PortA_VCP;
        public System.Windows.Forms.RadioButton rb_FT4232H_PortA_D2XX;
        public System.Windows.Forms.CheckBox chb_FT4232H_PortA_RI;
        public System.Windows.Forms.RadioButton rb_FT4232H_PortB_VCP;
        public System.Windows.Forms.RadioButton rb_FT4232H_PortB_D2XX;
        public System.Windows.Forms.CheckBox chb_FT4232H_PortB_RI;
        public System.Windows.Forms.RadioButton rb_FT4232H_PortC_VCP;
        public System.Windows.Forms.RadioButton rb_FT4232H_PortC_D2XX;
        public System.Windows.Forms.CheckBox chb_FT4232H_PortC_RI;
        public System.Windows.Forms.RadioButton rb_FT4232H_PortD_VCP;
        public System.Windows.Forms.RadioButton rb_FT4232H_PortD_D2XX;
        public System.Windows.Forms.CheckBox chb_FT4232H_PortD_RI;
        public System.Windows.Forms.CheckBox chb_FT4232H_PortA_Slew;
        public System.Windows.Forms.CheckBox chb_FT4232H_PortA_Schmitt;
        public System.Windows.Forms.ComboBox cb_FT4232H_PortA_Drive;
        public System.Windows.Forms.CheckBox chb_FT4232H_PortB_Slew;
        public System.Windows.Forms.CheckBox chb_FT4232H_PortB_Schmitt;
        public System.Windows.Forms.ComboBox cb_FT4232H_PortB_Drive;
        public System.Windows.Forms.CheckBox chb_FT4232H_PortC_Slew;
        public System.Windows.Forms.CheckBox chb_FT4232H_PortC_Schmitt;
        public System.Windows.Forms.ComboBox cb_FT4232H_PortC_Drive;
        public System.Windows.Forms.CheckBox chb_FT4232H_PortD_Slew;
        public System.Windows.Forms.CheckBox chb_FT4232H_PortD_Schmitt;
        public System.Windows.Forms.ComboBox cb_FT4232H_PortD_Drive;
    }
}
