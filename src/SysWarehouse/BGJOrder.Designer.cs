namespace TALTANO.YJ.LogisticsSystem.SysWarehouse
{
    partial class BGJOrder
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.txt_selectValue = new System.Windows.Forms.TextBox();
            this.btn_sove = new CCWin.SkinControl.SkinButton();
            this.sBtuRead = new CCWin.SkinControl.SkinButton();
            this.cardbtn = new CCWin.SkinControl.SkinButton();
            this.label2 = new System.Windows.Forms.Label();
            this.userlb = new System.Windows.Forms.Label();
            this.bgdaban1 = new System.Windows.Forms.Label();
            this.bgdaban2 = new System.Windows.Forms.Label();
            this.DBOrderList1 = new CCWin.SkinControl.SkinDataGridView();
            this.uid1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cytmallid1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.id1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.title1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kuans1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.shuliang1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.banno1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.memo1 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.DBOrderList2 = new CCWin.SkinControl.SkinDataGridView();
            this.uid2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cytmallid2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.id2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.title2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kuans2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.shuliang2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.banno2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.memo2 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.label6 = new System.Windows.Forms.Label();
            this.msgtxtb = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.DBOrderList1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DBOrderList2)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "订单号：";
            // 
            // txt_selectValue
            // 
            this.txt_selectValue.Location = new System.Drawing.Point(80, 18);
            this.txt_selectValue.Name = "txt_selectValue";
            this.txt_selectValue.Size = new System.Drawing.Size(300, 21);
            this.txt_selectValue.TabIndex = 1;
            // 
            // btn_sove
            // 
            this.btn_sove.BackColor = System.Drawing.Color.Transparent;
            this.btn_sove.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_sove.DownBack = null;
            this.btn_sove.Location = new System.Drawing.Point(395, 14);
            this.btn_sove.MouseBack = null;
            this.btn_sove.Name = "btn_sove";
            this.btn_sove.NormlBack = null;
            this.btn_sove.Size = new System.Drawing.Size(75, 28);
            this.btn_sove.TabIndex = 2;
            this.btn_sove.Text = "入仓";
            this.btn_sove.UseVisualStyleBackColor = false;
            this.btn_sove.Click += new System.EventHandler(this.btn_sove_Click);
            // 
            // sBtuRead
            // 
            this.sBtuRead.BackColor = System.Drawing.Color.Transparent;
            this.sBtuRead.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.sBtuRead.DownBack = null;
            this.sBtuRead.Location = new System.Drawing.Point(480, 14);
            this.sBtuRead.MouseBack = null;
            this.sBtuRead.Name = "sBtuRead";
            this.sBtuRead.NormlBack = null;
            this.sBtuRead.Size = new System.Drawing.Size(75, 28);
            this.sBtuRead.TabIndex = 3;
            this.sBtuRead.Text = "刷新";
            this.sBtuRead.UseVisualStyleBackColor = false;
            this.sBtuRead.Click += new System.EventHandler(this.sBtuRead_Click);
            // 
            // cardbtn
            // 
            this.cardbtn.BackColor = System.Drawing.Color.Transparent;
            this.cardbtn.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.cardbtn.DownBack = null;
            this.cardbtn.Location = new System.Drawing.Point(565, 14);
            this.cardbtn.MouseBack = null;
            this.cardbtn.Name = "cardbtn";
            this.cardbtn.NormlBack = null;
            this.cardbtn.Size = new System.Drawing.Size(75, 28);
            this.cardbtn.TabIndex = 4;
            this.cardbtn.Text = "打卡";
            this.cardbtn.UseVisualStyleBackColor = false;
            this.cardbtn.Click += new System.EventHandler(this.cardbtn_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(660, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 5;
            this.label2.Text = "打卡人：";
            // 
            // userlb
            // 
            this.userlb.AutoSize = true;
            this.userlb.Location = new System.Drawing.Point(715, 22);
            this.userlb.Name = "userlb";
            this.userlb.Size = new System.Drawing.Size(0, 12);
            this.userlb.TabIndex = 6;
            this.userlb.Text = "";
            // 
            // bgdaban1
            // 
            this.bgdaban1.AutoSize = true;
            this.bgdaban1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bgdaban1.Location = new System.Drawing.Point(20, 64);
            this.bgdaban1.Name = "bgdaban1";
            this.bgdaban1.Size = new System.Drawing.Size(72, 12);
            this.bgdaban1.TabIndex = 9;
            this.bgdaban1.Text = "大版号：";
            // 
            // bgdaban2
            // 
            this.bgdaban2.AutoSize = true;
            this.bgdaban2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bgdaban2.Location = new System.Drawing.Point(600, 64);
            this.bgdaban2.Name = "bgdaban2";
            this.bgdaban2.Size = new System.Drawing.Size(72, 12);
            this.bgdaban2.TabIndex = 10;
            this.bgdaban2.Text = "大版号：";
            // 
            // DBOrderList1
            // 
            this.DBOrderList1.AllowUserToAddRows = false;
            this.DBOrderList1.AllowUserToDeleteRows = false;
            this.DBOrderList1.AutoGenerateColumns = false;
            this.DBOrderList1.BackgroundColor = System.Drawing.Color.White;
            this.DBOrderList1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DBOrderList1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.uid1,
            this.cytmallid1,
            this.id1,
            this.title1,
            this.kuans1,
            this.shuliang1,
            this.banno1,
            this.memo1});
            this.DBOrderList1.Location = new System.Drawing.Point(20, 88);
            this.DBOrderList1.Name = "DBOrderList1";
            this.DBOrderList1.ReadOnly = true;
            this.DBOrderList1.RowHeadersVisible = false;
            this.DBOrderList1.RowTemplate.Height = 23;
            this.DBOrderList1.Size = new System.Drawing.Size(560, 380);
            this.DBOrderList1.TabIndex = 7;
            this.DBOrderList1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DBOrderList1_CellContentClick);
            // 
            // uid1
            // 
            this.uid1.DataPropertyName = "uid";
            this.uid1.HeaderText = "会员号";
            this.uid1.Name = "uid1";
            this.uid1.ReadOnly = true;
            this.uid1.Width = 60;
            // 
            // cytmallid1
            // 
            this.cytmallid1.DataPropertyName = "cytmallid";
            this.cytmallid1.HeaderText = "订单号";
            this.cytmallid1.Name = "cytmallid1";
            this.cytmallid1.ReadOnly = true;
            this.cytmallid1.Width = 100;
            // 
            // id1
            // 
            this.id1.DataPropertyName = "id";
            this.id1.HeaderText = "生产单号";
            this.id1.Name = "id1";
            this.id1.ReadOnly = true;
            this.id1.Width = 80;
            // 
            // title1
            // 
            this.title1.DataPropertyName = "title";
            this.title1.HeaderText = "状态";
            this.title1.Name = "title1";
            this.title1.ReadOnly = true;
            this.title1.Width = 80;
            // 
            // kuans1
            // 
            this.kuans1.DataPropertyName = "kuans";
            this.kuans1.HeaderText = "款数";
            this.kuans1.Name = "kuans1";
            this.kuans1.ReadOnly = true;
            this.kuans1.Width = 45;
            // 
            // shuliang1
            // 
            this.shuliang1.DataPropertyName = "shuliang";
            this.shuliang1.HeaderText = "数量";
            this.shuliang1.Name = "shuliang1";
            this.shuliang1.ReadOnly = true;
            this.shuliang1.Width = 50;
            // 
            // banno1
            // 
            this.banno1.DataPropertyName = "banno";
            this.banno1.HeaderText = "大版号";
            this.banno1.Name = "banno1";
            this.banno1.ReadOnly = true;
            this.banno1.Width = 80;
            // 
            // memo1
            // 
            this.memo1.HeaderText = "备注";
            this.memo1.Name = "memo1";
            this.memo1.ReadOnly = true;
            this.memo1.Text = "备注";
            this.memo1.UseColumnTextForButtonValue = true;
            this.memo1.Width = 45;
            // 
            // DBOrderList2
            // 
            this.DBOrderList2.AllowUserToAddRows = false;
            this.DBOrderList2.AllowUserToDeleteRows = false;
            this.DBOrderList2.AutoGenerateColumns = false;
            this.DBOrderList2.BackgroundColor = System.Drawing.Color.White;
            this.DBOrderList2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DBOrderList2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.uid2,
            this.cytmallid2,
            this.id2,
            this.title2,
            this.kuans2,
            this.shuliang2,
            this.banno2,
            this.memo2});
            this.DBOrderList2.Location = new System.Drawing.Point(600, 88);
            this.DBOrderList2.Name = "DBOrderList2";
            this.DBOrderList2.ReadOnly = true;
            this.DBOrderList2.RowHeadersVisible = false;
            this.DBOrderList2.RowTemplate.Height = 23;
            this.DBOrderList2.Size = new System.Drawing.Size(560, 380);
            this.DBOrderList2.TabIndex = 8;
            this.DBOrderList2.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DBOrderList2_CellContentClick);
            // 
            // uid2
            // 
            this.uid2.DataPropertyName = "uid";
            this.uid2.HeaderText = "会员号";
            this.uid2.Name = "uid2";
            this.uid2.ReadOnly = true;
            this.uid2.Width = 60;
            // 
            // cytmallid2
            // 
            this.cytmallid2.DataPropertyName = "cytmallid";
            this.cytmallid2.HeaderText = "订单号";
            this.cytmallid2.Name = "cytmallid2";
            this.cytmallid2.ReadOnly = true;
            this.cytmallid2.Width = 100;
            // 
            // id2
            // 
            this.id2.DataPropertyName = "id";
            this.id2.HeaderText = "生产单号";
            this.id2.Name = "id2";
            this.id2.ReadOnly = true;
            this.id2.Width = 80;
            // 
            // title2
            // 
            this.title2.DataPropertyName = "title";
            this.title2.HeaderText = "状态";
            this.title2.Name = "title2";
            this.title2.ReadOnly = true;
            this.title2.Width = 80;
            // 
            // kuans2
            // 
            this.kuans2.DataPropertyName = "kuans";
            this.kuans2.HeaderText = "款数";
            this.kuans2.Name = "kuans2";
            this.kuans2.ReadOnly = true;
            this.kuans2.Width = 45;
            // 
            // shuliang2
            // 
            this.shuliang2.DataPropertyName = "shuliang";
            this.shuliang2.HeaderText = "数量";
            this.shuliang2.Name = "shuliang2";
            this.shuliang2.ReadOnly = true;
            this.shuliang2.Width = 50;
            // 
            // banno2
            // 
            this.banno2.DataPropertyName = "banno";
            this.banno2.HeaderText = "大版号";
            this.banno2.Name = "banno2";
            this.banno2.ReadOnly = true;
            this.banno2.Width = 80;
            // 
            // memo2
            // 
            this.memo2.HeaderText = "备注";
            this.memo2.Name = "memo2";
            this.memo2.ReadOnly = true;
            this.memo2.Text = "备注";
            this.memo2.UseColumnTextForButtonValue = true;
            this.memo2.Width = 45;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(20, 480);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 11;
            this.label6.Text = "操作日志";
            // 
            // msgtxtb
            // 
            this.msgtxtb.Location = new System.Drawing.Point(20, 498);
            this.msgtxtb.Multiline = true;
            this.msgtxtb.Name = "msgtxtb";
            this.msgtxtb.ReadOnly = true;
            this.msgtxtb.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.msgtxtb.Size = new System.Drawing.Size(1140, 150);
            this.msgtxtb.TabIndex = 12;
            // 
            // BGJOrder
            // 
            this.ClientSize = new System.Drawing.Size(1180, 665);
            this.Controls.Add(this.msgtxtb);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.DBOrderList2);
            this.Controls.Add(this.DBOrderList1);
            this.Controls.Add(this.bgdaban2);
            this.Controls.Add(this.bgdaban1);
            this.Controls.Add(this.userlb);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cardbtn);
            this.Controls.Add(this.sBtuRead);
            this.Controls.Add(this.btn_sove);
            this.Controls.Add(this.txt_selectValue);
            this.Controls.Add(this.label1);
            this.Name = "BGJOrder";
            this.Text = "不干胶大版入仓";
            this.Load += new System.EventHandler(this.BGJOrder_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.BGJOrder_FormClosed);
            this.Click += new System.EventHandler(this.BGJOrder_Click);
            this.SizeChanged += new System.EventHandler(this.BGJOrder_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.DBOrderList1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DBOrderList2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txt_selectValue;
        private CCWin.SkinControl.SkinButton btn_sove;
        private CCWin.SkinControl.SkinButton sBtuRead;
        private CCWin.SkinControl.SkinButton cardbtn;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label userlb;
        private System.Windows.Forms.Label bgdaban1;
        private System.Windows.Forms.Label bgdaban2;
        private CCWin.SkinControl.SkinDataGridView DBOrderList1;
        private System.Windows.Forms.DataGridViewTextBoxColumn uid1;
        private System.Windows.Forms.DataGridViewTextBoxColumn cytmallid1;
        private System.Windows.Forms.DataGridViewTextBoxColumn id1;
        private System.Windows.Forms.DataGridViewTextBoxColumn title1;
        private System.Windows.Forms.DataGridViewTextBoxColumn kuans1;
        private System.Windows.Forms.DataGridViewTextBoxColumn shuliang1;
        private System.Windows.Forms.DataGridViewTextBoxColumn banno1;
        private System.Windows.Forms.DataGridViewButtonColumn memo1;
        private CCWin.SkinControl.SkinDataGridView DBOrderList2;
        private System.Windows.Forms.DataGridViewTextBoxColumn uid2;
        private System.Windows.Forms.DataGridViewTextBoxColumn cytmallid2;
        private System.Windows.Forms.DataGridViewTextBoxColumn id2;
        private System.Windows.Forms.DataGridViewTextBoxColumn title2;
        private System.Windows.Forms.DataGridViewTextBoxColumn kuans2;
        private System.Windows.Forms.DataGridViewTextBoxColumn shuliang2;
        private System.Windows.Forms.DataGridViewTextBoxColumn banno2;
        private System.Windows.Forms.DataGridViewButtonColumn memo2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox msgtxtb;
    }
}
