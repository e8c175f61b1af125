using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Vallerix
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.panel1 = new System.Windows.Forms.Panel();
            this.comboBox_lang = new System.Windows.Forms.ComboBox();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.waiting_panel = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.found_device_panel = new System.Windows.Forms.Panel();
            this.label_message_2 = new System.Windows.Forms.Label();
            this.btn_transfer = new System.Windows.Forms.Button();
            this.txt_userid = new System.Windows.Forms.TextBox();
            this.label_message_1 = new System.Windows.Forms.Label();
            this.panel_message = new System.Windows.Forms.Panel();
            this.label_inside_panel = new System.Windows.Forms.Label();
            this.pictureBox_inside_panel = new System.Windows.Forms.PictureBox();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.button_OK = new System.Windows.Forms.Button();
            this.waittimer = new System.Windows.Forms.Timer(this.components);
            this.status_timer = new System.Windows.Forms.Timer(this.components);
            this.found_watchbp03_panel = new System.Windows.Forms.Panel();
            this.button4 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.panel5 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.Scan_timer = new System.Windows.Forms.Timer(this.components);
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.waiting_panel.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.found_device_panel.SuspendLayout();
            this.panel_message.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_inside_panel)).BeginInit();
            this.found_watchbp03_panel.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.comboBox_lang);
            this.panel1.Controls.Add(this.pictureBox6);
            this.panel1.Controls.Add(this.pictureBox2);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(669, 96);
            this.panel1.TabIndex = 0;
            // 
            // comboBox_lang
            // 
            this.comboBox_lang.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_lang.FormattingEnabled = true;
            this.comboBox_lang.Items.AddRange(new object[] {
            "Ελληνικά",
            "English"});
            this.comboBox_lang.Location = new System.Drawing.Point(534, 38);
            this.comboBox_lang.Name = "comboBox_lang";
            this.comboBox_lang.Size = new System.Drawing.Size(121, 21);
            this.comboBox_lang.TabIndex = 3;
            this.comboBox_lang.SelectedIndexChanged += new System.EventHandler(this.comboBox_lang_SelectedIndexChanged);
            // 
            // pictureBox6
            // 
            this.pictureBox6.Image = global::Vallerix.Properties.Resources.earth;
            this.pictureBox6.Location = new System.Drawing.Point(509, 40);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(20, 20);
            this.pictureBox6.TabIndex = 2;
            this.pictureBox6.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(231, 26);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(245, 44);
            this.pictureBox2.TabIndex = 1;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Click += new System.EventHandler(this.pictureBox2_Click);
            this.pictureBox2.MouseLeave += new System.EventHandler(this.pictureBox2_MouseLeave);
            this.pictureBox2.MouseHover += new System.EventHandler(this.pictureBox2_MouseHover);
            this.pictureBox2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox2_MouseMove);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(12, 10);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(203, 76);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // waiting_panel
            // 
            this.waiting_panel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.waiting_panel.Controls.Add(this.panel3);
            this.waiting_panel.Location = new System.Drawing.Point(12, 115);
            this.waiting_panel.Name = "waiting_panel";
            this.waiting_panel.Size = new System.Drawing.Size(166, 47);
            this.waiting_panel.TabIndex = 1;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Gainsboro;
            this.panel3.Controls.Add(this.label1);
            this.panel3.Controls.Add(this.pictureBox3);
            this.panel3.Location = new System.Drawing.Point(104, 85);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(449, 67);
            this.panel3.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.label1.Location = new System.Drawing.Point(78, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(345, 20);
            this.label1.TabIndex = 1;
            this.label1.Text = "Παρακαλούμε συνδέστε μια συμβατή συσκευή";
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(22, 17);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(35, 32);
            this.pictureBox3.TabIndex = 0;
            this.pictureBox3.TabStop = false;
            // 
            // found_device_panel
            // 
            this.found_device_panel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.found_device_panel.Controls.Add(this.label_message_2);
            this.found_device_panel.Controls.Add(this.btn_transfer);
            this.found_device_panel.Controls.Add(this.txt_userid);
            this.found_device_panel.Controls.Add(this.label_message_1);
            this.found_device_panel.Controls.Add(this.panel_message);
            this.found_device_panel.Controls.Add(this.progressBar1);
            this.found_device_panel.Controls.Add(this.button_OK);
            this.found_device_panel.Location = new System.Drawing.Point(12, 180);
            this.found_device_panel.Name = "found_device_panel";
            this.found_device_panel.Size = new System.Drawing.Size(512, 272);
            this.found_device_panel.TabIndex = 2;
            // 
            // label_message_2
            // 
            this.label_message_2.AutoSize = true;
            this.label_message_2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.label_message_2.Location = new System.Drawing.Point(104, 178);
            this.label_message_2.Name = "label_message_2";
            this.label_message_2.Size = new System.Drawing.Size(470, 20);
            this.label_message_2.TabIndex = 7;
            this.label_message_2.Text = "Οι μετρήσεις θα μεταφερθούν αυτόματα στον λογαριασμό σας";
            // 
            // btn_transfer
            // 
            this.btn_transfer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(26)))), ((int)(((byte)(34)))));
            this.btn_transfer.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.btn_transfer.ForeColor = System.Drawing.Color.White;
            this.btn_transfer.Location = new System.Drawing.Point(418, 211);
            this.btn_transfer.Name = "btn_transfer";
            this.btn_transfer.Size = new System.Drawing.Size(152, 48);
            this.btn_transfer.TabIndex = 3;
            this.btn_transfer.Text = "Μεταφορά";
            this.btn_transfer.UseVisualStyleBackColor = false;
            this.btn_transfer.Click += new System.EventHandler(this.btn_transfer_Click);
            // 
            // txt_userid
            // 
            this.txt_userid.Font = new System.Drawing.Font("Microsoft Sans Serif", 27.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.txt_userid.Location = new System.Drawing.Point(108, 211);
            this.txt_userid.Multiline = true;
            this.txt_userid.Name = "txt_userid";
            this.txt_userid.Size = new System.Drawing.Size(289, 48);
            this.txt_userid.TabIndex = 2;
            // 
            // label_message_1
            // 
            this.label_message_1.AutoSize = true;
            this.label_message_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.label_message_1.Location = new System.Drawing.Point(104, 155);
            this.label_message_1.Name = "label_message_1";
            this.label_message_1.Size = new System.Drawing.Size(466, 20);
            this.label_message_1.TabIndex = 1;
            this.label_message_1.Text = "Εισάγετε τον προσωπικό κωδικό σας και πατήστε \"Μεταφορά\"";
            // 
            // panel_message
            // 
            this.panel_message.BackColor = System.Drawing.Color.Gainsboro;
            this.panel_message.Controls.Add(this.label_inside_panel);
            this.panel_message.Controls.Add(this.pictureBox_inside_panel);
            this.panel_message.Location = new System.Drawing.Point(115, 48);
            this.panel_message.Name = "panel_message";
            this.panel_message.Size = new System.Drawing.Size(445, 72);
            this.panel_message.TabIndex = 0;
            // 
            // label_inside_panel
            // 
            this.label_inside_panel.AutoSize = true;
            this.label_inside_panel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.label_inside_panel.Location = new System.Drawing.Point(57, 26);
            this.label_inside_panel.Name = "label_inside_panel";
            this.label_inside_panel.Size = new System.Drawing.Size(370, 20);
            this.label_inside_panel.TabIndex = 1;
            this.label_inside_panel.Text = "Η μεταφορά των μετρήσεων σας ολοκληρώθηκε!";
            // 
            // pictureBox_inside_panel
            // 
            this.pictureBox_inside_panel.Image = global::Vallerix.Properties.Resources.check;
            this.pictureBox_inside_panel.Location = new System.Drawing.Point(14, 19);
            this.pictureBox_inside_panel.Name = "pictureBox_inside_panel";
            this.pictureBox_inside_panel.Size = new System.Drawing.Size(37, 35);
            this.pictureBox_inside_panel.TabIndex = 0;
            this.pictureBox_inside_panel.TabStop = false;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(104, 211);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(455, 48);
            this.progressBar1.TabIndex = 5;
            this.progressBar1.Visible = false;
            // 
            // button_OK
            // 
            this.button_OK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(26)))), ((int)(((byte)(34)))));
            this.button_OK.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.button_OK.ForeColor = System.Drawing.Color.White;
            this.button_OK.Location = new System.Drawing.Point(248, 211);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(178, 48);
            this.button_OK.TabIndex = 6;
            this.button_OK.Text = "Νέα Μεταφορά";
            this.button_OK.UseVisualStyleBackColor = false;
            this.button_OK.Visible = false;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // waittimer
            // 
            this.waittimer.Interval = 50;
            this.waittimer.Tick += new System.EventHandler(this.waittimer_Tick);
            // 
            // status_timer
            // 
            this.status_timer.Interval = 50;
            this.status_timer.Tick += new System.EventHandler(this.status_timer_Tick);
            // 
            // found_watchbp03_panel
            // 
            this.found_watchbp03_panel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.found_watchbp03_panel.Controls.Add(this.button4);
            this.found_watchbp03_panel.Controls.Add(this.button3);
            this.found_watchbp03_panel.Controls.Add(this.button2);
            this.found_watchbp03_panel.Controls.Add(this.panel5);
            this.found_watchbp03_panel.Location = new System.Drawing.Point(223, 115);
            this.found_watchbp03_panel.Name = "found_watchbp03_panel";
            this.found_watchbp03_panel.Size = new System.Drawing.Size(444, 321);
            this.found_watchbp03_panel.TabIndex = 4;
            // 
            // button4
            // 
            this.button4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(26)))), ((int)(((byte)(34)))));
            this.button4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.button4.ForeColor = System.Drawing.Color.White;
            this.button4.Location = new System.Drawing.Point(470, 262);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(179, 60);
            this.button4.TabIndex = 5;
            this.button4.Text = "Εκκαθάριση Συσκευής";
            this.button4.UseVisualStyleBackColor = false;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // button3
            // 
            this.button3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(26)))), ((int)(((byte)(34)))));
            this.button3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.button3.ForeColor = System.Drawing.Color.White;
            this.button3.Location = new System.Drawing.Point(247, 262);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(179, 60);
            this.button3.TabIndex = 4;
            this.button3.Text = "Ρύθμιση Συσκευής";
            this.button3.UseVisualStyleBackColor = false;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(26)))), ((int)(((byte)(34)))));
            this.button2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.button2.ForeColor = System.Drawing.Color.White;
            this.button2.Location = new System.Drawing.Point(24, 262);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(179, 60);
            this.button2.TabIndex = 3;
            this.button2.Text = "Μεταφορά Μετρήσεων";
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.Gainsboro;
            this.panel5.Controls.Add(this.label5);
            this.panel5.Controls.Add(this.pictureBox5);
            this.panel5.Location = new System.Drawing.Point(121, 77);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(427, 72);
            this.panel5.TabIndex = 0;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.label5.Location = new System.Drawing.Point(57, 26);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(337, 20);
            this.label5.TabIndex = 1;
            this.label5.Text = "Εντοπίσθηκε συμβατή συσκευή WatchBP 03";
            // 
            // pictureBox5
            // 
            this.pictureBox5.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox5.Image")));
            this.pictureBox5.Location = new System.Drawing.Point(14, 19);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(37, 35);
            this.pictureBox5.TabIndex = 0;
            this.pictureBox5.TabStop = false;
            // 
            // Scan_timer
            // 
            this.Scan_timer.Enabled = true;
            this.Scan_timer.Interval = 5000;
            this.Scan_timer.Tick += new System.EventHandler(this.Scan_timer_Tick);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.settingsToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(669, 24);
            this.menuStrip1.TabIndex = 5;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Size = new System.Drawing.Size(61, 20);
            this.settingsToolStripMenuItem.Text = "Ρυθμίσεις";
            this.settingsToolStripMenuItem.Click += new System.EventHandler(this.settingsToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(52, 20);
            this.aboutToolStripMenuItem.Text = "Σχετικά";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(669, 482);
            this.Controls.Add(this.found_device_panel);
            this.Controls.Add(this.found_watchbp03_panel);
            this.Controls.Add(this.waiting_panel);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Hypertension Diabetes Corner";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.waiting_panel.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.found_device_panel.ResumeLayout(false);
            this.found_device_panel.PerformLayout();
            this.panel_message.ResumeLayout(false);
            this.panel_message.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_inside_panel)).EndInit();
            this.found_watchbp03_panel.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Panel panel1;
        private PictureBox pictureBox1;
        private Panel waiting_panel;
        private PictureBox pictureBox2;
        private PictureBox pictureBox3;
        private Panel panel3;
        private Label label1;
        private Panel found_device_panel;
        private Button btn_transfer;
        private TextBox txt_userid;
        private Label label_message_1;
        private Panel panel_message;
        private Label label_inside_panel;
        private PictureBox pictureBox_inside_panel;
        private Timer waittimer;
        private Timer status_timer;
        private Panel found_watchbp03_panel;
        private Button button4;
        private Button button3;
        private Button button2;
        private Panel panel5;
        private Label label5;
        private PictureBox pictureBox5;
        private PictureBox pictureBox6;
        private ComboBox comboBox_lang;
        private Timer Scan_timer;
        private ProgressBar progressBar1;
        private Button button_OK;
        private Label label_message_2;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem settingsToolStripMenuItem;
        private ToolStripMenuItem aboutToolStripMenuItem;
    }
}
