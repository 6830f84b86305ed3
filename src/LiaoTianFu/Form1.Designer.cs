namespace LiaoTianFu
{
    partial class Form1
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lv_DpShow = new System.Windows.Forms.ListView();
            this.ch_1 = new System.Windows.Forms.ColumnHeader();
            this.ch_2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.cb_voiceTiXing = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_ceshibofang = new System.Windows.Forms.Button();
            this.btn_XuanZe = new System.Windows.Forms.Button();
            this.txt_mp3path = new System.Windows.Forms.TextBox();
            this.rb_ZiDingYi = new System.Windows.Forms.RadioButton();
            this.rb_MoRenTiShi = new System.Windows.Forms.RadioButton();
            this.timer3 = new System.Windows.Forms.Timer(this.components);
            this.timer4 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.button1 = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.label49 = new System.Windows.Forms.Label();
            this.button3 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(251, 55);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1325, 654);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "等待嵌入";
            // 
            // lv_DpShow
            // 
            this.lv_DpShow.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ch_1,
            this.ch_2,
            this.columnHeader1});
            this.lv_DpShow.FullRowSelect = true;
            this.lv_DpShow.GridLines = true;
            this.lv_DpShow.HideSelection = false;
            this.lv_DpShow.Location = new System.Drawing.Point(11, 58);
            this.lv_DpShow.Margin = new System.Windows.Forms.Padding(2);
            this.lv_DpShow.Name = "lv_DpShow";
            this.lv_DpShow.Size = new System.Drawing.Size(235, 549);
            this.lv_DpShow.TabIndex = 21;
            this.lv_DpShow.UseCompatibleStateImageBehavior = false;
            this.lv_DpShow.View = System.Windows.Forms.View.Details;
            this.lv_DpShow.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lv_DpShow_MouseClick);
            // 
            // ch_1
            // 
            this.ch_1.Text = "店铺名称";
            this.ch_1.Width = 80;
            // 
            // ch_2
            // 
            this.ch_2.Text = "店铺状态";
            this.ch_2.Width = 72;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "未读";
            this.columnHeader1.Width = 70;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 30000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // cb_voiceTiXing
            // 
            this.cb_voiceTiXing.AutoSize = true;
            this.cb_voiceTiXing.Location = new System.Drawing.Point(187, 23);
            this.cb_voiceTiXing.Name = "cb_voiceTiXing";
            this.cb_voiceTiXing.Size = new System.Drawing.Size(168, 16);
            this.cb_voiceTiXing.TabIndex = 22;
            this.cb_voiceTiXing.Text = "店铺登录掉线后有声音提醒";
            this.cb_voiceTiXing.UseVisualStyleBackColor = true;
            this.cb_voiceTiXing.CheckedChanged += new System.EventHandler(this.cb_voiceTiXing_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btn_ceshibofang);
            this.panel1.Controls.Add(this.btn_XuanZe);
            this.panel1.Controls.Add(this.txt_mp3path);
            this.panel1.Controls.Add(this.rb_ZiDingYi);
            this.panel1.Controls.Add(this.rb_MoRenTiShi);
            this.panel1.Location = new System.Drawing.Point(375, 17);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(729, 25);
            this.panel1.TabIndex = 23;
            // 
            // btn_ceshibofang
            // 
            this.btn_ceshibofang.Location = new System.Drawing.Point(628, 1);
            this.btn_ceshibofang.Name = "btn_ceshibofang";
            this.btn_ceshibofang.Size = new System.Drawing.Size(94, 23);
            this.btn_ceshibofang.TabIndex = 4;
            this.btn_ceshibofang.Text = "播放提示音";
            this.btn_ceshibofang.UseVisualStyleBackColor = true;
            this.btn_ceshibofang.Click += new System.EventHandler(this.btn_ceshibofang_Click);
            // 
            // btn_XuanZe
            // 
            this.btn_XuanZe.Location = new System.Drawing.Point(562, 1);
            this.btn_XuanZe.Name = "btn_XuanZe";
            this.btn_XuanZe.Size = new System.Drawing.Size(60, 23);
            this.btn_XuanZe.TabIndex = 3;
            this.btn_XuanZe.Text = "选择";
            this.btn_XuanZe.UseVisualStyleBackColor = true;
            this.btn_XuanZe.Click += new System.EventHandler(this.btn_XuanZe_Click);
            // 
            // txt_mp3path
            // 
            this.txt_mp3path.Location = new System.Drawing.Point(236, 2);
            this.txt_mp3path.Name = "txt_mp3path";
            this.txt_mp3path.Size = new System.Drawing.Size(319, 21);
            this.txt_mp3path.TabIndex = 2;
            this.txt_mp3path.TextChanged += new System.EventHandler(this.txt_mp3path_TextChanged);
            // 
            // rb_ZiDingYi
            // 
            this.rb_ZiDingYi.AutoSize = true;
            this.rb_ZiDingYi.Location = new System.Drawing.Point(127, 5);
            this.rb_ZiDingYi.Name = "rb_ZiDingYi";
            this.rb_ZiDingYi.Size = new System.Drawing.Size(95, 16);
            this.rb_ZiDingYi.TabIndex = 1;
            this.rb_ZiDingYi.TabStop = true;
            this.rb_ZiDingYi.Text = "自定义提示音";
            this.rb_ZiDingYi.UseVisualStyleBackColor = true;
            this.rb_ZiDingYi.CheckedChanged += new System.EventHandler(this.rb_ZiDingYi_CheckedChanged);
            // 
            // rb_MoRenTiShi
            // 
            this.rb_MoRenTiShi.AutoSize = true;
            this.rb_MoRenTiShi.Checked = true;
            this.rb_MoRenTiShi.Location = new System.Drawing.Point(9, 5);
            this.rb_MoRenTiShi.Name = "rb_MoRenTiShi";
            this.rb_MoRenTiShi.Size = new System.Drawing.Size(107, 16);
            this.rb_MoRenTiShi.TabIndex = 0;
            this.rb_MoRenTiShi.TabStop = true;
            this.rb_MoRenTiShi.Text = "软件默认提示音";
            this.rb_MoRenTiShi.UseVisualStyleBackColor = true;
            this.rb_MoRenTiShi.CheckedChanged += new System.EventHandler(this.rb_MoRenTiShi_CheckedChanged);
            // 
            // timer3
            // 
            this.timer3.Enabled = true;
            this.timer3.Interval = 60000;
            this.timer3.Tick += new System.EventHandler(this.timer3_Tick);
            // 
            // timer4
            // 
            this.timer4.Enabled = true;
            this.timer4.Interval = 1000;
            this.timer4.Tick += new System.EventHandler(this.timer4_Tick);
            // 
            // timer2
            // 
            this.timer2.Enabled = true;
            this.timer2.Interval = 60000;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(29, 14);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(98, 32);
            this.button1.TabIndex = 24;
            this.button1.Text = "添加店铺";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackColor = System.Drawing.Color.White;
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel2});
            this.statusStrip1.Location = new System.Drawing.Point(0, 712);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 11, 0);
            this.statusStrip1.Size = new System.Drawing.Size(1590, 22);
            this.statusStrip1.TabIndex = 43;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(44, 17);
            this.toolStripStatusLabel1.Text = "账号：";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(55, 17);
            this.toolStripStatusLabel2.Text = "客服QQ:";
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(1229, 7);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(101, 12);
            this.linkLabel1.TabIndex = 70;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "查看自助解绑教程";
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(1158, 7);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(65, 12);
            this.label49.TabIndex = 69;
            this.label49.Text = "自助解绑：";
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(1261, 26);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(69, 23);
            this.button3.TabIndex = 72;
            this.button3.Text = "解绑记录";
            this.button3.UseVisualStyleBackColor = true;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(1156, 26);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(69, 23);
            this.button2.TabIndex = 71;
            this.button2.Text = "自助解绑";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1590, 734);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.label49);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.cb_voiceTiXing);
            this.Controls.Add(this.lv_DpShow);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form1";
            this.Text = "面兜兜shoppe聊聊助手";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ListView lv_DpShow;
        private System.Windows.Forms.ColumnHeader ch_1;
        private System.Windows.Forms.ColumnHeader ch_2;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.CheckBox cb_voiceTiXing;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton rb_MoRenTiShi;
        private System.Windows.Forms.RadioButton rb_ZiDingYi;
        private System.Windows.Forms.TextBox txt_mp3path;
        private System.Windows.Forms.Button btn_XuanZe;
        private System.Windows.Forms.Button btn_ceshibofang;
        private System.Windows.Forms.Timer timer3;
        private System.Windows.Forms.Timer timer4;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button2;
    }
}
