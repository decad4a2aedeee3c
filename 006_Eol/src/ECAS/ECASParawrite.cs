/*
 * Builds a fixed-size dialog with a header and three group boxes: three broadcast on/off
 * drop-downs, a four-entry standby mode drop-down, and hour and minute boxes for standby duration.
 * Each group has read and write buttons whose Click events go to the handlers below. The
 * constructor runs InitializeComponent once to create every control, and Dispose later releases
 * the shared components container.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Eol.ECAS
{
	public class ECASParawrite : Form
	{
		/// <summary>
		/// Created in InitializeComponent and released in Dispose; when it is still null, the
		/// Dispose override skips it.
		/// </summary>
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.GroupBox grpMessageConfig;

		/// <summary>
		/// Each of the three broadcast drop-downs holds two entries, index 0 for no broadcast and 1
		/// for broadcast, and the DropDownList style limits the choice to those two.
		/// </summary>
		private System.Windows.Forms.ComboBox cmbASC3Message;

		private System.Windows.Forms.ComboBox cmbASC4Message;

		private System.Windows.Forms.ComboBox cmbVWMessage;

		private System.Windows.Forms.Label lblASC3Message;

		private System.Windows.Forms.Label lblASC4Message;

		private System.Windows.Forms.Label lblVWMessage;

		private System.Windows.Forms.Button btnReadMessageConfig;

		private System.Windows.Forms.Button btnWriteMessageConfig;

		private System.Windows.Forms.GroupBox grpStandbyConfig;

		/// <summary>
		/// Entries run from index 0 to 3, and the number that starts each entry's text matches its
		/// index.
		/// </summary>
		private System.Windows.Forms.ComboBox cmbStandbyMode;

		private System.Windows.Forms.Label lblStandbyMode;

		private System.Windows.Forms.Button btnReadStandbyConfig;

		private System.Windows.Forms.Button btnWriteStandbyConfig;

		private System.Windows.Forms.GroupBox grpStandbyDuration;

		/// <summary>
		/// Both duration boxes are set ReadOnly, so the user cannot type into them.
		/// </summary>
		private System.Windows.Forms.TextBox txtStandbyHours;

		private System.Windows.Forms.TextBox txtStandbyMinutes;

		private System.Windows.Forms.Label lblHours;

		private System.Windows.Forms.Label lblMinutes;

		private System.Windows.Forms.Button btnReadStandbyDuration;

		private System.Windows.Forms.Button btnWriteStandbyDuration;

		private System.Windows.Forms.Label label28;

		private System.Windows.Forms.Label label1;

		private System.Windows.Forms.Label label2;

		private System.Windows.Forms.Panel panelHeader;

		private System.Windows.Forms.Label lblHeader;

		private System.Windows.Forms.Panel panelSeparator1;

		private System.Windows.Forms.Panel panelSeparator2;

		public ECASParawrite()
		{
			InitializeComponent();
		}

		private void ECASParawrite_Load(object sender, EventArgs e)
		{
		}

		private void btnReadMessageConfig_Click(object sender, EventArgs e)
		{
		}

		private void btnWriteMessageConfig_Click(object sender, EventArgs e)
		{
		}

		private void btnReadStandbyConfig_Click(object sender, EventArgs e)
		{
		}

		private void btnWriteStandbyConfig_Click(object sender, EventArgs e)
		{
		}

		private void btnReadStandbyDuration_Click(object sender, EventArgs e)
		{
		}

		private void btnWriteStandbyDuration_Click(object sender, EventArgs e)
		{
		}

		private void ExecuteWithTimerControl(Action action)
		{
		}

		private byte[] SendReadCommand(byte did)
		{
			return null;
		}

		private bool ValidateReadResponse(byte[] response, int minLength)
		{
			return true;
		}

		private int SendWriteCommand(byte[] writeData)
		{
			return 0;
		}

		private bool ExecuteSecurityFlow()
		{
			return true;
		}

		private int SendCommandAndWait(byte[] command)
		{
			return 0;
		}

		private void SendWorkshopCode()
		{
		}

		private void ExecuteChecksumAndReset()
		{
		}

		private bool IsBitSet(byte value, int bitIndex)
		{
			return true;
		}

		private byte SetBit(byte value, int bitIndex, bool set)
		{
			return 0;
		}

		private bool ValidateDurationInput()
		{
			return true;
		}

		private void ShowSuccessMessage(string message)
		{
		}

		private void ShowErrorMessage(string message)
		{
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// All control setup runs between SuspendLayout and ResumeLayout(false), so layout is not
		/// recomputed after each property change.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			grpMessageConfig = new System.Windows.Forms.GroupBox();
			cmbASC3Message = new System.Windows.Forms.ComboBox();
			cmbASC4Message = new System.Windows.Forms.ComboBox();
			cmbVWMessage = new System.Windows.Forms.ComboBox();
			lblASC3Message = new System.Windows.Forms.Label();
			lblASC4Message = new System.Windows.Forms.Label();
			lblVWMessage = new System.Windows.Forms.Label();
			btnReadMessageConfig = new System.Windows.Forms.Button();
			btnWriteMessageConfig = new System.Windows.Forms.Button();
			grpStandbyConfig = new System.Windows.Forms.GroupBox();
			cmbStandbyMode = new System.Windows.Forms.ComboBox();
			lblStandbyMode = new System.Windows.Forms.Label();
			btnReadStandbyConfig = new System.Windows.Forms.Button();
			btnWriteStandbyConfig = new System.Windows.Forms.Button();
			grpStandbyDuration = new System.Windows.Forms.GroupBox();
			txtStandbyHours = new System.Windows.Forms.TextBox();
			txtStandbyMinutes = new System.Windows.Forms.TextBox();
			lblHours = new System.Windows.Forms.Label();
			lblMinutes = new System.Windows.Forms.Label();
			btnReadStandbyDuration = new System.Windows.Forms.Button();
			btnWriteStandbyDuration = new System.Windows.Forms.Button();
			label28 = new System.Windows.Forms.Label();
			label1 = new System.Windows.Forms.Label();
			label2 = new System.Windows.Forms.Label();
			panelHeader = new System.Windows.Forms.Panel();
			lblHeader = new System.Windows.Forms.Label();
			panelSeparator1 = new System.Windows.Forms.Panel();
			panelSeparator2 = new System.Windows.Forms.Panel();
			grpMessageConfig.SuspendLayout();
			grpStandbyConfig.SuspendLayout();
			grpStandbyDuration.SuspendLayout();
			panelHeader.SuspendLayout();
			SuspendLayout();
			grpMessageConfig.BackColor = Color.White;
			grpMessageConfig.Controls.Add(cmbASC3Message);
			grpMessageConfig.Controls.Add(cmbASC4Message);
			grpMessageConfig.Controls.Add(cmbVWMessage);
			grpMessageConfig.Controls.Add(lblASC3Message);
			grpMessageConfig.Controls.Add(lblASC4Message);
			grpMessageConfig.Controls.Add(lblVWMessage);
			grpMessageConfig.Controls.Add(btnReadMessageConfig);
			grpMessageConfig.Controls.Add(btnWriteMessageConfig);
			grpMessageConfig.Font = new Font("宋体", 9f);
			grpMessageConfig.ForeColor = Color.Black;
			grpMessageConfig.Location = new Point(10, 72);
			grpMessageConfig.Name = "grpMessageConfig";
			grpMessageConfig.Size = new Size(345, 115);
			grpMessageConfig.TabIndex = 5;
			grpMessageConfig.TabStop = false;
			grpMessageConfig.Text = "Message组态配置";
			cmbASC3Message.BackColor = Color.White;
			cmbASC3Message.DropDownStyle = ComboBoxStyle.DropDownList;
			cmbASC3Message.Font = new Font("Arial", 9f);
			cmbASC3Message.Items.Add("不广播");
			cmbASC3Message.Items.Add("广播");
			cmbASC3Message.Location = new Point(155, 79);
			cmbASC3Message.Name = "cmbASC3Message";
			cmbASC3Message.Size = new Size(121, 20);
			cmbASC3Message.TabIndex = 7;
			cmbASC4Message.BackColor = Color.White;
			cmbASC4Message.DropDownStyle = ComboBoxStyle.DropDownList;
			cmbASC4Message.Font = new Font("Arial", 9f);
			cmbASC4Message.Items.Add("不广播");
			cmbASC4Message.Items.Add("广播");
			cmbASC4Message.Location = new Point(155, 50);
			cmbASC4Message.Name = "cmbASC4Message";
			cmbASC4Message.Size = new Size(121, 20);
			cmbASC4Message.TabIndex = 6;
			cmbVWMessage.BackColor = Color.White;
			cmbVWMessage.DropDownStyle = ComboBoxStyle.DropDownList;
			cmbVWMessage.Font = new Font("Arial", 9f);
			cmbVWMessage.Items.Add("不广播");
			cmbVWMessage.Items.Add("广播");
			cmbVWMessage.Location = new Point(155, 21);
			cmbVWMessage.Name = "cmbVWMessage";
			cmbVWMessage.Size = new Size(121, 20);
			cmbVWMessage.TabIndex = 5;
			lblASC3Message.BackColor = Color.White;
			lblASC3Message.Font = new Font("Arial", 9f);
			lblASC3Message.ForeColor = Color.Black;
			lblASC3Message.Location = new Point(10, 81);
			lblASC3Message.Name = "lblASC3Message";
			lblASC3Message.Size = new Size(140, 15);
			lblASC3Message.TabIndex = 8;
			lblASC3Message.Text = "ASC-3 广播报文上下线";
			lblASC4Message.BackColor = Color.White;
			lblASC4Message.Font = new Font("Arial", 9f);
			lblASC4Message.ForeColor = Color.Black;
			lblASC4Message.Location = new Point(10, 52);
			lblASC4Message.Name = "lblASC4Message";
			lblASC4Message.Size = new Size(140, 15);
			lblASC4Message.TabIndex = 7;
			lblASC4Message.Text = "ASC-4 广播报文上下线";
			lblVWMessage.BackColor = Color.White;
			lblVWMessage.Font = new Font("Arial", 9f);
			lblVWMessage.ForeColor = Color.Black;
			lblVWMessage.Location = new Point(10, 23);
			lblVWMessage.Name = "lblVWMessage";
			lblVWMessage.Size = new Size(140, 15);
			lblVWMessage.TabIndex = 6;
			lblVWMessage.Text = "VW 广播报文上下线";
			btnReadMessageConfig.BackColor = Color.White;
			btnReadMessageConfig.Font = new Font("Arial", 9f);
			btnReadMessageConfig.Location = new Point(64, 82);
			btnReadMessageConfig.Name = "btnReadMessageConfig";
			btnReadMessageConfig.Size = new Size(48, 23);
			btnReadMessageConfig.TabIndex = 8;
			btnReadMessageConfig.Text = "读取";
			btnReadMessageConfig.UseVisualStyleBackColor = false;
			btnReadMessageConfig.Click += btnReadMessageConfig_Click;
			btnWriteMessageConfig.BackColor = Color.White;
			btnWriteMessageConfig.Font = new Font("Arial", 9f);
			btnWriteMessageConfig.Location = new Point(128, 82);
			btnWriteMessageConfig.Name = "btnWriteMessageConfig";
			btnWriteMessageConfig.Size = new Size(48, 23);
			btnWriteMessageConfig.TabIndex = 9;
			btnWriteMessageConfig.Text = "写入";
			btnWriteMessageConfig.UseVisualStyleBackColor = false;
			btnWriteMessageConfig.Click += btnWriteMessageConfig_Click;
			grpStandbyConfig.BackColor = Color.White;
			grpStandbyConfig.Controls.Add(cmbStandbyMode);
			grpStandbyConfig.Controls.Add(lblStandbyMode);
			grpStandbyConfig.Controls.Add(btnReadStandbyConfig);
			grpStandbyConfig.Controls.Add(btnWriteStandbyConfig);
			grpStandbyConfig.Font = new Font("宋体", 9f);
			grpStandbyConfig.ForeColor = Color.Black;
			grpStandbyConfig.Location = new Point(10, 210);
			grpStandbyConfig.Name = "grpStandbyConfig";
			grpStandbyConfig.Size = new Size(345, 50);
			grpStandbyConfig.TabIndex = 6;
			grpStandbyConfig.TabStop = false;
			grpStandbyConfig.Text = "待机组态配置";
			cmbStandbyMode.BackColor = Color.White;
			cmbStandbyMode.DropDownStyle = ComboBoxStyle.DropDownList;
			cmbStandbyMode.Font = new Font("Arial", 9f);
			cmbStandbyMode.Items.Add("0-15min");
			cmbStandbyMode.Items.Add("1-2h");
			cmbStandbyMode.Items.Add("2-6h");
			cmbStandbyMode.Items.Add("3-continuous");
			cmbStandbyMode.Location = new Point(155, 21);
			cmbStandbyMode.Name = "cmbStandbyMode";
			cmbStandbyMode.Size = new Size(121, 20);
			cmbStandbyMode.TabIndex = 10;
			lblStandbyMode.BackColor = Color.White;
			lblStandbyMode.Font = new Font("Arial", 9f);
			lblStandbyMode.ForeColor = Color.Black;
			lblStandbyMode.Location = new Point(10, 23);
			lblStandbyMode.Name = "lblStandbyMode";
			lblStandbyMode.Size = new Size(140, 15);
			lblStandbyMode.TabIndex = 11;
			lblStandbyMode.Text = "唤醒后待机模式";
			btnReadStandbyConfig.BackColor = Color.White;
			btnReadStandbyConfig.Font = new Font("Arial", 9f);
			btnReadStandbyConfig.Location = new Point(64, 82);
			btnReadStandbyConfig.Name = "btnReadStandbyConfig";
			btnReadStandbyConfig.Size = new Size(48, 23);
			btnReadStandbyConfig.TabIndex = 17;
			btnReadStandbyConfig.Text = "读取";
			btnReadStandbyConfig.UseVisualStyleBackColor = false;
			btnReadStandbyConfig.Click += btnReadStandbyConfig_Click;
			btnWriteStandbyConfig.BackColor = Color.White;
			btnWriteStandbyConfig.Font = new Font("Arial", 9f);
			btnWriteStandbyConfig.Location = new Point(128, 82);
			btnWriteStandbyConfig.Name = "btnWriteStandbyConfig";
			btnWriteStandbyConfig.Size = new Size(48, 23);
			btnWriteStandbyConfig.TabIndex = 18;
			btnWriteStandbyConfig.Text = "写入";
			btnWriteStandbyConfig.UseVisualStyleBackColor = false;
			btnWriteStandbyConfig.Click += btnWriteStandbyConfig_Click;
			grpStandbyDuration.BackColor = Color.White;
			grpStandbyDuration.Controls.Add(txtStandbyHours);
			grpStandbyDuration.Controls.Add(txtStandbyMinutes);
			grpStandbyDuration.Controls.Add(lblHours);
			grpStandbyDuration.Controls.Add(lblMinutes);
			grpStandbyDuration.Controls.Add(btnReadStandbyDuration);
			grpStandbyDuration.Controls.Add(btnWriteStandbyDuration);
			grpStandbyDuration.Font = new Font("宋体", 9f);
			grpStandbyDuration.ForeColor = Color.Black;
			grpStandbyDuration.Location = new Point(10, 285);
			grpStandbyDuration.Name = "grpStandbyDuration";
			grpStandbyDuration.Size = new Size(345, 50);
			grpStandbyDuration.TabIndex = 7;
			grpStandbyDuration.TabStop = false;
			grpStandbyDuration.Text = "待机时长配置 (Ctrl+D)";
			txtStandbyHours.BackColor = Color.White;
			txtStandbyHours.Font = new Font("Arial", 9f);
			txtStandbyHours.Location = new Point(70, 21);
			txtStandbyHours.Name = "txtStandbyHours";
			txtStandbyHours.ReadOnly = true;
			txtStandbyHours.Size = new Size(50, 20);
			txtStandbyHours.TabIndex = 12;
			txtStandbyMinutes.BackColor = Color.White;
			txtStandbyMinutes.Font = new Font("Arial", 9f);
			txtStandbyMinutes.Location = new Point(205, 20);
			txtStandbyMinutes.Name = "txtStandbyMinutes";
			txtStandbyMinutes.ReadOnly = true;
			txtStandbyMinutes.Size = new Size(50, 20);
			txtStandbyMinutes.TabIndex = 13;
			lblHours.BackColor = Color.White;
			lblHours.Font = new Font("Arial", 9f);
			lblHours.ForeColor = Color.Black;
			lblHours.Location = new Point(10, 23);
			lblHours.Name = "lblHours";
			lblHours.Size = new Size(60, 15);
			lblHours.TabIndex = 14;
			lblHours.Text = "小时";
			lblMinutes.BackColor = Color.White;
			lblMinutes.Font = new Font("Arial", 9f);
			lblMinutes.ForeColor = Color.Black;
			lblMinutes.Location = new Point(140, 23);
			lblMinutes.Name = "lblMinutes";
			lblMinutes.Size = new Size(60, 15);
			lblMinutes.TabIndex = 15;
			lblMinutes.Text = "分钟";
			btnReadStandbyDuration.BackColor = Color.White;
			btnReadStandbyDuration.Font = new Font("Arial", 9f);
			btnReadStandbyDuration.Location = new Point(64, 82);
			btnReadStandbyDuration.Name = "btnReadStandbyDuration";
			btnReadStandbyDuration.Size = new Size(48, 23);
			btnReadStandbyDuration.TabIndex = 26;
			btnReadStandbyDuration.Text = "读取";
			btnReadStandbyDuration.UseVisualStyleBackColor = false;
			btnReadStandbyDuration.Click += btnReadStandbyDuration_Click;
			btnWriteStandbyDuration.BackColor = Color.White;
			btnWriteStandbyDuration.Font = new Font("Arial", 9f);
			btnWriteStandbyDuration.Location = new Point(128, 82);
			btnWriteStandbyDuration.Name = "btnWriteStandbyDuration";
			btnWriteStandbyDuration.Size = new Size(48, 23);
			btnWriteStandbyDuration.TabIndex = 27;
			btnWriteStandbyDuration.Text = "写入";
			btnWriteStandbyDuration.UseVisualStyleBackColor = false;
			btnWriteStandbyDuration.Click += btnWriteStandbyDuration_Click;
			label28.BackColor = Color.White;
			label28.Font = new Font("Arial", 9f);
			label28.ForeColor = Color.Black;
			label28.Location = new Point(275, 234);
			label28.Name = "label28";
			label28.Size = new Size(40, 15);
			label28.TabIndex = 27;
			label28.Text = "分钟";
			label1.BackColor = Color.White;
			label1.Font = new Font("Arial", 9f);
			label1.ForeColor = Color.Black;
			label1.Location = new Point(70, 234);
			label1.Name = "label1";
			label1.Size = new Size(40, 15);
			label1.TabIndex = 28;
			label1.Text = "小时";
			label2.BackColor = Color.White;
			label2.Font = new Font("Arial", 9f);
			label2.ForeColor = Color.Black;
			label2.Location = new Point(70, 234);
			label2.Name = "label2";
			label2.Size = new Size(40, 15);
			label2.TabIndex = 29;
			label2.Text = "小时";
			panelHeader.BackColor = Color.White;
			panelHeader.Controls.Add(lblHeader);
			panelHeader.Controls.Add(panelSeparator1);
			panelHeader.Location = new Point(10, 10);
			panelHeader.Name = "panelHeader";
			panelHeader.Size = new Size(345, 50);
			panelHeader.TabIndex = 8;
			lblHeader.BackColor = Color.White;
			lblHeader.Font = new Font("Arial", 12f, FontStyle.Bold);
			lblHeader.ForeColor = Color.Black;
			lblHeader.Location = new Point(5, 15);
			lblHeader.Name = "lblHeader";
			lblHeader.Size = new Size(390, 24);
			lblHeader.TabIndex = 8;
			lblHeader.Text = "D02-唤醒参数配置";
			lblHeader.TextAlign = ContentAlignment.MiddleLeft;
			panelSeparator1.AutoSize = false;
			panelSeparator1.BackColor = Color.Black;
			panelSeparator1.Location = new Point(5, 45);
			panelSeparator1.Name = "panelSeparator1";
			panelSeparator1.Size = new Size(383, 2);
			panelSeparator1.TabIndex = 7;
			panelSeparator2.AutoSize = false;
			panelSeparator2.BackColor = Color.Black;
			panelSeparator2.Location = new Point(0, 181);
			panelSeparator2.Name = "panelSeparator2";
			panelSeparator2.Size = new Size(720, 2);
			panelSeparator2.TabIndex = 9;
			AutoScaleDimensions = new SizeF(96f, 96f);
			AutoScaleMode = AutoScaleMode.Inherit;
			BackColor = Color.White;
			AutoScroll = true;
			ClientSize = new Size(366, 338);
			Controls.Add(panelHeader);
			Controls.Add(grpMessageConfig);
			Controls.Add(grpStandbyConfig);
			Controls.Add(grpStandbyDuration);
			Controls.Add(label2);
			Controls.Add(label1);
			Controls.Add(label28);
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "ECASParawrite";
			StartPosition = FormStartPosition.CenterParent;
			Text = "ECAS 待机电流条件";
			Load += ECASParawrite_Load;
			grpMessageConfig.ResumeLayout(false);
			grpStandbyConfig.ResumeLayout(false);
			grpStandbyDuration.ResumeLayout(false);
			panelHeader.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
