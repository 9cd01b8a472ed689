namespace SoldaNia.Forms
{
    partial class Schichtplan
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Schichtplan));
            this.panel1 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.dTPickEnd = new System.Windows.Forms.DateTimePicker();
            this.dTPickStart = new System.Windows.Forms.DateTimePicker();
            this.button1 = new System.Windows.Forms.Button();
            this.btnCreate = new System.Windows.Forms.Button();
            this.tBMuster = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cBSo = new System.Windows.Forms.CheckBox();
            this.cBSa = new System.Windows.Forms.CheckBox();
            this.cBFr = new System.Windows.Forms.CheckBox();
            this.cBDo = new System.Windows.Forms.CheckBox();
            this.cBMi = new System.Windows.Forms.CheckBox();
            this.cBDi = new System.Windows.Forms.CheckBox();
            this.cBMo = new System.Windows.Forms.CheckBox();
            this.btnCreateShift = new System.Windows.Forms.Button();
            this.axViewCtl1 = new AxMicrosoft.Office.Interop.OutlookViewCtl.AxViewCtl();
            this.panel2 = new System.Windows.Forms.Panel();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axViewCtl1)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.progressBar);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.dTPickEnd);
            this.panel1.Controls.Add(this.dTPickStart);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.btnCreate);
            this.panel1.Controls.Add(this.tBMuster);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.btnCreateShift);
            this.panel1.Controls.Add(this.axViewCtl1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(388, 553);
            this.panel1.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(17, 281);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(77, 13);
            this.label3.TabIndex = 13;
            this.label3.Text = "Schichtmuster:";
            this.label3.Click += new System.EventHandler(this.label3_Click);
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(20, 462);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(334, 10);
            this.progressBar.TabIndex = 12;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(103, 274);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 13);
            this.label2.TabIndex = 11;
            this.label2.Text = "Ende:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(103, 252);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(32, 13);
            this.label1.TabIndex = 10;
            this.label1.Text = "Start:";
            // 
            // dTPickEnd
            // 
            this.dTPickEnd.Location = new System.Drawing.Point(154, 274);
            this.dTPickEnd.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.dTPickEnd.Name = "dTPickEnd";
            this.dTPickEnd.Size = new System.Drawing.Size(200, 20);
            this.dTPickEnd.TabIndex = 9;
            // 
            // dTPickStart
            // 
            this.dTPickStart.Location = new System.Drawing.Point(154, 246);
            this.dTPickStart.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.dTPickStart.Name = "dTPickStart";
            this.dTPickStart.Size = new System.Drawing.Size(200, 20);
            this.dTPickStart.TabIndex = 8;
            this.dTPickStart.ValueChanged += new System.EventHandler(this.dTPickStart_ValueChanged);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(20, 478);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(334, 23);
            this.button1.TabIndex = 7;
            this.button1.Text = "Schichten aus Kalender entfernen";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnCreate
            // 
            this.btnCreate.Location = new System.Drawing.Point(20, 507);
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.Size = new System.Drawing.Size(334, 23);
            this.btnCreate.TabIndex = 6;
            this.btnCreate.Text = "Schichtplan erzeugen";
            this.btnCreate.UseVisualStyleBackColor = true;
            this.btnCreate.Click += new System.EventHandler(this.btnCreate_Click);
            // 
            // tBMuster
            // 
            this.tBMuster.Location = new System.Drawing.Point(20, 300);
            this.tBMuster.Multiline = true;
            this.tBMuster.Name = "tBMuster";
            this.tBMuster.Size = new System.Drawing.Size(334, 156);
            this.tBMuster.TabIndex = 5;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cBSo);
            this.groupBox1.Controls.Add(this.cBSa);
            this.groupBox1.Controls.Add(this.cBFr);
            this.groupBox1.Controls.Add(this.cBDo);
            this.groupBox1.Controls.Add(this.cBMi);
            this.groupBox1.Controls.Add(this.cBDi);
            this.groupBox1.Controls.Add(this.cBMo);
            this.groupBox1.Location = new System.Drawing.Point(252, 40);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(102, 192);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Wochentage";
            // 
            // cBSo
            // 
            this.cBSo.AutoSize = true;
            this.cBSo.Checked = true;
            this.cBSo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cBSo.Location = new System.Drawing.Point(29, 159);
            this.cBSo.Name = "cBSo";
            this.cBSo.Size = new System.Drawing.Size(39, 17);
            this.cBSo.TabIndex = 6;
            this.cBSo.Text = "So";
            this.cBSo.UseVisualStyleBackColor = true;
            // 
            // cBSa
            // 
            this.cBSa.AutoSize = true;
            this.cBSa.Checked = true;
            this.cBSa.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cBSa.Location = new System.Drawing.Point(29, 138);
            this.cBSa.Name = "cBSa";
            this.cBSa.Size = new System.Drawing.Size(39, 17);
            this.cBSa.TabIndex = 5;
            this.cBSa.Text = "Sa";
            this.cBSa.UseVisualStyleBackColor = true;
            // 
            // cBFr
            // 
            this.cBFr.AutoSize = true;
            this.cBFr.Checked = true;
            this.cBFr.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cBFr.Location = new System.Drawing.Point(29, 117);
            this.cBFr.Name = "cBFr";
            this.cBFr.Size = new System.Drawing.Size(35, 17);
            this.cBFr.TabIndex = 4;
            this.cBFr.Text = "Fr";
            this.cBFr.UseVisualStyleBackColor = true;
            // 
            // cBDo
            // 
            this.cBDo.AutoSize = true;
            this.cBDo.Checked = true;
            this.cBDo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cBDo.Location = new System.Drawing.Point(29, 96);
            this.cBDo.Name = "cBDo";
            this.cBDo.Size = new System.Drawing.Size(40, 17);
            this.cBDo.TabIndex = 3;
            this.cBDo.Text = "Do";
            this.cBDo.UseVisualStyleBackColor = true;
            // 
            // cBMi
            // 
            this.cBMi.AutoSize = true;
            this.cBMi.Checked = true;
            this.cBMi.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cBMi.Location = new System.Drawing.Point(29, 75);
            this.cBMi.Name = "cBMi";
            this.cBMi.Size = new System.Drawing.Size(37, 17);
            this.cBMi.TabIndex = 2;
            this.cBMi.Text = "Mi";
            this.cBMi.UseVisualStyleBackColor = true;
            // 
            // cBDi
            // 
            this.cBDi.AutoSize = true;
            this.cBDi.Checked = true;
            this.cBDi.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cBDi.Location = new System.Drawing.Point(29, 54);
            this.cBDi.Name = "cBDi";
            this.cBDi.Size = new System.Drawing.Size(36, 17);
            this.cBDi.TabIndex = 1;
            this.cBDi.Text = "Di";
            this.cBDi.UseVisualStyleBackColor = true;
            // 
            // cBMo
            // 
            this.cBMo.AutoSize = true;
            this.cBMo.Checked = true;
            this.cBMo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cBMo.Location = new System.Drawing.Point(29, 33);
            this.cBMo.Name = "cBMo";
            this.cBMo.Size = new System.Drawing.Size(41, 17);
            this.cBMo.TabIndex = 0;
            this.cBMo.Text = "Mo";
            this.cBMo.UseVisualStyleBackColor = true;
            // 
            // btnCreateShift
            // 
            this.btnCreateShift.Location = new System.Drawing.Point(20, 12);
            this.btnCreateShift.Name = "btnCreateShift";
            this.btnCreateShift.Size = new System.Drawing.Size(200, 23);
            this.btnCreateShift.TabIndex = 3;
            this.btnCreateShift.Text = "Neue Schichtvorlage erzeugen";
            this.btnCreateShift.UseVisualStyleBackColor = true;
            this.btnCreateShift.Click += new System.EventHandler(this.btnCreateShift_Click);
            // 
            // axViewCtl1
            // 
            this.axViewCtl1.Enabled = true;
            this.axViewCtl1.Location = new System.Drawing.Point(20, 40);
            this.axViewCtl1.Name = "axViewCtl1";
            this.axViewCtl1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axViewCtl1.OcxState")));
            this.axViewCtl1.Size = new System.Drawing.Size(419, 192);
            this.axViewCtl1.TabIndex = 2;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.richTextBox1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(388, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(317, 553);
            this.panel2.TabIndex = 2;
            // 
            // richTextBox1
            // 
            this.richTextBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTextBox1.Location = new System.Drawing.Point(16, 12);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.Size = new System.Drawing.Size(289, 518);
            this.richTextBox1.TabIndex = 0;
            this.richTextBox1.Text = resources.GetString("richTextBox1.Text");
            this.richTextBox1.TextChanged += new System.EventHandler(this.richTextBox1_TextChanged);
            // 
            // backgroundWorker
            // 
            this.backgroundWorker.WorkerReportsProgress = true;
            this.backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_DoWork);
            this.backgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker_ProgressChanged);
            this.backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
            // 
            // Schichtplan
            // 
            this.AccessibleDescription = "";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(705, 553);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "Schichtplan";
            this.Tag = "";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Schichtplan_FormClosing);
            this.Load += new System.EventHandler(this.Schichtplan_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axViewCtl1)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private AxMicrosoft.Office.Interop.OutlookViewCtl.AxViewCtl axViewCtl1;
        private System.Windows.Forms.Button btnCreateShift;
        private System.Windows.Forms.TextBox tBMuster;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox cBSo;
        private System.Windows.Forms.CheckBox cBSa;
        private System.Windows.Forms.CheckBox cBFr;
        private System.Windows.Forms.CheckBox cBDo;
        private System.Windows.Forms.CheckBox cBMi;
        private System.Windows.Forms.CheckBox cBDi;
        private System.Windows.Forms.CheckBox cBMo;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button btnCreate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dTPickEnd;
        private System.Windows.Forms.DateTimePicker dTPickStart;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.ComponentModel.BackgroundWorker backgroundWorker;
        private System.Windows.Forms.Label label3;
    }
}
