namespace NewInsManager.Screen
{
    partial class F2200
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

        #region Windows Form 디자이너에서 생성한 코드

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panelTitle = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.cboContractId = new System.Windows.Forms.ComboBox();
            this.btn건수조회 = new System.Windows.Forms.Button();
            this.lb총건수 = new System.Windows.Forms.Label();
            this.btnDB축소 = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.btn테이블삭제생성 = new System.Windows.Forms.Button();
            this.btn삭제 = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.dtpLogTo = new System.Windows.Forms.DateTimePicker();
            this.dtpLogFrom = new System.Windows.Forms.DateTimePicker();
            this.btn조회 = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.dgvLogList = new System.Windows.Forms.DataGridView();
            this.panelTitle.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLogList)).BeginInit();
            this.SuspendLayout();
            // 
            // panelTitle
            // 
            this.panelTitle.Controls.Add(this.label8);
            this.panelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTitle.Location = new System.Drawing.Point(0, 0);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Size = new System.Drawing.Size(737, 27);
            this.panelTitle.TabIndex = 9;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label8.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.label8.Location = new System.Drawing.Point(4, 8);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(129, 12);
            this.label8.TabIndex = 0;
            this.label8.Text = "    스케줄러로그조회";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.cboContractId);
            this.panel3.Controls.Add(this.btn건수조회);
            this.panel3.Controls.Add(this.lb총건수);
            this.panel3.Controls.Add(this.btnDB축소);
            this.panel3.Controls.Add(this.label12);
            this.panel3.Controls.Add(this.btn테이블삭제생성);
            this.panel3.Controls.Add(this.btn삭제);
            this.panel3.Controls.Add(this.label5);
            this.panel3.Controls.Add(this.label6);
            this.panel3.Controls.Add(this.dtpLogTo);
            this.panel3.Controls.Add(this.dtpLogFrom);
            this.panel3.Controls.Add(this.btn조회);
            this.panel3.Controls.Add(this.label7);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 27);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(737, 60);
            this.panel3.TabIndex = 10;
            // 
            // cboContractId
            // 
            this.cboContractId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboContractId.FormattingEnabled = true;
            this.cboContractId.Location = new System.Drawing.Point(347, 7);
            this.cboContractId.Name = "cboContractId";
            this.cboContractId.Size = new System.Drawing.Size(121, 20);
            this.cboContractId.TabIndex = 69;
            this.cboContractId.SelectedIndexChanged += new System.EventHandler(this.cboContractId_SelectedIndexChanged);
            // 
            // btn건수조회
            // 
            this.btn건수조회.Location = new System.Drawing.Point(473, 6);
            this.btn건수조회.Name = "btn건수조회";
            this.btn건수조회.Size = new System.Drawing.Size(75, 23);
            this.btn건수조회.TabIndex = 68;
            this.btn건수조회.Text = "건수조회";
            this.btn건수조회.UseVisualStyleBackColor = true;
            this.btn건수조회.Click += new System.EventHandler(this.btn건수조회_Click);
            // 
            // lb총건수
            // 
            this.lb총건수.AutoSize = true;
            this.lb총건수.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lb총건수.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.lb총건수.Location = new System.Drawing.Point(101, 36);
            this.lb총건수.Name = "lb총건수";
            this.lb총건수.Size = new System.Drawing.Size(51, 12);
            this.lb총건수.TabIndex = 67;
            this.lb총건수.Text = "   0 건   ";
            this.lb총건수.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnDB축소
            // 
            this.btnDB축소.Location = new System.Drawing.Point(264, 31);
            this.btnDB축소.Name = "btnDB축소";
            this.btnDB축소.Size = new System.Drawing.Size(75, 23);
            this.btnDB축소.TabIndex = 64;
            this.btnDB축소.Text = "DB최적화";
            this.btnDB축소.UseVisualStyleBackColor = true;
            this.btnDB축소.Click += new System.EventHandler(this.btnDB축소_Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label12.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label12.Location = new System.Drawing.Point(12, 36);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(89, 12);
            this.label12.TabIndex = 65;
            this.label12.Text = "  검색 총건수 : ";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btn테이블삭제생성
            // 
            this.btn테이블삭제생성.Location = new System.Drawing.Point(342, 31);
            this.btn테이블삭제생성.Name = "btn테이블삭제생성";
            this.btn테이블삭제생성.Size = new System.Drawing.Size(110, 23);
            this.btn테이블삭제생성.TabIndex = 65;
            this.btn테이블삭제생성.Text = "테이블삭제/생성";
            this.btn테이블삭제생성.UseVisualStyleBackColor = true;
            this.btn테이블삭제생성.Click += new System.EventHandler(this.btn테이블삭제생성_Click);
            // 
            // btn삭제
            // 
            this.btn삭제.Location = new System.Drawing.Point(186, 31);
            this.btn삭제.Name = "btn삭제";
            this.btn삭제.Size = new System.Drawing.Size(75, 23);
            this.btn삭제.TabIndex = 63;
            this.btn삭제.Text = "로그삭제";
            this.btn삭제.UseVisualStyleBackColor = true;
            this.btn삭제.Click += new System.EventHandler(this.btn삭제_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(169, 12);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(14, 12);
            this.label5.TabIndex = 62;
            this.label5.Text = "~";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(9, 12);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 61;
            this.label6.Text = "조회기간";
            // 
            // dtpLogTo
            // 
            this.dtpLogTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpLogTo.Location = new System.Drawing.Point(186, 7);
            this.dtpLogTo.Name = "dtpLogTo";
            this.dtpLogTo.Size = new System.Drawing.Size(100, 21);
            this.dtpLogTo.TabIndex = 60;
            this.dtpLogTo.ValueChanged += new System.EventHandler(this.cboContractId_SelectedIndexChanged);
            // 
            // dtpLogFrom
            // 
            this.dtpLogFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpLogFrom.Location = new System.Drawing.Point(66, 7);
            this.dtpLogFrom.Name = "dtpLogFrom";
            this.dtpLogFrom.Size = new System.Drawing.Size(100, 21);
            this.dtpLogFrom.TabIndex = 59;
            this.dtpLogFrom.ValueChanged += new System.EventHandler(this.cboContractId_SelectedIndexChanged);
            // 
            // btn조회
            // 
            this.btn조회.Location = new System.Drawing.Point(550, 6);
            this.btn조회.Name = "btn조회";
            this.btn조회.Size = new System.Drawing.Size(75, 23);
            this.btn조회.TabIndex = 62;
            this.btn조회.Text = "내역조회";
            this.btn조회.UseVisualStyleBackColor = true;
            this.btn조회.Click += new System.EventHandler(this.btn조회_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(294, 12);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 3;
            this.label7.Text = "기업번호";
            // 
            // dgvLogList
            // 
            this.dgvLogList.AllowUserToAddRows = false;
            this.dgvLogList.AllowUserToDeleteRows = false;
            this.dgvLogList.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvLogList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvLogList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.NullValue = null;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvLogList.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvLogList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvLogList.Location = new System.Drawing.Point(0, 87);
            this.dgvLogList.MultiSelect = false;
            this.dgvLogList.Name = "dgvLogList";
            this.dgvLogList.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvLogList.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvLogList.RowTemplate.Height = 23;
            this.dgvLogList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvLogList.Size = new System.Drawing.Size(737, 521);
            this.dgvLogList.TabIndex = 11;
            this.dgvLogList.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvLogList_CellFormatting);
            // 
            // F2200
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(737, 608);
            this.Controls.Add(this.dgvLogList);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panelTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MinimizeBox = false;
            this.Name = "F2200";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "F2200";
            this.Load += new System.EventHandler(this.F2200_Load);
            this.panelTitle.ResumeLayout(false);
            this.panelTitle.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLogList)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panelTitle;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.DateTimePicker dtpLogTo;
        private System.Windows.Forms.DateTimePicker dtpLogFrom;
        private System.Windows.Forms.Button btn조회;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button btn삭제;
        private System.Windows.Forms.Button btn테이블삭제생성;
        private System.Windows.Forms.DataGridView dgvLogList;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button btnDB축소;
        private System.Windows.Forms.Label lb총건수;
        private System.Windows.Forms.Button btn건수조회;
        private System.Windows.Forms.ComboBox cboContractId;
    }
}
