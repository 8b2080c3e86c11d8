namespace NewInsManager.Screen
{
    partial class F3400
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.panelTitle = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.txt쿼리1 = new System.Windows.Forms.TextBox();
            this.panelInfo_기업번호_맞춤 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.btn쿼리실행1 = new System.Windows.Forms.Button();
            this.btn암호화해제 = new System.Windows.Forms.Button();
            this.btn암호화설정 = new System.Windows.Forms.Button();
            this.chkListDataTable = new System.Windows.Forms.CheckedListBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn전체선택해제 = new System.Windows.Forms.Button();
            this.btn쿼리보기 = new System.Windows.Forms.Button();
            this.chk개인정보 = new System.Windows.Forms.CheckBox();
            this.chk비밀번호 = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnTableSelect = new System.Windows.Forms.Button();
            this.cbo암호화방식Af = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cbo암호화방식Be = new System.Windows.Forms.ComboBox();
            this.label32 = new System.Windows.Forms.Label();
            this.btnCryptChange = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.chk개인정보암호화 = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cbo암호화방식 = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.btn적용 = new System.Windows.Forms.Button();
            this.panelTitle.SuspendLayout();
            this.panelInfo_기업번호_맞춤.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTitle
            // 
            this.panelTitle.Controls.Add(this.label8);
            this.panelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTitle.Location = new System.Drawing.Point(0, 0);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Size = new System.Drawing.Size(1019, 27);
            this.panelTitle.TabIndex = 10;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label8.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.label8.Location = new System.Drawing.Point(4, 8);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(126, 12);
            this.label8.TabIndex = 0;
            this.label8.Text = "    암호화 설정 변경";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txt쿼리1
            // 
            this.txt쿼리1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt쿼리1.Location = new System.Drawing.Point(0, 132);
            this.txt쿼리1.Multiline = true;
            this.txt쿼리1.Name = "txt쿼리1";
            this.txt쿼리1.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txt쿼리1.Size = new System.Drawing.Size(1019, 476);
            this.txt쿼리1.TabIndex = 13;
            // 
            // panelInfo_기업번호_맞춤
            // 
            this.panelInfo_기업번호_맞춤.BackColor = System.Drawing.SystemColors.Control;
            this.panelInfo_기업번호_맞춤.Controls.Add(this.label2);
            this.panelInfo_기업번호_맞춤.Controls.Add(this.btn쿼리실행1);
            this.panelInfo_기업번호_맞춤.Controls.Add(this.btn암호화해제);
            this.panelInfo_기업번호_맞춤.Controls.Add(this.btn암호화설정);
            this.panelInfo_기업번호_맞춤.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelInfo_기업번호_맞춤.Location = new System.Drawing.Point(0, 27);
            this.panelInfo_기업번호_맞춤.Name = "panelInfo_기업번호_맞춤";
            this.panelInfo_기업번호_맞춤.Size = new System.Drawing.Size(1019, 35);
            this.panelInfo_기업번호_맞춤.TabIndex = 12;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 11);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(143, 12);
            this.label2.TabIndex = 73;
            this.label2.Text = "▶ 1.개인정보암호화 컬럼";
            // 
            // btn쿼리실행1
            // 
            this.btn쿼리실행1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn쿼리실행1.Location = new System.Drawing.Point(939, 6);
            this.btn쿼리실행1.Name = "btn쿼리실행1";
            this.btn쿼리실행1.Size = new System.Drawing.Size(75, 23);
            this.btn쿼리실행1.TabIndex = 71;
            this.btn쿼리실행1.Text = "쿼리실행";
            this.btn쿼리실행1.UseVisualStyleBackColor = true;
            this.btn쿼리실행1.Click += new System.EventHandler(this.Btn쿼리실행1_Click);
            // 
            // btn암호화해제
            // 
            this.btn암호화해제.Location = new System.Drawing.Point(242, 6);
            this.btn암호화해제.Name = "btn암호화해제";
            this.btn암호화해제.Size = new System.Drawing.Size(75, 23);
            this.btn암호화해제.TabIndex = 70;
            this.btn암호화해제.Text = "암호화해제";
            this.btn암호화해제.UseVisualStyleBackColor = true;
            this.btn암호화해제.Click += new System.EventHandler(this.Btn암호화해제_Click);
            // 
            // btn암호화설정
            // 
            this.btn암호화설정.BackColor = System.Drawing.SystemColors.Control;
            this.btn암호화설정.Location = new System.Drawing.Point(161, 6);
            this.btn암호화설정.Name = "btn암호화설정";
            this.btn암호화설정.Size = new System.Drawing.Size(75, 23);
            this.btn암호화설정.TabIndex = 29;
            this.btn암호화설정.Text = "암호화설정";
            this.btn암호화설정.UseVisualStyleBackColor = true;
            this.btn암호화설정.Click += new System.EventHandler(this.Btn암호화설정_Click);
            // 
            // chkListDataTable
            // 
            this.chkListDataTable.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.chkListDataTable.CheckOnClick = true;
            this.chkListDataTable.FormattingEnabled = true;
            this.chkListDataTable.Location = new System.Drawing.Point(161, 100);
            this.chkListDataTable.Name = "chkListDataTable";
            this.chkListDataTable.Size = new System.Drawing.Size(155, 194);
            this.chkListDataTable.TabIndex = 14;
            this.chkListDataTable.Visible = false;
            this.chkListDataTable.Leave += new System.EventHandler(this.ChkListDataTable_Leave);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.Controls.Add(this.btn전체선택해제);
            this.panel1.Controls.Add(this.btn쿼리보기);
            this.panel1.Controls.Add(this.chk개인정보);
            this.panel1.Controls.Add(this.chk비밀번호);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.btnTableSelect);
            this.panel1.Controls.Add(this.cbo암호화방식Af);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.cbo암호화방식Be);
            this.panel1.Controls.Add(this.label32);
            this.panel1.Controls.Add(this.btnCryptChange);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 62);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1019, 35);
            this.panel1.TabIndex = 13;
            // 
            // btn전체선택해제
            // 
            this.btn전체선택해제.Location = new System.Drawing.Point(242, 6);
            this.btn전체선택해제.Name = "btn전체선택해제";
            this.btn전체선택해제.Size = new System.Drawing.Size(98, 23);
            this.btn전체선택해제.TabIndex = 81;
            this.btn전체선택해제.Text = "전체선택/해제";
            this.btn전체선택해제.UseVisualStyleBackColor = true;
            this.btn전체선택해제.Click += new System.EventHandler(this.Btn전체선택해제_Click);
            // 
            // btn쿼리보기
            // 
            this.btn쿼리보기.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn쿼리보기.Location = new System.Drawing.Point(858, 6);
            this.btn쿼리보기.Name = "btn쿼리보기";
            this.btn쿼리보기.Size = new System.Drawing.Size(75, 23);
            this.btn쿼리보기.TabIndex = 80;
            this.btn쿼리보기.Text = "쿼리보기";
            this.btn쿼리보기.UseVisualStyleBackColor = true;
            this.btn쿼리보기.Click += new System.EventHandler(this.Btn쿼리보기_Click);
            // 
            // chk개인정보
            // 
            this.chk개인정보.AutoSize = true;
            this.chk개인정보.Location = new System.Drawing.Point(762, 10);
            this.chk개인정보.Name = "chk개인정보";
            this.chk개인정보.Size = new System.Drawing.Size(72, 16);
            this.chk개인정보.TabIndex = 79;
            this.chk개인정보.Text = "개인정보";
            this.chk개인정보.UseVisualStyleBackColor = true;
            // 
            // chk비밀번호
            // 
            this.chk비밀번호.AutoSize = true;
            this.chk비밀번호.Checked = true;
            this.chk비밀번호.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk비밀번호.Location = new System.Drawing.Point(684, 10);
            this.chk비밀번호.Name = "chk비밀번호";
            this.chk비밀번호.Size = new System.Drawing.Size(72, 16);
            this.chk비밀번호.TabIndex = 78;
            this.chk비밀번호.Text = "비밀번호";
            this.chk비밀번호.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 11);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(143, 12);
            this.label3.TabIndex = 77;
            this.label3.Text = "▶ 2.데이터 마이그레이션";
            // 
            // btnTableSelect
            // 
            this.btnTableSelect.Location = new System.Drawing.Point(161, 6);
            this.btnTableSelect.Name = "btnTableSelect";
            this.btnTableSelect.Size = new System.Drawing.Size(75, 23);
            this.btnTableSelect.TabIndex = 76;
            this.btnTableSelect.Text = "테이블선택";
            this.btnTableSelect.UseVisualStyleBackColor = true;
            this.btnTableSelect.Click += new System.EventHandler(this.BtnTableSelect_Click);
            // 
            // cbo암호화방식Af
            // 
            this.cbo암호화방식Af.DisplayMember = "key";
            this.cbo암호화방식Af.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo암호화방식Af.FormattingEnabled = true;
            this.cbo암호화방식Af.Location = new System.Drawing.Point(568, 8);
            this.cbo암호화방식Af.Name = "cbo암호화방식Af";
            this.cbo암호화방식Af.Size = new System.Drawing.Size(110, 20);
            this.cbo암호화방식Af.TabIndex = 75;
            this.cbo암호화방식Af.ValueMember = "value";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(533, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 74;
            this.label1.Text = ">>>";
            // 
            // cbo암호화방식Be
            // 
            this.cbo암호화방식Be.DisplayMember = "key";
            this.cbo암호화방식Be.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo암호화방식Be.FormattingEnabled = true;
            this.cbo암호화방식Be.Location = new System.Drawing.Point(417, 8);
            this.cbo암호화방식Be.Name = "cbo암호화방식Be";
            this.cbo암호화방식Be.Size = new System.Drawing.Size(110, 20);
            this.cbo암호화방식Be.TabIndex = 73;
            this.cbo암호화방식Be.ValueMember = "value";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(346, 11);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(65, 12);
            this.label32.TabIndex = 72;
            this.label32.Text = "암호화방식";
            // 
            // btnCryptChange
            // 
            this.btnCryptChange.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCryptChange.Location = new System.Drawing.Point(939, 6);
            this.btnCryptChange.Name = "btnCryptChange";
            this.btnCryptChange.Size = new System.Drawing.Size(75, 23);
            this.btnCryptChange.TabIndex = 71;
            this.btnCryptChange.Text = "데이터변경";
            this.btnCryptChange.UseVisualStyleBackColor = true;
            this.btnCryptChange.Click += new System.EventHandler(this.BtnCryptChange_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.Control;
            this.panel2.Controls.Add(this.chk개인정보암호화);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.cbo암호화방식);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.btn적용);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 97);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1019, 35);
            this.panel2.TabIndex = 15;
            // 
            // chk개인정보암호화
            // 
            this.chk개인정보암호화.AutoSize = true;
            this.chk개인정보암호화.Checked = true;
            this.chk개인정보암호화.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk개인정보암호화.Location = new System.Drawing.Point(346, 10);
            this.chk개인정보암호화.Name = "chk개인정보암호화";
            this.chk개인정보암호화.Size = new System.Drawing.Size(108, 16);
            this.chk개인정보암호화.TabIndex = 78;
            this.chk개인정보암호화.Text = "개인정보암호화";
            this.chk개인정보암호화.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 11);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(119, 12);
            this.label4.TabIndex = 77;
            this.label4.Text = "▶ 3.암호화설정 적용";
            // 
            // cbo암호화방식
            // 
            this.cbo암호화방식.DisplayMember = "key";
            this.cbo암호화방식.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo암호화방식.FormattingEnabled = true;
            this.cbo암호화방식.Location = new System.Drawing.Point(230, 8);
            this.cbo암호화방식.Name = "cbo암호화방식";
            this.cbo암호화방식.Size = new System.Drawing.Size(110, 20);
            this.cbo암호화방식.TabIndex = 73;
            this.cbo암호화방식.ValueMember = "value";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(159, 11);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 12);
            this.label6.TabIndex = 72;
            this.label6.Text = "암호화방식";
            // 
            // btn적용
            // 
            this.btn적용.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn적용.Location = new System.Drawing.Point(939, 6);
            this.btn적용.Name = "btn적용";
            this.btn적용.Size = new System.Drawing.Size(75, 23);
            this.btn적용.TabIndex = 71;
            this.btn적용.Text = "적용";
            this.btn적용.UseVisualStyleBackColor = true;
            this.btn적용.Click += new System.EventHandler(this.Btn적용_Click);
            // 
            // F3400
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1019, 608);
            this.Controls.Add(this.chkListDataTable);
            this.Controls.Add(this.txt쿼리1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panelInfo_기업번호_맞춤);
            this.Controls.Add(this.panelTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "F3400";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "F3100";
            this.panelTitle.ResumeLayout(false);
            this.panelTitle.PerformLayout();
            this.panelInfo_기업번호_맞춤.ResumeLayout(false);
            this.panelInfo_기업번호_맞춤.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panelTitle;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Panel panelInfo_기업번호_맞춤;
        private System.Windows.Forms.Button btn쿼리실행1;
        private System.Windows.Forms.Button btn암호화해제;
        private System.Windows.Forms.Button btn암호화설정;
        private System.Windows.Forms.TextBox txt쿼리1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnCryptChange;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.ComboBox cbo암호화방식Be;
        private System.Windows.Forms.ComboBox cbo암호화방식Af;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckedListBox chkListDataTable;
        private System.Windows.Forms.Button btnTableSelect;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox chk개인정보;
        private System.Windows.Forms.CheckBox chk비밀번호;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.CheckBox chk개인정보암호화;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cbo암호화방식;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btn적용;
        private System.Windows.Forms.Button btn쿼리보기;
        private System.Windows.Forms.Button btn전체선택해제;
    }
}
