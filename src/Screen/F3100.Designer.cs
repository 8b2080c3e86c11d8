namespace NewInsManager.Screen
{
    partial class F3100
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        private void InitializeComponent()
        {
            this.panelTitle = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnDB축소 = new System.Windows.Forms.Button();
            this.btn초기화 = new System.Windows.Forms.Button();
            this.btnDZICUBESize = new System.Windows.Forms.Button();
            this.btnDZICUBE = new System.Windows.Forms.Button();
            this.btnDatabaseSize = new System.Windows.Forms.Button();
            this.btnVersion = new System.Windows.Forms.Button();
            this.tbResult = new System.Windows.Forms.TextBox();
            this.panelTitle.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTitle
            // 
            this.panelTitle.Controls.Add(this.label8);
            this.panelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTitle.Location = new System.Drawing.Point(0, 0);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Size = new System.Drawing.Size(737, 27);
            this.panelTitle.TabIndex = 10;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label8.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.label8.Location = new System.Drawing.Point(4, 8);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(194, 12);
            this.label8.TabIndex = 0;
            this.label8.Text = "    MS-SQL 데이터베이스 조회";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btnDB축소);
            this.panel3.Controls.Add(this.btn초기화);
            this.panel3.Controls.Add(this.btnDZICUBESize);
            this.panel3.Controls.Add(this.btnDZICUBE);
            this.panel3.Controls.Add(this.btnDatabaseSize);
            this.panel3.Controls.Add(this.btnVersion);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 27);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(737, 35);
            this.panel3.TabIndex = 11;
            // 
            // btnDB축소
            // 
            this.btnDB축소.Location = new System.Drawing.Point(552, 6);
            this.btnDB축소.Name = "btnDB축소";
            this.btnDB축소.Size = new System.Drawing.Size(75, 23);
            this.btnDB축소.TabIndex = 66;
            this.btnDB축소.Text = "DB최적화";
            this.btnDB축소.UseVisualStyleBackColor = true;
            this.btnDB축소.Click += new System.EventHandler(this.btnDB축소_Click);
            // 
            // btn초기화
            // 
            this.btn초기화.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn초기화.Location = new System.Drawing.Point(656, 6);
            this.btn초기화.Name = "btn초기화";
            this.btn초기화.Size = new System.Drawing.Size(75, 23);
            this.btn초기화.TabIndex = 63;
            this.btn초기화.Text = "초기화";
            this.btn초기화.UseVisualStyleBackColor = true;
            this.btn초기화.Click += new System.EventHandler(this.btn초기화_Click);
            // 
            // btnDZICUBESize
            // 
            this.btnDZICUBESize.Location = new System.Drawing.Point(386, 6);
            this.btnDZICUBESize.Name = "btnDZICUBESize";
            this.btnDZICUBESize.Size = new System.Drawing.Size(164, 23);
            this.btnDZICUBESize.TabIndex = 62;
            this.btnDZICUBESize.Text = "DZICUBE 테이블 SIZE정보";
            this.btnDZICUBESize.UseVisualStyleBackColor = true;
            this.btnDZICUBESize.Click += new System.EventHandler(this.btnDZICUBESize_Click);
            // 
            // btnDZICUBE
            // 
            this.btnDZICUBE.Location = new System.Drawing.Point(274, 6);
            this.btnDZICUBE.Name = "btnDZICUBE";
            this.btnDZICUBE.Size = new System.Drawing.Size(110, 23);
            this.btnDZICUBE.TabIndex = 61;
            this.btnDZICUBE.Text = "DZICUBE 정보";
            this.btnDZICUBE.UseVisualStyleBackColor = true;
            this.btnDZICUBE.Click += new System.EventHandler(this.btnDZICUBE_Click);
            // 
            // btnDatabaseSize
            // 
            this.btnDatabaseSize.Location = new System.Drawing.Point(123, 6);
            this.btnDatabaseSize.Name = "btnDatabaseSize";
            this.btnDatabaseSize.Size = new System.Drawing.Size(149, 23);
            this.btnDatabaseSize.TabIndex = 60;
            this.btnDatabaseSize.Text = "DATABASE별 SZIE정보";
            this.btnDatabaseSize.UseVisualStyleBackColor = true;
            this.btnDatabaseSize.Click += new System.EventHandler(this.btnDatabaseSize_Click);
            // 
            // btnVersion
            // 
            this.btnVersion.Location = new System.Drawing.Point(6, 6);
            this.btnVersion.Name = "btnVersion";
            this.btnVersion.Size = new System.Drawing.Size(114, 23);
            this.btnVersion.TabIndex = 59;
            this.btnVersion.Text = "MS-SQL Version";
            this.btnVersion.UseVisualStyleBackColor = true;
            this.btnVersion.Click += new System.EventHandler(this.btnVersion_Click);
            // 
            // tbResult
            // 
            this.tbResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbResult.Location = new System.Drawing.Point(0, 62);
            this.tbResult.Multiline = true;
            this.tbResult.Name = "tbResult";
            this.tbResult.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tbResult.Size = new System.Drawing.Size(737, 546);
            this.tbResult.TabIndex = 12;
            // 
            // F3100
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(737, 608);
            this.Controls.Add(this.tbResult);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panelTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "F3100";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "F3100";
            this.panelTitle.ResumeLayout(false);
            this.panelTitle.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panelTitle;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button btnVersion;
        private System.Windows.Forms.Button btnDatabaseSize;
        private System.Windows.Forms.Button btnDZICUBE;
        private System.Windows.Forms.Button btnDZICUBESize;
        private System.Windows.Forms.Button btn초기화;
        private System.Windows.Forms.TextBox tbResult;
        private System.Windows.Forms.Button btnDB축소;
    }
}
