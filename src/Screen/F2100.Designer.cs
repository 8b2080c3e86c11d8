namespace NewInsManager.Screen
{
    partial class F2100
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
            this.panelMain = new System.Windows.Forms.Panel();
            this.Mainpanel = new System.Windows.Forms.Panel();
            this.해지계좌DataGrid = new System.Windows.Forms.DataGridView();
            this.panel19 = new System.Windows.Forms.Panel();
            this.btn원장갱신 = new System.Windows.Forms.Button();
            this.btn쿼리복사 = new System.Windows.Forms.Button();
            this.btn확인 = new System.Windows.Forms.Button();
            this.tb해지Status = new System.Windows.Forms.TextBox();
            this.panel10 = new System.Windows.Forms.Panel();
            this.btn초기화 = new System.Windows.Forms.Button();
            this.btn추가 = new System.Windows.Forms.Button();
            this.btn삭제 = new System.Windows.Forms.Button();
            this.pnl이자해지내역 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.cbo계좌선택 = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbo구분 = new System.Windows.Forms.ComboBox();
            this.txt거래후잔액 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txt내용 = new System.Windows.Forms.TextBox();
            this.TR_DATE = new System.Windows.Forms.DateTimePicker();
            this.label11 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txt적요 = new System.Windows.Forms.TextBox();
            this.txt거래금액 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.txt거래점명 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.해지계좌조회DataGrid = new System.Windows.Forms.DataGridView();
            this.pnl조회 = new System.Windows.Forms.Panel();
            this.label12 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.dtpTranTo = new System.Windows.Forms.DateTimePicker();
            this.dtpTranFrom = new System.Windows.Forms.DateTimePicker();
            this.lb계좌번호정보 = new System.Windows.Forms.Label();
            this.btn조회 = new System.Windows.Forms.Button();
            this.cbo계좌조회 = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.panelInfo = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.panelTitle = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.panelMain.SuspendLayout();
            this.Mainpanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.해지계좌DataGrid)).BeginInit();
            this.panel19.SuspendLayout();
            this.panel10.SuspendLayout();
            this.pnl이자해지내역.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.해지계좌조회DataGrid)).BeginInit();
            this.pnl조회.SuspendLayout();
            this.panelInfo.SuspendLayout();
            this.panelTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelMain
            // 
            this.panelMain.BackColor = System.Drawing.SystemColors.Control;
            this.panelMain.Controls.Add(this.Mainpanel);
            this.panelMain.Controls.Add(this.pnl이자해지내역);
            this.panelMain.Controls.Add(this.해지계좌조회DataGrid);
            this.panelMain.Controls.Add(this.pnl조회);
            this.panelMain.Controls.Add(this.panelInfo);
            this.panelMain.Controls.Add(this.panelTitle);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 0);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(1080, 591);
            this.panelMain.TabIndex = 2;
            // 
            // Mainpanel
            // 
            this.Mainpanel.Controls.Add(this.해지계좌DataGrid);
            this.Mainpanel.Controls.Add(this.panel19);
            this.Mainpanel.Controls.Add(this.tb해지Status);
            this.Mainpanel.Controls.Add(this.panel10);
            this.Mainpanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Mainpanel.Location = new System.Drawing.Point(0, 344);
            this.Mainpanel.Name = "Mainpanel";
            this.Mainpanel.Size = new System.Drawing.Size(1080, 247);
            this.Mainpanel.TabIndex = 3;
            // 
            // 해지계좌DataGrid
            // 
            this.해지계좌DataGrid.BackgroundColor = System.Drawing.Color.White;
            this.해지계좌DataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.해지계좌DataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.해지계좌DataGrid.Location = new System.Drawing.Point(0, 32);
            this.해지계좌DataGrid.Name = "해지계좌DataGrid";
            this.해지계좌DataGrid.RowHeadersVisible = false;
            this.해지계좌DataGrid.RowTemplate.Height = 23;
            this.해지계좌DataGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.해지계좌DataGrid.Size = new System.Drawing.Size(1080, 103);
            this.해지계좌DataGrid.TabIndex = 14;
            // 
            // panel19
            // 
            this.panel19.Controls.Add(this.btn원장갱신);
            this.panel19.Controls.Add(this.btn쿼리복사);
            this.panel19.Controls.Add(this.btn확인);
            this.panel19.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel19.Location = new System.Drawing.Point(0, 135);
            this.panel19.Name = "panel19";
            this.panel19.Size = new System.Drawing.Size(1080, 32);
            this.panel19.TabIndex = 9;
            // 
            // btn원장갱신
            // 
            this.btn원장갱신.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn원장갱신.Location = new System.Drawing.Point(1002, 5);
            this.btn원장갱신.Name = "btn원장갱신";
            this.btn원장갱신.Size = new System.Drawing.Size(75, 23);
            this.btn원장갱신.TabIndex = 17;
            this.btn원장갱신.Text = "원장갱신";
            this.btn원장갱신.UseVisualStyleBackColor = true;
            this.btn원장갱신.Click += new System.EventHandler(this.btn원장갱신_Click);
            // 
            // btn쿼리복사
            // 
            this.btn쿼리복사.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn쿼리복사.Location = new System.Drawing.Point(847, 5);
            this.btn쿼리복사.Name = "btn쿼리복사";
            this.btn쿼리복사.Size = new System.Drawing.Size(75, 23);
            this.btn쿼리복사.TabIndex = 15;
            this.btn쿼리복사.Text = "쿼리복사";
            this.btn쿼리복사.UseVisualStyleBackColor = true;
            this.btn쿼리복사.Click += new System.EventHandler(this.btn쿼리복사_Click);
            // 
            // btn확인
            // 
            this.btn확인.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn확인.Location = new System.Drawing.Point(925, 5);
            this.btn확인.Name = "btn확인";
            this.btn확인.Size = new System.Drawing.Size(75, 23);
            this.btn확인.TabIndex = 16;
            this.btn확인.Text = "DB저장";
            this.btn확인.UseVisualStyleBackColor = true;
            this.btn확인.Click += new System.EventHandler(this.btn확인_Click);
            // 
            // tb해지Status
            // 
            this.tb해지Status.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tb해지Status.Location = new System.Drawing.Point(0, 167);
            this.tb해지Status.Multiline = true;
            this.tb해지Status.Name = "tb해지Status";
            this.tb해지Status.Size = new System.Drawing.Size(1080, 80);
            this.tb해지Status.TabIndex = 19;
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.btn초기화);
            this.panel10.Controls.Add(this.btn추가);
            this.panel10.Controls.Add(this.btn삭제);
            this.panel10.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel10.Location = new System.Drawing.Point(0, 0);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(1080, 32);
            this.panel10.TabIndex = 0;
            // 
            // btn초기화
            // 
            this.btn초기화.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn초기화.Location = new System.Drawing.Point(847, 5);
            this.btn초기화.Name = "btn초기화";
            this.btn초기화.Size = new System.Drawing.Size(75, 23);
            this.btn초기화.TabIndex = 14;
            this.btn초기화.Text = "초기화";
            this.btn초기화.UseVisualStyleBackColor = true;
            this.btn초기화.Click += new System.EventHandler(this.btn초기화_Click);
            // 
            // btn추가
            // 
            this.btn추가.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn추가.Location = new System.Drawing.Point(925, 5);
            this.btn추가.Name = "btn추가";
            this.btn추가.Size = new System.Drawing.Size(75, 23);
            this.btn추가.TabIndex = 12;
            this.btn추가.Text = "추가";
            this.btn추가.UseVisualStyleBackColor = true;
            this.btn추가.Click += new System.EventHandler(this.btn추가_Click);
            // 
            // btn삭제
            // 
            this.btn삭제.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn삭제.Location = new System.Drawing.Point(1002, 5);
            this.btn삭제.Name = "btn삭제";
            this.btn삭제.Size = new System.Drawing.Size(75, 23);
            this.btn삭제.TabIndex = 13;
            this.btn삭제.Text = "삭제";
            this.btn삭제.UseVisualStyleBackColor = true;
            this.btn삭제.Click += new System.EventHandler(this.btn삭제_Click);
            // 
            // pnl이자해지내역
            // 
            this.pnl이자해지내역.BackColor = System.Drawing.SystemColors.Control;
            this.pnl이자해지내역.Controls.Add(this.label4);
            this.pnl이자해지내역.Controls.Add(this.cbo계좌선택);
            this.pnl이자해지내역.Controls.Add(this.label3);
            this.pnl이자해지내역.Controls.Add(this.cbo구분);
            this.pnl이자해지내역.Controls.Add(this.txt거래후잔액);
            this.pnl이자해지내역.Controls.Add(this.label5);
            this.pnl이자해지내역.Controls.Add(this.txt내용);
            this.pnl이자해지내역.Controls.Add(this.TR_DATE);
            this.pnl이자해지내역.Controls.Add(this.label11);
            this.pnl이자해지내역.Controls.Add(this.label9);
            this.pnl이자해지내역.Controls.Add(this.label6);
            this.pnl이자해지내역.Controls.Add(this.txt적요);
            this.pnl이자해지내역.Controls.Add(this.txt거래금액);
            this.pnl이자해지내역.Controls.Add(this.label7);
            this.pnl이자해지내역.Controls.Add(this.label10);
            this.pnl이자해지내역.Controls.Add(this.txt거래점명);
            this.pnl이자해지내역.Controls.Add(this.label8);
            this.pnl이자해지내역.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl이자해지내역.Location = new System.Drawing.Point(0, 259);
            this.pnl이자해지내역.Name = "pnl이자해지내역";
            this.pnl이자해지내역.Size = new System.Drawing.Size(1080, 85);
            this.pnl이자해지내역.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label4.Location = new System.Drawing.Point(11, 10);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(121, 12);
            this.label4.TabIndex = 0;
            this.label4.Text = "이자/해지내역 입력";
            // 
            // cbo계좌선택
            // 
            this.cbo계좌선택.FormattingEnabled = true;
            this.cbo계좌선택.Location = new System.Drawing.Point(67, 30);
            this.cbo계좌선택.Name = "cbo계좌선택";
            this.cbo계좌선택.Size = new System.Drawing.Size(215, 20);
            this.cbo계좌선택.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label3.Location = new System.Drawing.Point(12, 34);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "계좌번호";
            // 
            // cbo구분
            // 
            this.cbo구분.DropDownHeight = 110;
            this.cbo구분.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo구분.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.cbo구분.FormattingEnabled = true;
            this.cbo구분.IntegralHeight = false;
            this.cbo구분.ItemHeight = 12;
            this.cbo구분.Location = new System.Drawing.Point(322, 30);
            this.cbo구분.MaxDropDownItems = 10;
            this.cbo구분.Name = "cbo구분";
            this.cbo구분.Size = new System.Drawing.Size(120, 20);
            this.cbo구분.Sorted = true;
            this.cbo구분.TabIndex = 5;
            this.cbo구분.SelectedIndexChanged += new System.EventHandler(this.cbo구분_SelectedIndexChanged);
            // 
            // txt거래후잔액
            // 
            this.txt거래후잔액.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txt거래후잔액.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txt거래후잔액.Location = new System.Drawing.Point(905, 30);
            this.txt거래후잔액.Name = "txt거래후잔액";
            this.txt거래후잔액.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txt거래후잔액.Size = new System.Drawing.Size(150, 21);
            this.txt거래후잔액.TabIndex = 8;
            this.txt거래후잔액.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt거래후잔액.TextChanged += new System.EventHandler(this.TxtCommaChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(290, 34);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(29, 12);
            this.label5.TabIndex = 0;
            this.label5.Text = "구분";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txt내용
            // 
            this.txt내용.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txt내용.Location = new System.Drawing.Point(672, 56);
            this.txt내용.Name = "txt내용";
            this.txt내용.Size = new System.Drawing.Size(383, 21);
            this.txt내용.TabIndex = 11;
            this.txt내용.TextChanged += new System.EventHandler(this.TxtMaxLength);
            // 
            // TR_DATE
            // 
            this.TR_DATE.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.TR_DATE.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.TR_DATE.Location = new System.Drawing.Point(506, 31);
            this.TR_DATE.Name = "TR_DATE";
            this.TR_DATE.Size = new System.Drawing.Size(102, 21);
            this.TR_DATE.TabIndex = 6;
            this.TR_DATE.Value = new System.DateTime(2021, 3, 19, 0, 0, 0, 0);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(642, 61);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(29, 12);
            this.label11.TabIndex = 5;
            this.label11.Text = "내용";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(833, 34);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(69, 12);
            this.label9.TabIndex = 2;
            this.label9.Text = "거래후 잔액";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(451, 35);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 0;
            this.label6.Text = "거래일자";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txt적요
            // 
            this.txt적요.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txt적요.Location = new System.Drawing.Point(323, 56);
            this.txt적요.Name = "txt적요";
            this.txt적요.Size = new System.Drawing.Size(285, 21);
            this.txt적요.TabIndex = 10;
            this.txt적요.TextChanged += new System.EventHandler(this.TxtMaxLength);
            // 
            // txt거래금액
            // 
            this.txt거래금액.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txt거래금액.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txt거래금액.Location = new System.Drawing.Point(672, 30);
            this.txt거래금액.Name = "txt거래금액";
            this.txt거래금액.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txt거래금액.Size = new System.Drawing.Size(150, 21);
            this.txt거래금액.TabIndex = 7;
            this.txt거래금액.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt거래금액.TextChanged += new System.EventHandler(this.TxtCommaChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(616, 34);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 0;
            this.label7.Text = "거래금액";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(292, 60);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(29, 12);
            this.label10.TabIndex = 3;
            this.label10.Text = "적요";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txt거래점명
            // 
            this.txt거래점명.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txt거래점명.Location = new System.Drawing.Point(67, 56);
            this.txt거래점명.Name = "txt거래점명";
            this.txt거래점명.Size = new System.Drawing.Size(215, 21);
            this.txt거래점명.TabIndex = 9;
            this.txt거래점명.TextChanged += new System.EventHandler(this.TxtMaxLength);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(11, 60);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 12);
            this.label8.TabIndex = 0;
            this.label8.Text = "거래점명";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // 해지계좌조회DataGrid
            // 
            this.해지계좌조회DataGrid.AllowUserToAddRows = false;
            this.해지계좌조회DataGrid.AllowUserToDeleteRows = false;
            this.해지계좌조회DataGrid.AllowUserToResizeRows = false;
            this.해지계좌조회DataGrid.BackgroundColor = System.Drawing.Color.White;
            this.해지계좌조회DataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.해지계좌조회DataGrid.Dock = System.Windows.Forms.DockStyle.Top;
            this.해지계좌조회DataGrid.Location = new System.Drawing.Point(0, 149);
            this.해지계좌조회DataGrid.Name = "해지계좌조회DataGrid";
            this.해지계좌조회DataGrid.ReadOnly = true;
            this.해지계좌조회DataGrid.RowHeadersVisible = false;
            this.해지계좌조회DataGrid.RowTemplate.Height = 23;
            this.해지계좌조회DataGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.해지계좌조회DataGrid.Size = new System.Drawing.Size(1080, 110);
            this.해지계좌조회DataGrid.TabIndex = 20;
            // 
            // pnl조회
            // 
            this.pnl조회.BackColor = System.Drawing.SystemColors.Control;
            this.pnl조회.Controls.Add(this.label12);
            this.pnl조회.Controls.Add(this.label16);
            this.pnl조회.Controls.Add(this.dtpTranTo);
            this.pnl조회.Controls.Add(this.dtpTranFrom);
            this.pnl조회.Controls.Add(this.lb계좌번호정보);
            this.pnl조회.Controls.Add(this.btn조회);
            this.pnl조회.Controls.Add(this.cbo계좌조회);
            this.pnl조회.Controls.Add(this.label15);
            this.pnl조회.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl조회.Location = new System.Drawing.Point(0, 97);
            this.pnl조회.Name = "pnl조회";
            this.pnl조회.Size = new System.Drawing.Size(1080, 52);
            this.pnl조회.TabIndex = 3;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(448, 11);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(14, 12);
            this.label12.TabIndex = 66;
            this.label12.Text = "~";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(288, 10);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(53, 12);
            this.label16.TabIndex = 65;
            this.label16.Text = "조회기간";
            // 
            // dtpTranTo
            // 
            this.dtpTranTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpTranTo.Location = new System.Drawing.Point(465, 6);
            this.dtpTranTo.Name = "dtpTranTo";
            this.dtpTranTo.Size = new System.Drawing.Size(100, 21);
            this.dtpTranTo.TabIndex = 64;
            // 
            // dtpTranFrom
            // 
            this.dtpTranFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpTranFrom.Location = new System.Drawing.Point(345, 6);
            this.dtpTranFrom.Name = "dtpTranFrom";
            this.dtpTranFrom.Size = new System.Drawing.Size(100, 21);
            this.dtpTranFrom.TabIndex = 63;
            // 
            // lb계좌번호정보
            // 
            this.lb계좌번호정보.AutoSize = true;
            this.lb계좌번호정보.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lb계좌번호정보.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lb계좌번호정보.Location = new System.Drawing.Point(6, 32);
            this.lb계좌번호정보.Name = "lb계좌번호정보";
            this.lb계좌번호정보.Size = new System.Drawing.Size(388, 12);
            this.lb계좌번호정보.TabIndex = 17;
            this.lb계좌번호정보.Text = "     잔액(BALANCE)은 [], 지불가능잔액(AMT_JI_AVAIL)은 [] 입니다.";
            this.lb계좌번호정보.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btn조회
            // 
            this.btn조회.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn조회.Location = new System.Drawing.Point(568, 5);
            this.btn조회.Name = "btn조회";
            this.btn조회.Size = new System.Drawing.Size(75, 23);
            this.btn조회.TabIndex = 16;
            this.btn조회.Text = "조회";
            this.btn조회.UseVisualStyleBackColor = true;
            this.btn조회.Click += new System.EventHandler(this.btn조회_Click);
            // 
            // cbo계좌조회
            // 
            this.cbo계좌조회.FormattingEnabled = true;
            this.cbo계좌조회.Location = new System.Drawing.Point(67, 6);
            this.cbo계좌조회.Name = "cbo계좌조회";
            this.cbo계좌조회.Size = new System.Drawing.Size(215, 20);
            this.cbo계좌조회.TabIndex = 3;
            this.cbo계좌조회.SelectedIndexChanged += new System.EventHandler(this.cbo계좌조회_SelectedIndexChanged);
            this.cbo계좌조회.TextChanged += new System.EventHandler(this.cbo계좌조회_TextChanged);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label15.Location = new System.Drawing.Point(12, 10);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(53, 12);
            this.label15.TabIndex = 0;
            this.label15.Text = "계좌번호";
            // 
            // panelInfo
            // 
            this.panelInfo.Controls.Add(this.label2);
            this.panelInfo.Controls.Add(this.label14);
            this.panelInfo.Controls.Add(this.label13);
            this.panelInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelInfo.Location = new System.Drawing.Point(0, 27);
            this.panelInfo.Name = "panelInfo";
            this.panelInfo.Size = new System.Drawing.Size(1080, 70);
            this.panelInfo.TabIndex = 7;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label2.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.label2.Location = new System.Drawing.Point(12, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(821, 12);
            this.label2.TabIndex = 4;
            this.label2.Text = "  [DB저장]버튼은 그리드에 있는 계좌거래내역을 저장하는 버튼입니다. 원장테이블도 갱신이 필요한 경우 [원장갱신]버튼을 클릭하여 주시기 바랍니다.";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label14.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.label14.Location = new System.Drawing.Point(12, 29);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(493, 12);
            this.label14.TabIndex = 3;
            this.label14.Text = "  이자/해지내역 입력 항목 중 구분은 TR_IPJI_GBN의 입금(1), 출금(2)의 값을 의미합니다.";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label13.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.label13.Location = new System.Drawing.Point(12, 9);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(653, 12);
            this.label13.TabIndex = 2;
            this.label13.Text = "  계좌번호는 자유입출예금, 정기예금/적금만 보여집니다. (계좌번호 콤보박스에 계좌를 입력하면 필터되어 보여집니다.)";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelTitle
            // 
            this.panelTitle.Controls.Add(this.label1);
            this.panelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTitle.Location = new System.Drawing.Point(0, 0);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Size = new System.Drawing.Size(1080, 27);
            this.panelTitle.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label1.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.label1.Location = new System.Drawing.Point(4, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(103, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "    해지계좌등록";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // F2100
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1080, 591);
            this.Controls.Add(this.panelMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "F2100";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "F2100";
            this.panelMain.ResumeLayout(false);
            this.Mainpanel.ResumeLayout(false);
            this.Mainpanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.해지계좌DataGrid)).EndInit();
            this.panel19.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            this.pnl이자해지내역.ResumeLayout(false);
            this.pnl이자해지내역.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.해지계좌조회DataGrid)).EndInit();
            this.pnl조회.ResumeLayout(false);
            this.pnl조회.PerformLayout();
            this.panelInfo.ResumeLayout(false);
            this.panelInfo.PerformLayout();
            this.panelTitle.ResumeLayout(false);
            this.panelTitle.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.Panel panel19;
        private System.Windows.Forms.Button btn확인;
        private System.Windows.Forms.Panel Mainpanel;
        private System.Windows.Forms.DataGridView 해지계좌DataGrid;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Button btn삭제;
        private System.Windows.Forms.Panel pnl이자해지내역;
        private System.Windows.Forms.TextBox txt내용;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txt적요;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txt거래점명;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txt거래후잔액;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txt거래금액;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.DateTimePicker TR_DATE;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cbo구분;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btn추가;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panelInfo;
        private System.Windows.Forms.ComboBox cbo계좌선택;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panelTitle;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Button btn초기화;
        private System.Windows.Forms.Button btn쿼리복사;
        private System.Windows.Forms.TextBox tb해지Status;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Button btn원장갱신;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DataGridView 해지계좌조회DataGrid;
        private System.Windows.Forms.Panel pnl조회;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox cbo계좌조회;
        private System.Windows.Forms.Button btn조회;
        private System.Windows.Forms.Label lb계좌번호정보;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.DateTimePicker dtpTranTo;
        private System.Windows.Forms.DateTimePicker dtpTranFrom;
    }
}
