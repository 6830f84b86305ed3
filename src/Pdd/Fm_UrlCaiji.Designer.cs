namespace Pdd
{
    partial class Fm_UrlCaiji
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Fm_UrlCaiji));
            this.dgv_UrlCaiji = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewLinkColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.btn_Enter = new System.Windows.Forms.Button();
            this.btn_del_goods = new System.Windows.Forms.Button();
            this.lbl1 = new System.Windows.Forms.Label();
            this.txt_wangzhi = new System.Windows.Forms.TextBox();
            this.btn_zhuandao = new System.Windows.Forms.Button();
            this.btn_zhuaqu = new System.Windows.Forms.Button();
            this.btn_DaoChu = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.btn_Quanxuan = new System.Windows.Forms.Button();
            this.btn_Quanbuxuan = new System.Windows.Forms.Button();
            this.btn_FanXuan = new System.Windows.Forms.Button();
            this.btn_houtui = new System.Windows.Forms.Button();
            this.btn_Qianjin = new System.Windows.Forms.Button();
            this.btn_ZhanTie = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbl_jindu = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.btn_clear = new System.Windows.Forms.Button();
            this.btn_stop = new System.Windows.Forms.Button();
            this.btn_zanting = new System.Windows.Forms.Button();
            this.btn_jixu = new System.Windows.Forms.Button();
            this.timer4 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_UrlCaiji)).BeginInit();
            this.SuspendLayout();
            // 
            // dgv_UrlCaiji
            // 
            this.dgv_UrlCaiji.AllowUserToAddRows = false;
            this.dgv_UrlCaiji.AllowUserToDeleteRows = false;
            this.dgv_UrlCaiji.BackgroundColor = System.Drawing.Color.White;
            this.dgv_UrlCaiji.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_UrlCaiji.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5});
            this.dgv_UrlCaiji.Location = new System.Drawing.Point(0, 447);
            this.dgv_UrlCaiji.Name = "dgv_UrlCaiji";
            this.dgv_UrlCaiji.ReadOnly = true;
            this.dgv_UrlCaiji.RowHeadersVisible = false;
            this.dgv_UrlCaiji.RowTemplate.Height = 23;
            this.dgv_UrlCaiji.Size = new System.Drawing.Size(1172, 150);
            this.dgv_UrlCaiji.TabIndex = 1;
            this.dgv_UrlCaiji.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_UrlCaiji_CellContentClick);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "共0";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column1.Width = 48;
            // 
            // Column2
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.NullValue = false;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            this.Column2.DefaultCellStyle = dataGridViewCellStyle1;
            this.Column2.HeaderText = "选择";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 50;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "商品名称";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column3.Width = 450;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "商品地址";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column4.Width = 500;
            // 
            // Column5
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            this.Column5.DefaultCellStyle = dataGridViewCellStyle2;
            this.Column5.HeaderText = "删除";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column5.Text = "删除";
            this.Column5.UseColumnTextForButtonValue = true;
            // 
            // btn_Enter
            // 
            this.btn_Enter.Location = new System.Drawing.Point(575, 603);
            this.btn_Enter.Name = "btn_Enter";
            this.btn_Enter.Size = new System.Drawing.Size(75, 23);
            this.btn_Enter.TabIndex = 2;
            this.btn_Enter.Text = "确定";
            this.btn_Enter.UseVisualStyleBackColor = true;
            this.btn_Enter.Click += new System.EventHandler(this.btn_Enter_Click);
            // 
            // btn_del_goods
            // 
            this.btn_del_goods.Location = new System.Drawing.Point(664, 604);
            this.btn_del_goods.Name = "btn_del_goods";
            this.btn_del_goods.Size = new System.Drawing.Size(75, 23);
            this.btn_del_goods.TabIndex = 4;
            this.btn_del_goods.Text = "删除商品";
            this.btn_del_goods.UseVisualStyleBackColor = true;
            this.btn_del_goods.Click += new System.EventHandler(this.btn_del_goods_Click);
            // 
            // lbl1
            // 
            this.lbl1.AutoSize = true;
            this.lbl1.Location = new System.Drawing.Point(241, 31);
            this.lbl1.Name = "lbl1";
            this.lbl1.Size = new System.Drawing.Size(29, 12);
            this.lbl1.TabIndex = 5;
            this.lbl1.Text = "网址";
            // 
            // txt_wangzhi
            // 
            this.txt_wangzhi.Location = new System.Drawing.Point(284, 26);
            this.txt_wangzhi.Name = "txt_wangzhi";
            this.txt_wangzhi.Size = new System.Drawing.Size(606, 21);
            this.txt_wangzhi.TabIndex = 6;
            this.txt_wangzhi.Text = "https://www.taobao.com/";
            // 
            // btn_zhuandao
            // 
            this.btn_zhuandao.Location = new System.Drawing.Point(1034, 26);
            this.btn_zhuandao.Name = "btn_zhuandao";
            this.btn_zhuandao.Size = new System.Drawing.Size(51, 23);
            this.btn_zhuandao.TabIndex = 7;
            this.btn_zhuandao.Text = "转到";
            this.btn_zhuandao.UseVisualStyleBackColor = true;
            this.btn_zhuandao.Click += new System.EventHandler(this.btn_zhuandao_Click);
            // 
            // btn_zhuaqu
            // 
            this.btn_zhuaqu.Location = new System.Drawing.Point(1091, 26);
            this.btn_zhuaqu.Name = "btn_zhuaqu";
            this.btn_zhuaqu.Size = new System.Drawing.Size(70, 23);
            this.btn_zhuaqu.TabIndex = 8;
            this.btn_zhuaqu.Text = "抓取网址";
            this.btn_zhuaqu.UseVisualStyleBackColor = true;
            this.btn_zhuaqu.Click += new System.EventHandler(this.btn_zhuaqu_Click);
            // 
            // btn_DaoChu
            // 
            this.btn_DaoChu.Location = new System.Drawing.Point(755, 603);
            this.btn_DaoChu.Name = "btn_DaoChu";
            this.btn_DaoChu.Size = new System.Drawing.Size(113, 23);
            this.btn_DaoChu.TabIndex = 9;
            this.btn_DaoChu.Text = "链接导出到TXT";
            this.btn_DaoChu.UseVisualStyleBackColor = true;
            this.btn_DaoChu.Click += new System.EventHandler(this.btn_DaoChu_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(25, 609);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 14;
            this.label1.Text = "类型：";
            // 
            // btn_Quanxuan
            // 
            this.btn_Quanxuan.Location = new System.Drawing.Point(72, 603);
            this.btn_Quanxuan.Name = "btn_Quanxuan";
            this.btn_Quanxuan.Size = new System.Drawing.Size(70, 23);
            this.btn_Quanxuan.TabIndex = 15;
            this.btn_Quanxuan.Text = "全选";
            this.btn_Quanxuan.UseVisualStyleBackColor = true;
            this.btn_Quanxuan.Click += new System.EventHandler(this.btn_Quanxuan_Click);
            // 
            // btn_Quanbuxuan
            // 
            this.btn_Quanbuxuan.Location = new System.Drawing.Point(149, 603);
            this.btn_Quanbuxuan.Name = "btn_Quanbuxuan";
            this.btn_Quanbuxuan.Size = new System.Drawing.Size(70, 23);
            this.btn_Quanbuxuan.TabIndex = 16;
            this.btn_Quanbuxuan.Text = "全不选";
            this.btn_Quanbuxuan.UseVisualStyleBackColor = true;
            this.btn_Quanbuxuan.Click += new System.EventHandler(this.btn_Quanbuxuan_Click);
            // 
            // btn_FanXuan
            // 
            this.btn_FanXuan.Location = new System.Drawing.Point(225, 603);
            this.btn_FanXuan.Name = "btn_FanXuan";
            this.btn_FanXuan.Size = new System.Drawing.Size(70, 23);
            this.btn_FanXuan.TabIndex = 17;
            this.btn_FanXuan.Text = "反选";
            this.btn_FanXuan.UseVisualStyleBackColor = true;
            this.btn_FanXuan.Click += new System.EventHandler(this.btn_FanXuan_Click);
            // 
            // btn_houtui
            // 
            this.btn_houtui.Location = new System.Drawing.Point(96, 21);
            this.btn_houtui.Name = "btn_houtui";
            this.btn_houtui.Size = new System.Drawing.Size(51, 33);
            this.btn_houtui.TabIndex = 18;
            this.btn_houtui.Text = "后退";
            this.btn_houtui.UseVisualStyleBackColor = true;
            this.btn_houtui.Click += new System.EventHandler(this.btn_houtui_Click);
            // 
            // btn_Qianjin
            // 
            this.btn_Qianjin.Location = new System.Drawing.Point(171, 21);
            this.btn_Qianjin.Name = "btn_Qianjin";
            this.btn_Qianjin.Size = new System.Drawing.Size(51, 33);
            this.btn_Qianjin.TabIndex = 19;
            this.btn_Qianjin.Text = "前进";
            this.btn_Qianjin.UseVisualStyleBackColor = true;
            this.btn_Qianjin.Click += new System.EventHandler(this.btn_Qianjin_Click);
            // 
            // btn_ZhanTie
            // 
            this.btn_ZhanTie.Location = new System.Drawing.Point(896, 26);
            this.btn_ZhanTie.Name = "btn_ZhanTie";
            this.btn_ZhanTie.Size = new System.Drawing.Size(51, 23);
            this.btn_ZhanTie.TabIndex = 20;
            this.btn_ZhanTie.Text = "粘贴";
            this.btn_ZhanTie.UseVisualStyleBackColor = true;
            this.btn_ZhanTie.Click += new System.EventHandler(this.btn_ZhanTie_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(241, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(413, 12);
            this.label2.TabIndex = 21;
            this.label2.Text = "提示：用于淘宝天猫整页抓取商品链接，打开要抓取的页面，点抓取按钮即可";
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(8, 33);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(77, 12);
            this.linkLabel1.TabIndex = 22;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "查看使用教程";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(0, 60);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1183, 381);
            this.panel1.TabIndex = 23;
            // 
            // lbl_jindu
            // 
            this.lbl_jindu.AutoSize = true;
            this.lbl_jindu.ForeColor = System.Drawing.Color.Red;
            this.lbl_jindu.Location = new System.Drawing.Point(374, 609);
            this.lbl_jindu.Name = "lbl_jindu";
            this.lbl_jindu.Size = new System.Drawing.Size(131, 12);
            this.lbl_jindu.TabIndex = 24;
            this.lbl_jindu.Text = "初始化数据，请等待...";
            // 
            // timer1
            // 
            this.timer1.Interval = 3000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // btn_clear
            // 
            this.btn_clear.Location = new System.Drawing.Point(953, 26);
            this.btn_clear.Name = "btn_clear";
            this.btn_clear.Size = new System.Drawing.Size(75, 23);
            this.btn_clear.TabIndex = 25;
            this.btn_clear.Text = "清空网址";
            this.btn_clear.UseVisualStyleBackColor = true;
            this.btn_clear.Click += new System.EventHandler(this.btn_clear_Click);
            // 
            // btn_stop
            // 
            this.btn_stop.Location = new System.Drawing.Point(886, 604);
            this.btn_stop.Name = "btn_stop";
            this.btn_stop.Size = new System.Drawing.Size(75, 23);
            this.btn_stop.TabIndex = 26;
            this.btn_stop.Text = "停止采集";
            this.btn_stop.UseVisualStyleBackColor = true;
            this.btn_stop.Click += new System.EventHandler(this.btn_stop_Click);
            // 
            // btn_zanting
            // 
            this.btn_zanting.Location = new System.Drawing.Point(980, 603);
            this.btn_zanting.Name = "btn_zanting";
            this.btn_zanting.Size = new System.Drawing.Size(75, 23);
            this.btn_zanting.TabIndex = 27;
            this.btn_zanting.Text = "暂停采集";
            this.btn_zanting.UseVisualStyleBackColor = true;
            this.btn_zanting.Click += new System.EventHandler(this.btn_zanting_Click);
            // 
            // btn_jixu
            // 
            this.btn_jixu.Location = new System.Drawing.Point(1075, 603);
            this.btn_jixu.Name = "btn_jixu";
            this.btn_jixu.Size = new System.Drawing.Size(75, 23);
            this.btn_jixu.TabIndex = 28;
            this.btn_jixu.Text = "继续采集";
            this.btn_jixu.UseVisualStyleBackColor = true;
            this.btn_jixu.Click += new System.EventHandler(this.btn_jixu_Click);
            // 
            // timer4
            // 
            this.timer4.Enabled = true;
            this.timer4.Interval = 1000;
            this.timer4.Tick += new System.EventHandler(this.timer4_Tick);
            // 
            // Fm_UrlCaiji
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1184, 630);
            this.Controls.Add(this.btn_jixu);
            this.Controls.Add(this.btn_zanting);
            this.Controls.Add(this.btn_stop);
            this.Controls.Add(this.btn_clear);
            this.Controls.Add(this.lbl_jindu);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btn_ZhanTie);
            this.Controls.Add(this.btn_Qianjin);
            this.Controls.Add(this.btn_houtui);
            this.Controls.Add(this.btn_FanXuan);
            this.Controls.Add(this.btn_Quanbuxuan);
            this.Controls.Add(this.btn_Quanxuan);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btn_DaoChu);
            this.Controls.Add(this.btn_zhuaqu);
            this.Controls.Add(this.btn_zhuandao);
            this.Controls.Add(this.txt_wangzhi);
            this.Controls.Add(this.lbl1);
            this.Controls.Add(this.btn_del_goods);
            this.Controls.Add(this.btn_Enter);
            this.Controls.Add(this.dgv_UrlCaiji);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Fm_UrlCaiji";
            this.Text = "按店铺分类整页采集V1.0.1";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Fm_UrlCaiji_FormClosed);
            this.Load += new System.EventHandler(this.Fm_UrlCaiji_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_UrlCaiji)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.DataGridView dgv_UrlCaiji;
        private System.Windows.Forms.Button btn_Enter;
        private System.Windows.Forms.Button btn_del_goods;
        private System.Windows.Forms.Label lbl1;
        private System.Windows.Forms.TextBox txt_wangzhi;
        private System.Windows.Forms.Button btn_zhuandao;
        private System.Windows.Forms.Button btn_zhuaqu;
        private System.Windows.Forms.Button btn_DaoChu;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btn_Quanxuan;
        private System.Windows.Forms.Button btn_Quanbuxuan;
        private System.Windows.Forms.Button btn_FanXuan;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewLinkColumn Column4;
        private System.Windows.Forms.DataGridViewButtonColumn Column5;
        private System.Windows.Forms.Button btn_houtui;
        private System.Windows.Forms.Button btn_Qianjin;
        private System.Windows.Forms.Button btn_ZhanTie;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lbl_jindu;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button btn_clear;
        private System.Windows.Forms.Button btn_stop;
        private System.Windows.Forms.Button btn_zanting;
        private System.Windows.Forms.Button btn_jixu;
        private System.Windows.Forms.Timer timer4;
    }
}
