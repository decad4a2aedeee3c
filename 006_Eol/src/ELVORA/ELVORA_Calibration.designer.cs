namespace Eol.ELVORA
{
    partial class ELVORA_Calibration
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timer_testztPK = new System.Windows.Forms.Timer(this.components);
            this.Lb_Tip = new System.Windows.Forms.Label();
            this.Btn_ReWrite = new System.Windows.Forms.Button();
            this.Btn_ReWriteall = new System.Windows.Forms.Button();
            this.DGW_HEX = new System.Windows.Forms.DataGridView();
            this.gc_C1c = new Eol.ELVORA.GridContainer();
            this.gc_C2 = new Eol.ELVORA.GridContainer();
            ((System.ComponentModel.ISupportInitialize)(this.DGW_HEX)).BeginInit();
            this.SuspendLayout();
            // 
            // Lb_Tip
            // 
            this.Lb_Tip.AutoSize = true;
            this.Lb_Tip.Location = new System.Drawing.Point(12, 9);
            this.Lb_Tip.Name = "Lb_Tip";
            this.Lb_Tip.Size = new System.Drawing.Size(0, 12);
            this.Lb_Tip.TabIndex = 0;
            // 
            // Btn_ReWrite
            // 
            this.Btn_ReWrite.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_ReWrite.Location = new System.Drawing.Point(776, 9);
            this.Btn_ReWrite.Name = "Btn_ReWrite";
            this.Btn_ReWrite.Size = new System.Drawing.Size(100, 30);
            this.Btn_ReWrite.TabIndex = 1;
            this.Btn_ReWrite.Text = "重写";
            this.Btn_ReWrite.UseVisualStyleBackColor = true;
            // 
            // Btn_ReWriteall
            // 
            this.Btn_ReWriteall.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_ReWriteall.Location = new System.Drawing.Point(884, 9);
            this.Btn_ReWriteall.Name = "Btn_ReWriteall";
            this.Btn_ReWriteall.Size = new System.Drawing.Size(100, 30);
            this.Btn_ReWriteall.TabIndex = 2;
            this.Btn_ReWriteall.Text = "全部重写";
            this.Btn_ReWriteall.UseVisualStyleBackColor = true;
            // 
            // DGW_HEX
            // 
            this.DGW_HEX.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGW_HEX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGW_HEX.Name = "DGW_HEX";
            this.DGW_HEX.RowTemplate.Height = 23;
            this.DGW_HEX.TabIndex = 3;
            this.DGW_HEX.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.idSingleWrite);
            // 
            // gc_C1c
            // 
            this.gc_C1c.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gc_C1c.Location = new System.Drawing.Point(12, 48);
            this.gc_C1c.Name = "gc_C1c";
            this.gc_C1c.Size = new System.Drawing.Size(972, 500);
            this.gc_C1c.TabIndex = 4;
            // 
            // gc_C2
            // 
            this.gc_C2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gc_C2.Location = new System.Drawing.Point(12, 48);
            this.gc_C2.Name = "gc_C2";
            this.gc_C2.Size = new System.Drawing.Size(972, 500);
            this.gc_C2.TabIndex = 5;
            // 
            // ELVORA_Calibration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(996, 560);
            this.Controls.Add(this.gc_C2);
            this.Controls.Add(this.gc_C1c);
            this.Controls.Add(this.Btn_ReWriteall);
            this.Controls.Add(this.Btn_ReWrite);
            this.Controls.Add(this.Lb_Tip);
            this.Name = "ELVORA_Calibration";
            this.Text = "ELVORA标定";
            this.Load += new System.EventHandler(this.demoCalibration_Load);
            ((System.ComponentModel.ISupportInitialize)(this.DGW_HEX)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label Lb_Tip;
        private System.Windows.Forms.Button Btn_ReWrite;
        private System.Windows.Forms.Button Btn_ReWriteall;
        private System.Windows.Forms.DataGridView DGW_HEX;
        private Eol.ELVORA.GridContainer gc_C1c;
        private Eol.ELVORA.GridContainer gc_C2;
    }
}
