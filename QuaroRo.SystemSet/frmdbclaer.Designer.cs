namespace QuaroRo.SystemSet
{
    partial class frmdbclaer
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
            this.buthycw = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.butdelhy = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.butdelxf = new System.Windows.Forms.Button();
            this.butdeljf = new System.Windows.Forms.Button();
            this.butdelcz = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.butdeljc = new System.Windows.Forms.Button();
            this.butdelsz = new System.Windows.Forms.Button();
            this.butdelkcinfo = new System.Windows.Forms.Button();
            this.butdelkc = new System.Windows.Forms.Button();
            this.butcall = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // buthycw
            // 
            this.buthycw.Location = new System.Drawing.Point(28, 20);
            this.buthycw.Name = "buthycw";
            this.buthycw.Size = new System.Drawing.Size(154, 37);
            this.buthycw.TabIndex = 0;
            this.buthycw.Text = "[余额][次数][积分]清零";
            this.buthycw.UseVisualStyleBackColor = true;
            this.buthycw.Click += new System.EventHandler(this.buthycw_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.butdelhy);
            this.groupBox1.Controls.Add(this.buthycw);
            this.groupBox1.Location = new System.Drawing.Point(12, 23);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(593, 73);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "会员数据";
            // 
            // butdelhy
            // 
            this.butdelhy.Location = new System.Drawing.Point(228, 20);
            this.butdelhy.Name = "butdelhy";
            this.butdelhy.Size = new System.Drawing.Size(154, 37);
            this.butdelhy.TabIndex = 1;
            this.butdelhy.Text = "会员信息删除";
            this.butdelhy.UseVisualStyleBackColor = true;
            this.butdelhy.Click += new System.EventHandler(this.butdelhy_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.butdelxf);
            this.groupBox2.Controls.Add(this.butdeljf);
            this.groupBox2.Controls.Add(this.butdelcz);
            this.groupBox2.Location = new System.Drawing.Point(12, 119);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(593, 73);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "消费数据";
            // 
            // butdelxf
            // 
            this.butdelxf.Location = new System.Drawing.Point(424, 20);
            this.butdelxf.Name = "butdelxf";
            this.butdelxf.Size = new System.Drawing.Size(154, 37);
            this.butdelxf.TabIndex = 2;
            this.butdelxf.Text = "消费记录删除";
            this.butdelxf.UseVisualStyleBackColor = true;
            this.butdelxf.Click += new System.EventHandler(this.butdelxf_Click);
            // 
            // butdeljf
            // 
            this.butdeljf.Location = new System.Drawing.Point(228, 20);
            this.butdeljf.Name = "butdeljf";
            this.butdeljf.Size = new System.Drawing.Size(154, 37);
            this.butdeljf.TabIndex = 1;
            this.butdeljf.Text = "积分记录删除";
            this.butdeljf.UseVisualStyleBackColor = true;
            this.butdeljf.Click += new System.EventHandler(this.butdeljf_Click);
            // 
            // butdelcz
            // 
            this.butdelcz.Location = new System.Drawing.Point(28, 20);
            this.butdelcz.Name = "butdelcz";
            this.butdelcz.Size = new System.Drawing.Size(154, 37);
            this.butdelcz.TabIndex = 0;
            this.butdelcz.Text = "充值记录删除";
            this.butdelcz.UseVisualStyleBackColor = true;
            this.butdelcz.Click += new System.EventHandler(this.butdelcz_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.butdeljc);
            this.groupBox3.Controls.Add(this.butdelsz);
            this.groupBox3.Controls.Add(this.butdelkcinfo);
            this.groupBox3.Controls.Add(this.butdelkc);
            this.groupBox3.Location = new System.Drawing.Point(12, 226);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(593, 125);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "其它数据";
            // 
            // butdeljc
            // 
            this.butdeljc.Location = new System.Drawing.Point(28, 82);
            this.butdeljc.Name = "butdeljc";
            this.butdeljc.Size = new System.Drawing.Size(154, 37);
            this.butdeljc.TabIndex = 3;
            this.butdeljc.Text = "员工奖扣记录删除";
            this.butdeljc.UseVisualStyleBackColor = true;
            this.butdeljc.Click += new System.EventHandler(this.butdeljc_Click);
            // 
            // butdelsz
            // 
            this.butdelsz.Location = new System.Drawing.Point(424, 20);
            this.butdelsz.Name = "butdelsz";
            this.butdelsz.Size = new System.Drawing.Size(154, 37);
            this.butdelsz.TabIndex = 2;
            this.butdelsz.Text = "收支流水记录删除";
            this.butdelsz.UseVisualStyleBackColor = true;
            this.butdelsz.Click += new System.EventHandler(this.butdelsz_Click);
            // 
            // butdelkcinfo
            // 
            this.butdelkcinfo.Location = new System.Drawing.Point(228, 20);
            this.butdelkcinfo.Name = "butdelkcinfo";
            this.butdelkcinfo.Size = new System.Drawing.Size(154, 37);
            this.butdelkcinfo.TabIndex = 1;
            this.butdelkcinfo.Text = "商品出入库记录删除";
            this.butdelkcinfo.UseVisualStyleBackColor = true;
            this.butdelkcinfo.Click += new System.EventHandler(this.butdelkcinfo_Click);
            // 
            // butdelkc
            // 
            this.butdelkc.Location = new System.Drawing.Point(28, 20);
            this.butdelkc.Name = "butdelkc";
            this.butdelkc.Size = new System.Drawing.Size(154, 37);
            this.butdelkc.TabIndex = 0;
            this.butdelkc.Text = "商品库存清零";
            this.butdelkc.UseVisualStyleBackColor = true;
            this.butdelkc.Click += new System.EventHandler(this.butdelkc_Click);
            // 
            // butcall
            // 
            this.butcall.Location = new System.Drawing.Point(240, 373);
            this.butcall.Name = "butcall";
            this.butcall.Size = new System.Drawing.Size(154, 37);
            this.butcall.TabIndex = 4;
            this.butcall.Text = "一次清空所有数据";
            this.butcall.UseVisualStyleBackColor = true;
            this.butcall.Click += new System.EventHandler(this.butcall_Click);
            // 
            // frmdbclaer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(617, 433);
            this.Controls.Add(this.butcall);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "frmdbclaer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "数据清理";
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button buthycw;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button butdelhy;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button butdelxf;
        private System.Windows.Forms.Button butdeljf;
        private System.Windows.Forms.Button butdelcz;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button butdeljc;
        private System.Windows.Forms.Button butdelsz;
        private System.Windows.Forms.Button butdelkcinfo;
        private System.Windows.Forms.Button butdelkc;
        private System.Windows.Forms.Button butcall;
    }
}
