namespace Vallerix
{
    partial class Form2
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form2));
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.pnl_insert_code = new System.Windows.Forms.Panel();
            this.btn_OK = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.btn_transfer = new System.Windows.Forms.Button();
            this.txt_userid = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblcount = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.Scan_timer = new System.Windows.Forms.Timer(this.components);
            this.pc_EN = new System.Windows.Forms.PictureBox();
            this.pc_GR = new System.Windows.Forms.PictureBox();
            this.pic_success = new System.Windows.Forms.PictureBox();
            this.pic_wrongcode = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pnl_insert_code.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pc_EN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pc_GR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_success)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_wrongcode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.linkLabel1.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(6)))), ((int)(((byte)(139)))));
            this.linkLabel1.Location = new System.Drawing.Point(198, 215);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(261, 20);
            this.linkLabel1.TabIndex = 1;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "www.careportal-gr.example";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // pnl_insert_code
            // 
            this.pnl_insert_code.Controls.Add(this.pic_success);
            this.pnl_insert_code.Controls.Add(this.btn_OK);
            this.pnl_insert_code.Controls.Add(this.label4);
            this.pnl_insert_code.Controls.Add(this.btn_transfer);
            this.pnl_insert_code.Controls.Add(this.txt_userid);
            this.pnl_insert_code.Controls.Add(this.label2);
            this.pnl_insert_code.Controls.Add(this.label3);
            this.pnl_insert_code.Controls.Add(this.lblcount);
            this.pnl_insert_code.Controls.Add(this.label1);
            this.pnl_insert_code.Controls.Add(this.pic_wrongcode);
            this.pnl_insert_code.Controls.Add(this.progressBar1);
            this.pnl_insert_code.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_insert_code.Location = new System.Drawing.Point(0, 0);
            this.pnl_insert_code.Name = "pnl_insert_code";
            this.pnl_insert_code.Size = new System.Drawing.Size(476, 152);
            this.pnl_insert_code.TabIndex = 3;
            this.pnl_insert_code.Visible = false;
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new System.Drawing.Point(180, 95);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(100, 41);
            this.btn_OK.TabIndex = 10;
            this.btn_OK.Text = "OK";
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Visible = false;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Gray;
            this.label4.Location = new System.Drawing.Point(18, 113);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(327, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Οι μετρήσεις θα μεταφερθούν αυτόματα στον λογαριασμό σας";
            // 
            // btn_transfer
            // 
            this.btn_transfer.Location = new System.Drawing.Point(206, 77);
            this.btn_transfer.Name = "btn_transfer";
            this.btn_transfer.Size = new System.Drawing.Size(105, 33);
            this.btn_transfer.TabIndex = 5;
            this.btn_transfer.Text = "Μεταφορά";
            this.btn_transfer.UseVisualStyleBackColor = true;
            this.btn_transfer.Click += new System.EventHandler(this.btn_transfer_Click);
            // 
            // txt_userid
            // 
            this.txt_userid.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.txt_userid.Location = new System.Drawing.Point(18, 79);
            this.txt_userid.Name = "txt_userid";
            this.txt_userid.Size = new System.Drawing.Size(183, 29);
            this.txt_userid.TabIndex = 4;
            this.txt_userid.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_userid_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.label2.Location = new System.Drawing.Point(18, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(293, 16);
            this.label2.TabIndex = 3;
            this.label2.Text = "Εισάγετε τον κωδικό σας και πατήστε μεταφορά";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.label3.Location = new System.Drawing.Point(289, 22);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(67, 16);
            this.label3.TabIndex = 2;
            this.label3.Text = "εγγραφές";
            // 
            // lblcount
            // 
            this.lblcount.AutoSize = true;
            this.lblcount.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.lblcount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.lblcount.Location = new System.Drawing.Point(256, 22);
            this.lblcount.Name = "lblcount";
            this.lblcount.Size = new System.Drawing.Size(16, 16);
            this.lblcount.TabIndex = 1;
            this.lblcount.Text = "0";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.label1.Location = new System.Drawing.Point(18, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(239, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Εντοπίστηκε η συσκευή  mylife Pura με";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(16, 51);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(427, 52);
            this.progressBar1.TabIndex = 8;
            this.progressBar1.Visible = false;
            // 
            // Scan_timer
            // 
            this.Scan_timer.Enabled = true;
            this.Scan_timer.Interval = 5000;
            this.Scan_timer.Tick += new System.EventHandler(this.Scan_timer_Tick);
            // 
            // pc_EN
            // 
            this.pc_EN.Location = new System.Drawing.Point(424, 199);
            this.pc_EN.Name = "pc_EN";
            this.pc_EN.Size = new System.Drawing.Size(20, 13);
            this.pc_EN.TabIndex = 5;
            this.pc_EN.TabStop = false;
            this.pc_EN.Click += new System.EventHandler(this.pc_EN_Click);
            this.pc_EN.MouseLeave += new System.EventHandler(this.pc_GR_MouseLeave);
            this.pc_EN.MouseHover += new System.EventHandler(this.pc_GR_MouseHover);
            // 
            // pc_GR
            // 
            this.pc_GR.Location = new System.Drawing.Point(392, 199);
            this.pc_GR.Name = "pc_GR";
            this.pc_GR.Size = new System.Drawing.Size(20, 13);
            this.pc_GR.TabIndex = 4;
            this.pc_GR.TabStop = false;
            this.pc_GR.Click += new System.EventHandler(this.pc_GR_Click);
            this.pc_GR.MouseLeave += new System.EventHandler(this.pc_GR_MouseLeave);
            this.pc_GR.MouseHover += new System.EventHandler(this.pc_GR_MouseHover);
            // 
            // pic_success
            // 
            this.pic_success.Location = new System.Drawing.Point(21, 21);
            this.pic_success.Name = "pic_success";
            this.pic_success.Size = new System.Drawing.Size(423, 65);
            this.pic_success.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pic_success.TabIndex = 9;
            this.pic_success.TabStop = false;
            this.pic_success.Visible = false;
            // 
            // pic_wrongcode
            // 
            this.pic_wrongcode.Location = new System.Drawing.Point(26, 9);
            this.pic_wrongcode.Name = "pic_wrongcode";
            this.pic_wrongcode.Size = new System.Drawing.Size(417, 61);
            this.pic_wrongcode.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pic_wrongcode.TabIndex = 7;
            this.pic_wrongcode.TabStop = false;
            this.pic_wrongcode.Visible = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(53, 33);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(362, 50);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox2.TabIndex = 2;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(6, 155);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(190, 80);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // Form2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(476, 247);
            this.Controls.Add(this.pc_EN);
            this.Controls.Add(this.pc_GR);
            this.Controls.Add(this.pnl_insert_code);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form2";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Hypertension Diabetes Corner";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form2_FormClosing);
            this.Load += new System.EventHandler(this.Form2_Load);
            this.pnl_insert_code.ResumeLayout(false);
            this.pnl_insert_code.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pc_EN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pc_GR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_success)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_wrongcode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Panel pnl_insert_code;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btn_transfer;
        private System.Windows.Forms.TextBox txt_userid;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblcount;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pic_wrongcode;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.PictureBox pic_success;
        private System.Windows.Forms.Timer Scan_timer;
        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.PictureBox pc_GR;
        private System.Windows.Forms.PictureBox pc_EN;
    }
}
