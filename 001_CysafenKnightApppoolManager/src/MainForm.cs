/*
 * Lists IIS application pools in a window and edits one pool's recycling, performance and health
 * settings through the shared controller. Load fills the list and selects the first entry, which
 * fires the selection handler that copies that pool's model into the editors and the schedule
 * field. The schedule field is shared by the selection handler, the schedule dialog and Save. Save
 * builds a fresh model from the current control values and sends it to the controller under the
 * selected pool name.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Cysafen.Knight.ApppoolManager.IIS;

namespace Cysafen.Knight.ApppoolManager
{
    /// <summary>
    /// 应用程序池管理主窗体
    /// </summary>
    public class MainForm : Form
    {
        /// <summary>
        /// 应用程序池列表
        /// </summary>
        ListBox lstAppPools;

        /// <summary>
        /// 回收
        /// </summary>
        GroupBox grpRecycle;

        /// <summary>
        /// 性能
        /// </summary>
        GroupBox grpPerformance;

        /// <summary>
        /// 运行状况
        /// </summary>
        GroupBox grpHealth;

        /// <summary>
        /// 定时回收
        /// </summary>
        NumericUpDown edtPeriodicRestartTime;

        Label lblPeriodicRestartTime;

        /// <summary>
        /// 请求数回收
        /// </summary>
        NumericUpDown edtPeriodicRestartRequests;

        Label lblPeriodicRestartRequests;

        /// <summary>
        /// 虚拟内存限制
        /// </summary>
        NumericUpDown edtPeriodicRestartMemory;

        Label lblPeriodicRestartMemory;

        /// <summary>
        /// 私有内存限制
        /// </summary>
        NumericUpDown edtPeriodicRestartPrivateMemory;

        Label lblPeriodicRestartPrivateMemory;

        /// <summary>
        /// 空闲超时
        /// </summary>
        NumericUpDown edtIdleTimeOut;

        Label lblIdleTimeOut;

        /// <summary>
        /// 请求队列限制
        /// </summary>
        NumericUpDown edtAppPoolQueueLength;

        Label lblAppPoolQueueLength;

        /// <summary>
        /// CPU限制
        /// </summary>
        NumericUpDown edtCPULimit;

        Label lblCPULimit;

        /// <summary>
        /// 刷新CPU更新时间
        /// </summary>
        NumericUpDown edtCPUResetInterval;

        Label lblCPUResetInterval;

        /// <summary>
        /// 最大工作进程数
        /// </summary>
        NumericUpDown edtMaxProcesses;

        Label lblMaxProcesses;

        /// <summary>
        /// 启动应用程序池限制
        /// </summary>
        NumericUpDown edtStartupTimeLimit;

        Label lblStartupTimeLimit;

        /// <summary>
        /// 关闭应用程序池限制
        /// </summary>
        NumericUpDown edtShutdownTimeLimit;

        Label lblShutdownTimeLimit;

        /// <summary>
        /// 最大失败数
        /// </summary>
        NumericUpDown edtRapidFailProtectionMaxCrashes;

        Label lblRapidFailProtectionMaxCrashes;

        /// <summary>
        /// 快速失败报告
        /// </summary>
        NumericUpDown edtRapidFailProtectionInterval;

        Label lblRapidFailProtectionInterval;

        /// <summary>
        /// 指定时间回收
        /// </summary>
        TextBox edtPeriodicRestartSchedule;

        Label lblPeriodicRestartSchedule;

        /// <summary>
        /// 编辑指定时间按钮
        /// </summary>
        Button edtScheduleEdit;

        /// <summary>
        /// 启用ping验证
        /// </summary>
        CheckBox edtPingingEnabled;

        /// <summary>
        /// 保存按钮
        /// </summary>
        Button edtSave;
        /// <summary>
        /// 指定时间回收集合，由ScheduleForm回写
        /// </summary>
        public List<string> schedule = new List<string>();

        /// <summary>
        /// IIS控制器
        /// </summary>
        I_IISController controller;

        /// <summary>
        /// 清理资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent here never assigns components, so this branch is skipped and the
            // child controls are disposed by the base Form call.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        public MainForm()
        {
            // Builds every control and wires the Load, selection, edit and save handlers; the
            // controller is not fetched until Load runs.
            InitializeComponent();
        }

        /// <summary>
        /// 窗体加载：列出应用程序池
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainForm_Load(object sender, EventArgs e)
        {
            try
            {
                // If getting the controller or the names throws, controller may stay null and the
                // list empty or partly filled; the error is shown and the form still opens.
                controller = IISController.Instance;
                foreach (string name in controller.GetApplicationPools())
                {
                    lstAppPools.Items.Add(name);
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show("获取应用程序池失败：" + exc.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            // Setting index 0 raises SelectedIndexChanged, so the first pool's settings appear
            // without a click; with no pools the editors keep their zero defaults.
            if (lstAppPools.Items.Count > 0)
            {
                lstAppPools.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 选中应用程序池：显示其配置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lstAppPools_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstAppPools.SelectedItem == null)
                return;
            AppPoolModel model;
            try
            {
                // The list item text, the pool name, is the lookup key; on failure the message is
                // shown and the editors keep the previous pool's values.
                model = controller.GetAppPoolInfoByID((string)lstAppPools.SelectedItem);
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Each Value setter throws if the model value is below 0 or above 2147483647, the
            // range set in InitializeComponent; such a throw is outside the try above and leaves
            // the remaining editors unchanged.
            edtPeriodicRestartTime.Value = model.PeriodicRestartTime;
            edtPeriodicRestartRequests.Value = model.PeriodicRestartRequests;
            // The memory limits are doubles in the model and pass through decimal for the editor;
            // Save turns them back with a (double) cast.
            edtPeriodicRestartMemory.Value = (decimal)model.PeriodicRestartMemory;
            edtPeriodicRestartPrivateMemory.Value = (decimal)model.PeriodicRestartPrivateMemory;
            edtIdleTimeOut.Value = model.IdleTimeOut;
            edtAppPoolQueueLength.Value = model.AppPoolQueueLength;
            edtCPULimit.Value = model.CPULimit;
            edtCPUResetInterval.Value = model.CPUResetInterval;
            edtMaxProcesses.Value = model.MaxProcesses;
            edtPingingEnabled.Checked = model.PingingEnabled;
            edtStartupTimeLimit.Value = model.StartupTimeLimit;
            edtShutdownTimeLimit.Value = model.ShutdownTimeLimit;
            edtRapidFailProtectionMaxCrashes.Value = model.RapidFailProtectionMaxCrashes;
            edtRapidFailProtectionInterval.Value = model.RapidFailProtectionInterval;
            // Copies the model's array so edits to schedule leave the model alone; entries are
            // joined by single spaces, so entries a and b display as "a b".
            schedule = new List<string>(model.PeriodicRestartSchedule);
            edtPeriodicRestartSchedule.Text = String.Join(" ", schedule.ToArray());
        }

        /// <summary>
        /// 编辑指定时间回收
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void edtScheduleEdit_Click(object sender, EventArgs e)
        {
            // ScheduleForm gets a separate list copied from schedule; ShowDialog blocks until it
            // closes, and the text box is then rebuilt from whatever this form's schedule field
            // holds at that point.
            ScheduleForm frm = new ScheduleForm();
            frm.schedule = new List<string>(schedule);
            frm.ShowDialog(this);
            edtPeriodicRestartSchedule.Text = String.Join(" ", schedule.ToArray());
        }

        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void edtSave_Click(object sender, EventArgs e)
        {
            // Without a selected pool there is no target name, so nothing is saved.
            if (lstAppPools.SelectedItem == null)
                return;
            // A new model is filled from the editors rather than reusing the loaded one, so any
            // property not set here keeps what AppPoolModel's constructor gives it.
            AppPoolModel model = new AppPoolModel();
            // The (int) casts cannot overflow because each editor's Maximum is 2147483647, the
            // largest int.
            model.PeriodicRestartTime = (int)edtPeriodicRestartTime.Value;
            model.PeriodicRestartRequests = (int)edtPeriodicRestartRequests.Value;
            model.PeriodicRestartMemory = (double)edtPeriodicRestartMemory.Value;
            model.PeriodicRestartPrivateMemory = (double)edtPeriodicRestartPrivateMemory.Value;
            // The schedule field, not the read-only text box, is what reaches the controller.
            model.PeriodicRestartSchedule = schedule.ToArray();
            model.IdleTimeOut = (int)edtIdleTimeOut.Value;
            model.AppPoolQueueLength = (int)edtAppPoolQueueLength.Value;
            model.CPULimit = (int)edtCPULimit.Value;
            model.CPUResetInterval = (int)edtCPUResetInterval.Value;
            model.MaxProcesses = (int)edtMaxProcesses.Value;
            model.PingingEnabled = edtPingingEnabled.Checked;
            model.StartupTimeLimit = (int)edtStartupTimeLimit.Value;
            model.ShutdownTimeLimit = (int)edtShutdownTimeLimit.Value;
            model.RapidFailProtectionMaxCrashes = (int)edtRapidFailProtectionMaxCrashes.Value;
            model.RapidFailProtectionInterval = (int)edtRapidFailProtectionInterval.Value;
            try
            {
                // Applies the model to the selected pool; success and failure are both reported in
                // a message box, and failure leaves the editors as they are.
                controller.AppPoolsConfigure((string)lstAppPools.SelectedItem, model);
                MessageBox.Show("保存成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception exc)
            {
                MessageBox.Show("保存失败：" + exc.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// 初始化窗体
        /// </summary>
        private void InitializeComponent()
        {
            this.lstAppPools = new ListBox();
            this.grpRecycle = new GroupBox();
            this.grpPerformance = new GroupBox();
            this.grpHealth = new GroupBox();
            this.lblPeriodicRestartTime = new Label();
            this.edtPeriodicRestartTime = new NumericUpDown();
            this.lblPeriodicRestartRequests = new Label();
            this.edtPeriodicRestartRequests = new NumericUpDown();
            this.lblPeriodicRestartMemory = new Label();
            this.edtPeriodicRestartMemory = new NumericUpDown();
            this.lblPeriodicRestartPrivateMemory = new Label();
            this.edtPeriodicRestartPrivateMemory = new NumericUpDown();
            this.lblIdleTimeOut = new Label();
            this.edtIdleTimeOut = new NumericUpDown();
            this.lblAppPoolQueueLength = new Label();
            this.edtAppPoolQueueLength = new NumericUpDown();
            this.lblCPULimit = new Label();
            this.edtCPULimit = new NumericUpDown();
            this.lblCPUResetInterval = new Label();
            this.edtCPUResetInterval = new NumericUpDown();
            this.lblMaxProcesses = new Label();
            this.edtMaxProcesses = new NumericUpDown();
            this.lblStartupTimeLimit = new Label();
            this.edtStartupTimeLimit = new NumericUpDown();
            this.lblShutdownTimeLimit = new Label();
            this.edtShutdownTimeLimit = new NumericUpDown();
            this.lblRapidFailProtectionMaxCrashes = new Label();
            this.edtRapidFailProtectionMaxCrashes = new NumericUpDown();
            this.lblRapidFailProtectionInterval = new Label();
            this.edtRapidFailProtectionInterval = new NumericUpDown();
            this.lblPeriodicRestartSchedule = new Label();
            this.edtPeriodicRestartSchedule = new TextBox();
            this.edtScheduleEdit = new Button();
            this.edtPingingEnabled = new CheckBox();
            this.edtSave = new Button();
            this.grpRecycle.SuspendLayout();
            this.grpPerformance.SuspendLayout();
            this.grpHealth.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtPeriodicRestartTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtPeriodicRestartRequests)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtPeriodicRestartMemory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtPeriodicRestartPrivateMemory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtIdleTimeOut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtAppPoolQueueLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtCPULimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtCPUResetInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtMaxProcesses)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtStartupTimeLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtShutdownTimeLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtRapidFailProtectionMaxCrashes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtRapidFailProtectionInterval)).BeginInit();
            this.SuspendLayout();
            // 
            // lstAppPools
            // 
            this.lstAppPools.IntegralHeight = false;
            this.lstAppPools.Location = new System.Drawing.Point(10, 10);
            this.lstAppPools.Name = "lstAppPools";
            this.lstAppPools.Size = new System.Drawing.Size(170, 383);
            this.lstAppPools.TabIndex = 0;
            this.lstAppPools.SelectedIndexChanged += new EventHandler(lstAppPools_SelectedIndexChanged);
            // 
            // grpRecycle
            // 
            this.grpRecycle.Controls.Add(this.lblPeriodicRestartTime);
            this.grpRecycle.Controls.Add(this.edtPeriodicRestartTime);
            this.grpRecycle.Controls.Add(this.lblPeriodicRestartRequests);
            this.grpRecycle.Controls.Add(this.edtPeriodicRestartRequests);
            this.grpRecycle.Controls.Add(this.lblPeriodicRestartMemory);
            this.grpRecycle.Controls.Add(this.edtPeriodicRestartMemory);
            this.grpRecycle.Controls.Add(this.lblPeriodicRestartPrivateMemory);
            this.grpRecycle.Controls.Add(this.edtPeriodicRestartPrivateMemory);
            this.grpRecycle.Controls.Add(this.lblPeriodicRestartSchedule);
            this.grpRecycle.Controls.Add(this.edtPeriodicRestartSchedule);
            this.grpRecycle.Controls.Add(this.edtScheduleEdit);
            this.grpRecycle.Location = new System.Drawing.Point(190, 10);
            this.grpRecycle.Name = "grpRecycle";
            this.grpRecycle.Size = new System.Drawing.Size(440, 108);
            this.grpRecycle.TabIndex = 1;
            this.grpRecycle.TabStop = false;
            this.grpRecycle.Text = "回收";
            // 
            // lblPeriodicRestartTime
            // 
            this.lblPeriodicRestartTime.Location = new System.Drawing.Point(10, 26);
            this.lblPeriodicRestartTime.Name = "lblPeriodicRestartTime";
            this.lblPeriodicRestartTime.Size = new System.Drawing.Size(140, 12);
            this.lblPeriodicRestartTime.Text = "定时回收(分钟)：";
            // 
            // edtPeriodicRestartTime
            // 
            this.edtPeriodicRestartTime.Location = new System.Drawing.Point(150, 22);
            this.edtPeriodicRestartTime.Maximum = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.edtPeriodicRestartTime.Name = "edtPeriodicRestartTime";
            this.edtPeriodicRestartTime.Size = new System.Drawing.Size(65, 21);
            this.edtPeriodicRestartTime.TabIndex = 2;
            // 
            // lblPeriodicRestartRequests
            // 
            this.lblPeriodicRestartRequests.Location = new System.Drawing.Point(230, 26);
            this.lblPeriodicRestartRequests.Name = "lblPeriodicRestartRequests";
            this.lblPeriodicRestartRequests.Size = new System.Drawing.Size(140, 12);
            this.lblPeriodicRestartRequests.Text = "请求数回收(次)：";
            // 
            // edtPeriodicRestartRequests
            // 
            this.edtPeriodicRestartRequests.Location = new System.Drawing.Point(370, 22);
            this.edtPeriodicRestartRequests.Maximum = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.edtPeriodicRestartRequests.Name = "edtPeriodicRestartRequests";
            this.edtPeriodicRestartRequests.Size = new System.Drawing.Size(65, 21);
            this.edtPeriodicRestartRequests.TabIndex = 3;
            // 
            // lblPeriodicRestartMemory
            // 
            this.lblPeriodicRestartMemory.Location = new System.Drawing.Point(10, 53);
            this.lblPeriodicRestartMemory.Name = "lblPeriodicRestartMemory";
            this.lblPeriodicRestartMemory.Size = new System.Drawing.Size(140, 12);
            this.lblPeriodicRestartMemory.Text = "虚拟内存限制(KB)：";
            // 
            // edtPeriodicRestartMemory
            // 
            this.edtPeriodicRestartMemory.Location = new System.Drawing.Point(150, 49);
            this.edtPeriodicRestartMemory.Maximum = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.edtPeriodicRestartMemory.Name = "edtPeriodicRestartMemory";
            this.edtPeriodicRestartMemory.Size = new System.Drawing.Size(65, 21);
            this.edtPeriodicRestartMemory.TabIndex = 4;
            // 
            // lblPeriodicRestartPrivateMemory
            // 
            this.lblPeriodicRestartPrivateMemory.Location = new System.Drawing.Point(230, 53);
            this.lblPeriodicRestartPrivateMemory.Name = "lblPeriodicRestartPrivateMemory";
            this.lblPeriodicRestartPrivateMemory.Size = new System.Drawing.Size(140, 12);
            this.lblPeriodicRestartPrivateMemory.Text = "私有内存限制(KB)：";
            // 
            // edtPeriodicRestartPrivateMemory
            // 
            this.edtPeriodicRestartPrivateMemory.Location = new System.Drawing.Point(370, 49);
            this.edtPeriodicRestartPrivateMemory.Maximum = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.edtPeriodicRestartPrivateMemory.Name = "edtPeriodicRestartPrivateMemory";
            this.edtPeriodicRestartPrivateMemory.Size = new System.Drawing.Size(65, 21);
            this.edtPeriodicRestartPrivateMemory.TabIndex = 5;
            // 
            // lblPeriodicRestartSchedule
            // 
            this.lblPeriodicRestartSchedule.Location = new System.Drawing.Point(10, 80);
            this.lblPeriodicRestartSchedule.Name = "lblPeriodicRestartSchedule";
            this.lblPeriodicRestartSchedule.Size = new System.Drawing.Size(140, 12);
            this.lblPeriodicRestartSchedule.Text = "指定时间回收(24小时)：";
            // 
            // edtPeriodicRestartSchedule
            // 
            this.edtPeriodicRestartSchedule.Location = new System.Drawing.Point(150, 76);
            this.edtPeriodicRestartSchedule.Name = "edtPeriodicRestartSchedule";
            this.edtPeriodicRestartSchedule.ReadOnly = true;
            this.edtPeriodicRestartSchedule.Size = new System.Drawing.Size(220, 21);
            this.edtPeriodicRestartSchedule.TabIndex = 6;
            // 
            // edtScheduleEdit
            // 
            this.edtScheduleEdit.Location = new System.Drawing.Point(376, 75);
            this.edtScheduleEdit.Name = "edtScheduleEdit";
            this.edtScheduleEdit.Size = new System.Drawing.Size(50, 23);
            this.edtScheduleEdit.TabIndex = 7;
            this.edtScheduleEdit.Text = "编辑";
            this.edtScheduleEdit.UseVisualStyleBackColor = true;
            this.edtScheduleEdit.Click += new EventHandler(edtScheduleEdit_Click);
            // 
            // grpPerformance
            // 
            this.grpPerformance.Controls.Add(this.lblIdleTimeOut);
            this.grpPerformance.Controls.Add(this.edtIdleTimeOut);
            this.grpPerformance.Controls.Add(this.lblAppPoolQueueLength);
            this.grpPerformance.Controls.Add(this.edtAppPoolQueueLength);
            this.grpPerformance.Controls.Add(this.lblCPULimit);
            this.grpPerformance.Controls.Add(this.edtCPULimit);
            this.grpPerformance.Controls.Add(this.lblCPUResetInterval);
            this.grpPerformance.Controls.Add(this.edtCPUResetInterval);
            this.grpPerformance.Controls.Add(this.lblMaxProcesses);
            this.grpPerformance.Controls.Add(this.edtMaxProcesses);
            this.grpPerformance.Location = new System.Drawing.Point(190, 124);
            this.grpPerformance.Name = "grpPerformance";
            this.grpPerformance.Size = new System.Drawing.Size(440, 104);
            this.grpPerformance.TabIndex = 8;
            this.grpPerformance.TabStop = false;
            this.grpPerformance.Text = "性能";
            // 
            // lblIdleTimeOut
            // 
            this.lblIdleTimeOut.Location = new System.Drawing.Point(10, 26);
            this.lblIdleTimeOut.Name = "lblIdleTimeOut";
            this.lblIdleTimeOut.Size = new System.Drawing.Size(140, 12);
            this.lblIdleTimeOut.Text = "空闲超时(分钟)：";
            // 
            // edtIdleTimeOut
            // 
            this.edtIdleTimeOut.Location = new System.Drawing.Point(150, 22);
            this.edtIdleTimeOut.Maximum = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.edtIdleTimeOut.Name = "edtIdleTimeOut";
            this.edtIdleTimeOut.Size = new System.Drawing.Size(65, 21);
            this.edtIdleTimeOut.TabIndex = 9;
            // 
            // lblAppPoolQueueLength
            // 
            this.lblAppPoolQueueLength.Location = new System.Drawing.Point(230, 26);
            this.lblAppPoolQueueLength.Name = "lblAppPoolQueueLength";
            this.lblAppPoolQueueLength.Size = new System.Drawing.Size(140, 12);
            this.lblAppPoolQueueLength.Text = "请求队列限制(个)：";
            // 
            // edtAppPoolQueueLength
            // 
            this.edtAppPoolQueueLength.Location = new System.Drawing.Point(370, 22);
            this.edtAppPoolQueueLength.Maximum = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.edtAppPoolQueueLength.Name = "edtAppPoolQueueLength";
            this.edtAppPoolQueueLength.Size = new System.Drawing.Size(65, 21);
            this.edtAppPoolQueueLength.TabIndex = 10;
            // 
            // lblCPULimit
            // 
            this.lblCPULimit.Location = new System.Drawing.Point(10, 53);
            this.lblCPULimit.Name = "lblCPULimit";
            this.lblCPULimit.Size = new System.Drawing.Size(140, 12);
            this.lblCPULimit.Text = "CPU限制(百分比)：";
            // 
            // edtCPULimit
            // 
            this.edtCPULimit.Location = new System.Drawing.Point(150, 49);
            this.edtCPULimit.Maximum = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.edtCPULimit.Name = "edtCPULimit";
            this.edtCPULimit.Size = new System.Drawing.Size(65, 21);
            this.edtCPULimit.TabIndex = 11;
            // 
            // lblCPUResetInterval
            // 
            this.lblCPUResetInterval.Location = new System.Drawing.Point(230, 53);
            this.lblCPUResetInterval.Name = "lblCPUResetInterval";
            this.lblCPUResetInterval.Size = new System.Drawing.Size(140, 12);
            this.lblCPUResetInterval.Text = "刷新CPU更新时间(分)：";
            // 
            // edtCPUResetInterval
            // 
            this.edtCPUResetInterval.Location = new System.Drawing.Point(370, 49);
            this.edtCPUResetInterval.Maximum = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.edtCPUResetInterval.Name = "edtCPUResetInterval";
            this.edtCPUResetInterval.Size = new System.Drawing.Size(65, 21);
            this.edtCPUResetInterval.TabIndex = 12;
            // 
            // lblMaxProcesses
            // 
            this.lblMaxProcesses.Location = new System.Drawing.Point(10, 80);
            this.lblMaxProcesses.Name = "lblMaxProcesses";
            this.lblMaxProcesses.Size = new System.Drawing.Size(140, 12);
            this.lblMaxProcesses.Text = "最大工作进程数：";
            // 
            // edtMaxProcesses
            // 
            this.edtMaxProcesses.Location = new System.Drawing.Point(150, 76);
            this.edtMaxProcesses.Maximum = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.edtMaxProcesses.Name = "edtMaxProcesses";
            this.edtMaxProcesses.Size = new System.Drawing.Size(65, 21);
            this.edtMaxProcesses.TabIndex = 13;
            // 
            // grpHealth
            // 
            this.grpHealth.Controls.Add(this.lblStartupTimeLimit);
            this.grpHealth.Controls.Add(this.edtStartupTimeLimit);
            this.grpHealth.Controls.Add(this.lblShutdownTimeLimit);
            this.grpHealth.Controls.Add(this.edtShutdownTimeLimit);
            this.grpHealth.Controls.Add(this.lblRapidFailProtectionMaxCrashes);
            this.grpHealth.Controls.Add(this.edtRapidFailProtectionMaxCrashes);
            this.grpHealth.Controls.Add(this.lblRapidFailProtectionInterval);
            this.grpHealth.Controls.Add(this.edtRapidFailProtectionInterval);
            this.grpHealth.Controls.Add(this.edtPingingEnabled);
            this.grpHealth.Location = new System.Drawing.Point(190, 234);
            this.grpHealth.Name = "grpHealth";
            this.grpHealth.Size = new System.Drawing.Size(440, 104);
            this.grpHealth.TabIndex = 14;
            this.grpHealth.TabStop = false;
            this.grpHealth.Text = "运行状况";
            // 
            // edtPingingEnabled
            // 
            this.edtPingingEnabled.AutoSize = true;
            this.edtPingingEnabled.Location = new System.Drawing.Point(12, 22);
            this.edtPingingEnabled.Name = "edtPingingEnabled";
            this.edtPingingEnabled.TabIndex = 15;
            this.edtPingingEnabled.Text = "启用ping验证";
            this.edtPingingEnabled.UseVisualStyleBackColor = true;
            // 
            // lblStartupTimeLimit
            // 
            this.lblStartupTimeLimit.Location = new System.Drawing.Point(10, 53);
            this.lblStartupTimeLimit.Name = "lblStartupTimeLimit";
            this.lblStartupTimeLimit.Size = new System.Drawing.Size(140, 12);
            this.lblStartupTimeLimit.Text = "启动应用程序池限制(秒)：";
            // 
            // edtStartupTimeLimit
            // 
            this.edtStartupTimeLimit.Location = new System.Drawing.Point(150, 49);
            this.edtStartupTimeLimit.Maximum = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.edtStartupTimeLimit.Name = "edtStartupTimeLimit";
            this.edtStartupTimeLimit.Size = new System.Drawing.Size(65, 21);
            this.edtStartupTimeLimit.TabIndex = 16;
            // 
            // lblShutdownTimeLimit
            // 
            this.lblShutdownTimeLimit.Location = new System.Drawing.Point(230, 53);
            this.lblShutdownTimeLimit.Name = "lblShutdownTimeLimit";
            this.lblShutdownTimeLimit.Size = new System.Drawing.Size(140, 12);
            this.lblShutdownTimeLimit.Text = "关闭应用程序池限制(秒)：";
            // 
            // edtShutdownTimeLimit
            // 
            this.edtShutdownTimeLimit.Location = new System.Drawing.Point(370, 49);
            this.edtShutdownTimeLimit.Maximum = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.edtShutdownTimeLimit.Name = "edtShutdownTimeLimit";
            this.edtShutdownTimeLimit.Size = new System.Drawing.Size(65, 21);
            this.edtShutdownTimeLimit.TabIndex = 17;
            // 
            // lblRapidFailProtectionMaxCrashes
            // 
            this.lblRapidFailProtectionMaxCrashes.Location = new System.Drawing.Point(10, 80);
            this.lblRapidFailProtectionMaxCrashes.Name = "lblRapidFailProtectionMaxCrashes";
            this.lblRapidFailProtectionMaxCrashes.Size = new System.Drawing.Size(140, 12);
            this.lblRapidFailProtectionMaxCrashes.Text = "最大失败数：";
            // 
            // edtRapidFailProtectionMaxCrashes
            // 
            this.edtRapidFailProtectionMaxCrashes.Location = new System.Drawing.Point(150, 76);
            this.edtRapidFailProtectionMaxCrashes.Maximum = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.edtRapidFailProtectionMaxCrashes.Name = "edtRapidFailProtectionMaxCrashes";
            this.edtRapidFailProtectionMaxCrashes.Size = new System.Drawing.Size(65, 21);
            this.edtRapidFailProtectionMaxCrashes.TabIndex = 18;
            // 
            // lblRapidFailProtectionInterval
            // 
            this.lblRapidFailProtectionInterval.Location = new System.Drawing.Point(230, 80);
            this.lblRapidFailProtectionInterval.Name = "lblRapidFailProtectionInterval";
            this.lblRapidFailProtectionInterval.Size = new System.Drawing.Size(140, 12);
            this.lblRapidFailProtectionInterval.Text = "快速失败报告(分钟)：";
            // 
            // edtRapidFailProtectionInterval
            // 
            this.edtRapidFailProtectionInterval.Location = new System.Drawing.Point(370, 76);
            this.edtRapidFailProtectionInterval.Maximum = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.edtRapidFailProtectionInterval.Name = "edtRapidFailProtectionInterval";
            this.edtRapidFailProtectionInterval.Size = new System.Drawing.Size(65, 21);
            this.edtRapidFailProtectionInterval.TabIndex = 19;
            // 
            // edtSave
            // 
            this.edtSave.Location = new System.Drawing.Point(555, 370);
            this.edtSave.Name = "edtSave";
            this.edtSave.Size = new System.Drawing.Size(75, 23);
            this.edtSave.TabIndex = 20;
            this.edtSave.Text = "保存";
            this.edtSave.UseVisualStyleBackColor = true;
            this.edtSave.Click += new EventHandler(edtSave_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.ClientSize = new System.Drawing.Size(640, 403);
            this.Controls.Add(this.edtSave);
            this.Controls.Add(this.grpHealth);
            this.Controls.Add(this.grpPerformance);
            this.Controls.Add(this.grpRecycle);
            this.Controls.Add(this.lstAppPools);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "应用程序池管理";
            this.Load += new EventHandler(MainForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.edtPeriodicRestartTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtPeriodicRestartRequests)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtPeriodicRestartMemory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtPeriodicRestartPrivateMemory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtIdleTimeOut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtAppPoolQueueLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtCPULimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtCPUResetInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtMaxProcesses)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtStartupTimeLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtShutdownTimeLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtRapidFailProtectionMaxCrashes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtRapidFailProtectionInterval)).EndInit();
            this.grpRecycle.ResumeLayout(false);
            this.grpRecycle.PerformLayout();
            this.grpPerformance.ResumeLayout(false);
            this.grpPerformance.PerformLayout();
            this.grpHealth.ResumeLayout(false);
            this.grpHealth.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
