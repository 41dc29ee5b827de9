namespace EOMP_SET
{
    partial class Form1
    {
        private System.Windows.Forms.TextBox urlhost;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button CompatibilityView;
        private System.Windows.Forms.CheckBox RunInvalidSignatures;
        private System.Windows.Forms.CheckBox FlagsZones2https;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox Zones2Policy2201;
        private System.Windows.Forms.CheckBox Zones2Policy1405;
        private System.Windows.Forms.CheckBox Zones2Policy1201;
        private System.Windows.Forms.CheckBox Zones2Policy1004;
        private System.Windows.Forms.CheckBox Zones2Policy1001;
        private System.Windows.Forms.CheckBox Zones2Policy1200;
        private System.Windows.Forms.Button Refresh;
        private System.Windows.Forms.Button SetAll;
    private System.Windows.Forms.Button IETempClear;
        private System.Windows.Forms.Button SetupActiveX;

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
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.urlhost = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.CompatibilityView = new System.Windows.Forms.Button();
            this.FlagsZones2https = new System.Windows.Forms.CheckBox();
            this.RunInvalidSignatures = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.Zones2Policy1200 = new System.Windows.Forms.CheckBox();
            this.Zones2Policy1001 = new System.Windows.Forms.CheckBox();
            this.Zones2Policy1004 = new System.Windows.Forms.CheckBox();
            this.Zones2Policy1201 = new System.Windows.Forms.CheckBox();
            this.Zones2Policy1405 = new System.Windows.Forms.CheckBox();
            this.Zones2Policy2201 = new System.Windows.Forms.CheckBox();
            this.Refresh = new System.Windows.Forms.Button();
            this.SetAll = new System.Windows.Forms.Button();
            this.IETempClear = new System.Windows.Forms.Button();
            this.SetupActiveX = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // urlhost
            // 
            this.urlhost.Location = new System.Drawing.Point(6, 18);
            this.urlhost.Name = "urlhost";
            this.urlhost.Size = new System.Drawing.Size(272, 21);
            this.urlhost.TabIndex = 3;
            this.urlhost.Text = "http://192.168.1.2";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.CompatibilityView);
            this.groupBox1.Controls.Add(this.FlagsZones2https);
            this.groupBox1.Controls.Add(this.urlhost);
            this.groupBox1.ForeColor = System.Drawing.Color.Fuchsia;
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(399, 66);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "EOMP受信任的站点(必须以http://或https://开头)";
            // 
            // CompatibilityView
            // 
            this.CompatibilityView.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CompatibilityView.Location = new System.Drawing.Point(286, 16);
            this.CompatibilityView.Name = "CompatibilityView";
            this.CompatibilityView.Size = new System.Drawing.Size(108, 23);
            this.CompatibilityView.TabIndex = 2;
            this.CompatibilityView.Text = "兼容性视图设置";
            this.CompatibilityView.UseVisualStyleBackColor = true;
            this.CompatibilityView.Click += new System.EventHandler(this.CompatibilityView_Click);
            // 
            // FlagsZones2https
            // 
            this.FlagsZones2https.AutoSize = true;
            this.FlagsZones2https.ForeColor = System.Drawing.Color.Blue;
            this.FlagsZones2https.Location = new System.Drawing.Point(6, 45);
            this.FlagsZones2https.Name = "FlagsZones2https";
            this.FlagsZones2https.Size = new System.Drawing.Size(282, 16);
            this.FlagsZones2https.TabIndex = 4;
            this.FlagsZones2https.Text = "对该区域中所有站点要求服务器验证(https:)(S)";
            this.FlagsZones2https.UseVisualStyleBackColor = true;
            this.FlagsZones2https.CheckedChanged += new System.EventHandler(this.FlagsZones2https_CheckedChanged);
            // 
            // RunInvalidSignatures
            // 
            this.RunInvalidSignatures.AutoSize = true;
            this.RunInvalidSignatures.ForeColor = System.Drawing.Color.Red;
            this.RunInvalidSignatures.Location = new System.Drawing.Point(18, 245);
            this.RunInvalidSignatures.Name = "RunInvalidSignatures";
            this.RunInvalidSignatures.Size = new System.Drawing.Size(216, 16);
            this.RunInvalidSignatures.TabIndex = 11;
            this.RunInvalidSignatures.Text = "允许运行或安装软件，既使签名无效";
            this.RunInvalidSignatures.UseVisualStyleBackColor = true;
            this.RunInvalidSignatures.CheckedChanged += new System.EventHandler(this.RunInvalidSignatures_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.Zones2Policy1200);
            this.groupBox2.Controls.Add(this.Zones2Policy1001);
            this.groupBox2.Controls.Add(this.Zones2Policy1004);
            this.groupBox2.Controls.Add(this.Zones2Policy1201);
            this.groupBox2.Controls.Add(this.Zones2Policy1405);
            this.groupBox2.Controls.Add(this.Zones2Policy2201);
            this.groupBox2.Location = new System.Drawing.Point(12, 85);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(399, 153);
            this.groupBox2.TabIndex = 6;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "受信任的站点安全设置(ActiveX 控件和插件)";
            // 
            // Zones2Policy1200
            // 
            this.Zones2Policy1200.AutoSize = true;
            this.Zones2Policy1200.Location = new System.Drawing.Point(6, 130);
            this.Zones2Policy1200.Name = "Zones2Policy1200";
            this.Zones2Policy1200.Size = new System.Drawing.Size(162, 16);
            this.Zones2Policy1200.TabIndex = 10;
            this.Zones2Policy1200.Text = "运行 ActiveX 控件和插件";
            this.Zones2Policy1200.UseVisualStyleBackColor = true;
            this.Zones2Policy1200.CheckedChanged += new System.EventHandler(this.Zones2Policy1200_CheckedChanged);
            // 
            // Zones2Policy1001
            // 
            this.Zones2Policy1001.AutoSize = true;
            this.Zones2Policy1001.Location = new System.Drawing.Point(6, 108);
            this.Zones2Policy1001.Name = "Zones2Policy1001";
            this.Zones2Policy1001.Size = new System.Drawing.Size(174, 16);
            this.Zones2Policy1001.TabIndex = 9;
            this.Zones2Policy1001.Text = "下载已签名的 ActiveX 控件";
            this.Zones2Policy1001.UseVisualStyleBackColor = true;
            this.Zones2Policy1001.CheckedChanged += new System.EventHandler(this.Zones2Policy1001_CheckedChanged);
            // 
            // Zones2Policy1004
            // 
            this.Zones2Policy1004.AutoSize = true;
            this.Zones2Policy1004.Location = new System.Drawing.Point(6, 86);
            this.Zones2Policy1004.Name = "Zones2Policy1004";
            this.Zones2Policy1004.Size = new System.Drawing.Size(174, 16);
            this.Zones2Policy1004.TabIndex = 8;
            this.Zones2Policy1004.Text = "下载未签名的 ActiveX 控件";
            this.Zones2Policy1004.UseVisualStyleBackColor = true;
            this.Zones2Policy1004.CheckedChanged += new System.EventHandler(this.Zones2Policy1004_CheckedChanged);
            // 
            // Zones2Policy1201
            // 
            this.Zones2Policy1201.AutoSize = true;
            this.Zones2Policy1201.Location = new System.Drawing.Point(6, 64);
            this.Zones2Policy1201.Name = "Zones2Policy1201";
            this.Zones2Policy1201.Size = new System.Drawing.Size(354, 16);
            this.Zones2Policy1201.TabIndex = 7;
            this.Zones2Policy1201.Text = "对未标记为可安全执行脚本的 ActiveX 控件初始化并执行脚本";
            this.Zones2Policy1201.UseVisualStyleBackColor = true;
            this.Zones2Policy1201.CheckedChanged += new System.EventHandler(this.Zones2Policy1201_CheckedChanged);
            // 
            // Zones2Policy1405
            // 
            this.Zones2Policy1405.AutoSize = true;
            this.Zones2Policy1405.Location = new System.Drawing.Point(6, 42);
            this.Zones2Policy1405.Name = "Zones2Policy1405";
            this.Zones2Policy1405.Size = new System.Drawing.Size(294, 16);
            this.Zones2Policy1405.TabIndex = 6;
            this.Zones2Policy1405.Text = "对标记为可安全执行脚本的 ActiveX 控件执行脚本";
            this.Zones2Policy1405.UseVisualStyleBackColor = true;
            this.Zones2Policy1405.CheckedChanged += new System.EventHandler(this.Zones2Policy1405_CheckedChanged);
            // 
            // Zones2Policy2201
            // 
            this.Zones2Policy2201.AutoSize = true;
            this.Zones2Policy2201.ForeColor = System.Drawing.Color.Blue;
            this.Zones2Policy2201.Location = new System.Drawing.Point(6, 20);
            this.Zones2Policy2201.Name = "Zones2Policy2201";
            this.Zones2Policy2201.Size = new System.Drawing.Size(156, 16);
            this.Zones2Policy2201.TabIndex = 5;
            this.Zones2Policy2201.Text = "ActiveX 控件自动提示**";
            this.Zones2Policy2201.UseVisualStyleBackColor = true;
            this.Zones2Policy2201.CheckedChanged += new System.EventHandler(this.Zones2Policy2201_CheckedChanged);
            // 
            // Refresh
            // 
            this.Refresh.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Refresh.Location = new System.Drawing.Point(331, 241);
            this.Refresh.Name = "Refresh";
            this.Refresh.Size = new System.Drawing.Size(75, 23);
            this.Refresh.TabIndex = 12;
            this.Refresh.Text = "刷新";
            this.Refresh.UseVisualStyleBackColor = true;
            this.Refresh.Click += new System.EventHandler(this.Refresh_Click);
            // 
            // SetAll
            // 
            this.SetAll.Font = new System.Drawing.Font("宋体", 9F);
            this.SetAll.ForeColor = System.Drawing.Color.Fuchsia;
            this.SetAll.Location = new System.Drawing.Point(428, 28);
            this.SetAll.Name = "SetAll";
            this.SetAll.Size = new System.Drawing.Size(75, 23);
            this.SetAll.TabIndex = 1;
            this.SetAll.Text = "一键设置";
            this.SetAll.UseVisualStyleBackColor = true;
            this.SetAll.Click += new System.EventHandler(this.SetAll_Click);
            // 
            // IETempClear
            // 
            this.IETempClear.Location = new System.Drawing.Point(428, 57);
            this.IETempClear.Name = "IETempClear";
            this.IETempClear.Size = new System.Drawing.Size(75, 23);
            this.IETempClear.TabIndex = 13;
            this.IETempClear.Text = "IE缓存删除";
            this.IETempClear.UseVisualStyleBackColor = true;
            this.IETempClear.Click += new System.EventHandler(this.IETempClear_Click);
            // 
            // SetupActiveX
            // 
            this.SetupActiveX.ForeColor = System.Drawing.Color.Magenta;
            this.SetupActiveX.Location = new System.Drawing.Point(428, 211);
            this.SetupActiveX.Name = "SetupActiveX";
            this.SetupActiveX.Size = new System.Drawing.Size(75, 23);
            this.SetupActiveX.TabIndex = 14;
            this.SetupActiveX.Text = "安装控件";
            this.SetupActiveX.UseVisualStyleBackColor = true;
            this.SetupActiveX.Click += new System.EventHandler(this.SetupActiveX_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(519, 265);
            this.Controls.Add(this.SetupActiveX);
            this.Controls.Add(this.IETempClear);
            this.Controls.Add(this.SetAll);
            this.Controls.Add(this.Refresh);
            this.Controls.Add(this.RunInvalidSignatures);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "EOMP设置：IE受信任站点-ActiveX控件-兼容性视图等";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
