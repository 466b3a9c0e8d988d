namespace Mirevo.RemoteManager.DataBackup
{
    partial class CreatBackupForm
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
            this.lblName = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbDay = new System.Windows.Forms.RadioButton();
            this.rbWeek = new System.Windows.Forms.RadioButton();
            this.rbMonth = new System.Windows.Forms.RadioButton();
            this.paDay = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.numDayCycle = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.paWeek = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.numWeekCycle = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.cbMon = new System.Windows.Forms.CheckBox();
            this.cbTue = new System.Windows.Forms.CheckBox();
            this.cbWed = new System.Windows.Forms.CheckBox();
            this.cbThu = new System.Windows.Forms.CheckBox();
            this.cbFri = new System.Windows.Forms.CheckBox();
            this.cbSat = new System.Windows.Forms.CheckBox();
            this.cbSun = new System.Windows.Forms.CheckBox();
            this.paMonth = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.txtListMonth = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtMonthDays = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rbOne = new System.Windows.Forms.RadioButton();
            this.dtpOneTime = new System.Windows.Forms.DateTimePicker();
            this.rbMore = new System.Windows.Forms.RadioButton();
            this.numHours = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.dtpStartTime = new System.Windows.Forms.DateTimePicker();
            this.label8 = new System.Windows.Forms.Label();
            this.dtpEndTime = new System.Windows.Forms.DateTimePicker();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.dtpStart = new System.Windows.Forms.DateTimePicker();
            this.cbEnd = new System.Windows.Forms.CheckBox();
            this.dtpEnd = new System.Windows.Forms.DateTimePicker();
            this.label10 = new System.Windows.Forms.Label();
            this.txtMark = new System.Windows.Forms.TextBox();
            this.button2 = new Mirevo.RemoteManager.Controls.ButtonEx();
            this.button1 = new Mirevo.RemoteManager.Controls.ButtonEx();
            this.buttonEx1 = new Mirevo.RemoteManager.Controls.ButtonEx();
            this.groupBox1.SuspendLayout();
            this.paDay.SuspendLayout();
            this.paWeek.SuspendLayout();
            this.paMonth.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDayCycle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWeekCycle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHours)).BeginInit();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.BackColor = System.Drawing.Color.Transparent;
            this.lblName.Location = new System.Drawing.Point(18, 28);
            this.lblName.Text = "作业名称：";
            this.lblName.Name = "lblName";
            this.lblName.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbDay);
            this.groupBox1.Controls.Add(this.rbWeek);
            this.groupBox1.Controls.Add(this.rbMonth);
            this.groupBox1.Controls.Add(this.paDay);
            this.groupBox1.Controls.Add(this.paWeek);
            this.groupBox1.Controls.Add(this.paMonth);
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Location = new System.Drawing.Point(8, 48);
            this.groupBox1.Size = new System.Drawing.Size(451, 120);
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "执行频率";
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabIndex = 1;
            // 
            // rbDay
            // 
            this.rbDay.Checked = true;
            this.rbDay.Location = new System.Drawing.Point(15, 20);
            this.rbDay.Text = "每天";
            this.rbDay.Size = new System.Drawing.Size(60, 16);
            this.rbDay.Name = "rbDay";
            this.rbDay.TabIndex = 0;
            this.rbDay.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
            // 
            // rbWeek
            // 
            this.rbWeek.Location = new System.Drawing.Point(95, 20);
            this.rbWeek.Text = "每周";
            this.rbWeek.Size = new System.Drawing.Size(60, 16);
            this.rbWeek.Name = "rbWeek";
            this.rbWeek.TabIndex = 1;
            this.rbWeek.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
            // 
            // rbMonth
            // 
            this.rbMonth.Location = new System.Drawing.Point(175, 20);
            this.rbMonth.Text = "每月";
            this.rbMonth.Size = new System.Drawing.Size(60, 16);
            this.rbMonth.Name = "rbMonth";
            this.rbMonth.TabIndex = 2;
            this.rbMonth.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
            // 
            // paDay
            // 
            this.paDay.Controls.Add(this.label1);
            this.paDay.Controls.Add(this.numDayCycle);
            this.paDay.Controls.Add(this.label2);
            this.paDay.Location = new System.Drawing.Point(10, 45);
            this.paDay.Size = new System.Drawing.Size(430, 65);
            this.paDay.Name = "paDay";
            this.paDay.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 8);
            this.label1.Text = "每";
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            // 
            // numDayCycle
            // 
            this.numDayCycle.Location = new System.Drawing.Point(30, 5);
            this.numDayCycle.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numDayCycle.Maximum = new decimal(new int[] { 365, 0, 0, 0 });
            this.numDayCycle.Size = new System.Drawing.Size(50, 21);
            this.numDayCycle.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numDayCycle.Name = "numDayCycle";
            this.numDayCycle.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(85, 8);
            this.label2.Text = "天执行";
            this.label2.Name = "label2";
            this.label2.TabIndex = 2;
            // 
            // paWeek
            // 
            this.paWeek.Controls.Add(this.label3);
            this.paWeek.Controls.Add(this.numWeekCycle);
            this.paWeek.Controls.Add(this.label4);
            this.paWeek.Controls.Add(this.cbMon);
            this.paWeek.Controls.Add(this.cbTue);
            this.paWeek.Controls.Add(this.cbWed);
            this.paWeek.Controls.Add(this.cbThu);
            this.paWeek.Controls.Add(this.cbFri);
            this.paWeek.Controls.Add(this.cbSat);
            this.paWeek.Controls.Add(this.cbSun);
            this.paWeek.Location = new System.Drawing.Point(10, 45);
            this.paWeek.Size = new System.Drawing.Size(430, 65);
            this.paWeek.Visible = false;
            this.paWeek.Name = "paWeek";
            this.paWeek.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(5, 8);
            this.label3.Text = "每";
            this.label3.Name = "label3";
            this.label3.TabIndex = 0;
            // 
            // numWeekCycle
            // 
            this.numWeekCycle.Location = new System.Drawing.Point(30, 5);
            this.numWeekCycle.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numWeekCycle.Maximum = new decimal(new int[] { 52, 0, 0, 0 });
            this.numWeekCycle.Size = new System.Drawing.Size(50, 21);
            this.numWeekCycle.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numWeekCycle.Name = "numWeekCycle";
            this.numWeekCycle.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(85, 8);
            this.label4.Text = "周执行，执行日：";
            this.label4.Name = "label4";
            this.label4.TabIndex = 2;
            // 
            // cbMon
            // 
            this.cbMon.Location = new System.Drawing.Point(5, 38);
            this.cbMon.Text = "星期一";
            this.cbMon.Size = new System.Drawing.Size(58, 16);
            this.cbMon.Name = "cbMon";
            this.cbMon.TabIndex = 3;
            // 
            // cbTue
            // 
            this.cbTue.Location = new System.Drawing.Point(65, 38);
            this.cbTue.Text = "星期二";
            this.cbTue.Size = new System.Drawing.Size(58, 16);
            this.cbTue.Name = "cbTue";
            this.cbTue.TabIndex = 4;
            // 
            // cbWed
            // 
            this.cbWed.Location = new System.Drawing.Point(125, 38);
            this.cbWed.Text = "星期三";
            this.cbWed.Size = new System.Drawing.Size(58, 16);
            this.cbWed.Name = "cbWed";
            this.cbWed.TabIndex = 5;
            // 
            // cbThu
            // 
            this.cbThu.Location = new System.Drawing.Point(185, 38);
            this.cbThu.Text = "星期四";
            this.cbThu.Size = new System.Drawing.Size(58, 16);
            this.cbThu.Name = "cbThu";
            this.cbThu.TabIndex = 6;
            // 
            // cbFri
            // 
            this.cbFri.Location = new System.Drawing.Point(245, 38);
            this.cbFri.Text = "星期五";
            this.cbFri.Size = new System.Drawing.Size(58, 16);
            this.cbFri.Name = "cbFri";
            this.cbFri.TabIndex = 7;
            // 
            // cbSat
            // 
            this.cbSat.Location = new System.Drawing.Point(305, 38);
            this.cbSat.Text = "星期六";
            this.cbSat.Size = new System.Drawing.Size(58, 16);
            this.cbSat.Name = "cbSat";
            this.cbSat.TabIndex = 8;
            // 
            // cbSun
            // 
            this.cbSun.Location = new System.Drawing.Point(365, 38);
            this.cbSun.Text = "星期日";
            this.cbSun.Size = new System.Drawing.Size(58, 16);
            this.cbSun.Name = "cbSun";
            this.cbSun.TabIndex = 9;
            // 
            // paMonth
            // 
            this.paMonth.Controls.Add(this.label5);
            this.paMonth.Controls.Add(this.txtListMonth);
            this.paMonth.Controls.Add(this.label6);
            this.paMonth.Controls.Add(this.txtMonthDays);
            this.paMonth.Location = new System.Drawing.Point(10, 45);
            this.paMonth.Size = new System.Drawing.Size(430, 65);
            this.paMonth.Visible = false;
            this.paMonth.Name = "paMonth";
            this.paMonth.TabIndex = 5;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(5, 8);
            this.label5.Text = "月份：";
            this.label5.Name = "label5";
            this.label5.TabIndex = 0;
            // 
            // txtListMonth
            // 
            this.txtListMonth.Location = new System.Drawing.Point(60, 5);
            this.txtListMonth.Size = new System.Drawing.Size(300, 21);
            this.txtListMonth.Text = "1,2,3,4,5,6,7,8,9,10,11,12";
            this.txtListMonth.Name = "txtListMonth";
            this.txtListMonth.TabIndex = 1;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(5, 38);
            this.label6.Text = "日期：";
            this.label6.Name = "label6";
            this.label6.TabIndex = 2;
            // 
            // txtMonthDays
            // 
            this.txtMonthDays.Location = new System.Drawing.Point(60, 35);
            this.txtMonthDays.Size = new System.Drawing.Size(300, 21);
            this.txtMonthDays.Text = "1";
            this.txtMonthDays.Name = "txtMonthDays";
            this.txtMonthDays.TabIndex = 3;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rbOne);
            this.groupBox2.Controls.Add(this.dtpOneTime);
            this.groupBox2.Controls.Add(this.rbMore);
            this.groupBox2.Controls.Add(this.numHours);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.dtpStartTime);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.dtpEndTime);
            this.groupBox2.BackColor = System.Drawing.Color.Transparent;
            this.groupBox2.Location = new System.Drawing.Point(8, 172);
            this.groupBox2.Size = new System.Drawing.Size(451, 80);
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "每日频率";
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabIndex = 2;
            // 
            // rbOne
            // 
            this.rbOne.Checked = true;
            this.rbOne.Location = new System.Drawing.Point(15, 20);
            this.rbOne.Text = "执行一次，时间：";
            this.rbOne.Size = new System.Drawing.Size(130, 16);
            this.rbOne.Name = "rbOne";
            this.rbOne.TabIndex = 0;
            this.rbOne.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
            // 
            // dtpOneTime
            // 
            this.dtpOneTime.CustomFormat = "HH:mm:ss";
            this.dtpOneTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpOneTime.Location = new System.Drawing.Point(150, 18);
            this.dtpOneTime.ShowUpDown = true;
            this.dtpOneTime.Size = new System.Drawing.Size(90, 21);
            this.dtpOneTime.Name = "dtpOneTime";
            this.dtpOneTime.TabIndex = 1;
            // 
            // rbMore
            // 
            this.rbMore.Location = new System.Drawing.Point(15, 50);
            this.rbMore.Text = "每隔";
            this.rbMore.Size = new System.Drawing.Size(50, 16);
            this.rbMore.Name = "rbMore";
            this.rbMore.TabIndex = 2;
            this.rbMore.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
            // 
            // numHours
            // 
            this.numHours.Location = new System.Drawing.Point(70, 48);
            this.numHours.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numHours.Maximum = new decimal(new int[] { 23, 0, 0, 0 });
            this.numHours.Size = new System.Drawing.Size(45, 21);
            this.numHours.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numHours.Name = "numHours";
            this.numHours.TabIndex = 3;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(120, 52);
            this.label7.Text = "小时执行，从";
            this.label7.Name = "label7";
            this.label7.TabIndex = 4;
            // 
            // dtpStartTime
            // 
            this.dtpStartTime.CustomFormat = "HH:mm:ss";
            this.dtpStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStartTime.Location = new System.Drawing.Point(205, 48);
            this.dtpStartTime.ShowUpDown = true;
            this.dtpStartTime.Size = new System.Drawing.Size(90, 21);
            this.dtpStartTime.Name = "dtpStartTime";
            this.dtpStartTime.TabIndex = 5;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(300, 52);
            this.label8.Text = "到";
            this.label8.Name = "label8";
            this.label8.TabIndex = 6;
            // 
            // dtpEndTime
            // 
            this.dtpEndTime.CustomFormat = "HH:mm:ss";
            this.dtpEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEndTime.Location = new System.Drawing.Point(320, 48);
            this.dtpEndTime.ShowUpDown = true;
            this.dtpEndTime.Size = new System.Drawing.Size(90, 21);
            this.dtpEndTime.Name = "dtpEndTime";
            this.dtpEndTime.TabIndex = 7;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.dtpStart);
            this.groupBox3.Controls.Add(this.cbEnd);
            this.groupBox3.Controls.Add(this.dtpEnd);
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Controls.Add(this.txtMark);
            this.groupBox3.BackColor = System.Drawing.Color.Transparent;
            this.groupBox3.Location = new System.Drawing.Point(8, 256);
            this.groupBox3.Size = new System.Drawing.Size(451, 85);
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "持续时间";
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabIndex = 3;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(15, 24);
            this.label9.Text = "开始日期：";
            this.label9.Name = "label9";
            this.label9.TabIndex = 0;
            // 
            // dtpStart
            // 
            this.dtpStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpStart.Location = new System.Drawing.Point(85, 20);
            this.dtpStart.Size = new System.Drawing.Size(110, 21);
            this.dtpStart.Name = "dtpStart";
            this.dtpStart.TabIndex = 1;
            // 
            // cbEnd
            // 
            this.cbEnd.Location = new System.Drawing.Point(220, 22);
            this.cbEnd.Text = "结束日期：";
            this.cbEnd.Size = new System.Drawing.Size(85, 16);
            this.cbEnd.Name = "cbEnd";
            this.cbEnd.TabIndex = 2;
            this.cbEnd.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
            // 
            // dtpEnd
            // 
            this.dtpEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpEnd.Location = new System.Drawing.Point(310, 20);
            this.dtpEnd.Size = new System.Drawing.Size(110, 21);
            this.dtpEnd.Name = "dtpEnd";
            this.dtpEnd.TabIndex = 3;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(15, 55);
            this.label10.Text = "备注：";
            this.label10.Name = "label10";
            this.label10.TabIndex = 4;
            // 
            // txtMark
            // 
            this.txtMark.Location = new System.Drawing.Point(85, 51);
            this.txtMark.Size = new System.Drawing.Size(335, 21);
            this.txtMark.Name = "txtMark";
            this.txtMark.TabIndex = 5;
            // 
            // button2
            // 
            this.button2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button2.FlatAppearance.BorderSize = 0;
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button2.Location = new System.Drawing.Point(103, 352);
            this.button2.NormalImage = global::Mirevo.RemoteManager.DataBackup.Properties.Resources.取消;
            this.button2.PressedImage = null;
            this.button2.Size = new System.Drawing.Size(60, 25);
            this.button2.Text = "取消";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Name = "button2";
            this.button2.TabIndex = 4;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button1.FlatAppearance.BorderSize = 0;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Location = new System.Drawing.Point(241, 352);
            this.button1.NormalImage = global::Mirevo.RemoteManager.DataBackup.Properties.Resources.确定;
            this.button1.PressedImage = null;
            this.button1.Size = new System.Drawing.Size(60, 25);
            this.button1.Text = "确定";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Name = "button1";
            this.button1.TabIndex = 5;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // buttonEx1
            // 
            this.buttonEx1.Location = new System.Drawing.Point(426, 1);
            this.buttonEx1.NormalImage = global::Mirevo.RemoteManager.DataBackup.Properties.Resources.minclose;
            this.buttonEx1.PressedImage = null;
            this.buttonEx1.Size = new System.Drawing.Size(40, 23);
            this.buttonEx1.Text = "";
            this.buttonEx1.UseVisualStyleBackColor = true;
            this.buttonEx1.Name = "buttonEx1";
            this.buttonEx1.TabIndex = 6;
            this.buttonEx1.Click += new System.EventHandler(this.button2_Click);
            // 
            // CreatBackupForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::Mirevo.RemoteManager.DataBackup.Properties.Resources.downloadsetbg;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(467, 385);
            this.Controls.Add(this.buttonEx1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lblName);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "CreatBackupForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "创建作业第二步";
            this.Load += new System.EventHandler(this.CreatBackupForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numDayCycle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWeekCycle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHours)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.paDay.ResumeLayout(false);
            this.paDay.PerformLayout();
            this.paWeek.ResumeLayout(false);
            this.paWeek.PerformLayout();
            this.paMonth.ResumeLayout(false);
            this.paMonth.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rbDay;
        private System.Windows.Forms.RadioButton rbWeek;
        private System.Windows.Forms.RadioButton rbMonth;
        private System.Windows.Forms.Panel paDay;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numDayCycle;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel paWeek;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown numWeekCycle;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox cbMon;
        private System.Windows.Forms.CheckBox cbTue;
        private System.Windows.Forms.CheckBox cbWed;
        private System.Windows.Forms.CheckBox cbThu;
        private System.Windows.Forms.CheckBox cbFri;
        private System.Windows.Forms.CheckBox cbSat;
        private System.Windows.Forms.CheckBox cbSun;
        private System.Windows.Forms.Panel paMonth;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtListMonth;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtMonthDays;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton rbOne;
        private System.Windows.Forms.DateTimePicker dtpOneTime;
        private System.Windows.Forms.RadioButton rbMore;
        private System.Windows.Forms.NumericUpDown numHours;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.DateTimePicker dtpStartTime;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.DateTimePicker dtpEndTime;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.DateTimePicker dtpStart;
        private System.Windows.Forms.CheckBox cbEnd;
        private System.Windows.Forms.DateTimePicker dtpEnd;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtMark;
        private Mirevo.RemoteManager.Controls.ButtonEx button2;
        private Mirevo.RemoteManager.Controls.ButtonEx button1;
        private Mirevo.RemoteManager.Controls.ButtonEx buttonEx1;
    }
}
