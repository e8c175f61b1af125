namespace Vallerix
{
    partial class ReportForm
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
            this.label_patient = new System.Windows.Forms.Label();
            this.listView_readings = new System.Windows.Forms.ListView();
            this.column_date = new System.Windows.Forms.ColumnHeader();
            this.column_sys = new System.Windows.Forms.ColumnHeader();
            this.column_dia = new System.Windows.Forms.ColumnHeader();
            this.column_pulse = new System.Windows.Forms.ColumnHeader();
            this.label_all = new System.Windows.Forms.Label();
            this.label_day = new System.Windows.Forms.Label();
            this.label_night = new System.Windows.Forms.Label();
            this.button_ok = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_patient
            // 
            this.label_patient.AutoSize = true;
            this.label_patient.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.label_patient.Location = new System.Drawing.Point(12, 12);
            this.label_patient.Name = "label_patient";
            this.label_patient.Size = new System.Drawing.Size(80, 16);
            this.label_patient.TabIndex = 0;
            // 
            // listView_readings
            // 
            this.listView_readings.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.column_date,
            this.column_sys,
            this.column_dia,
            this.column_pulse});
            this.listView_readings.FullRowSelect = true;
            this.listView_readings.Location = new System.Drawing.Point(12, 40);
            this.listView_readings.Name = "listView_readings";
            this.listView_readings.Size = new System.Drawing.Size(460, 220);
            this.listView_readings.TabIndex = 1;
            this.listView_readings.UseCompatibleStateImageBehavior = false;
            this.listView_readings.View = System.Windows.Forms.View.Details;
            // 
            // column_date
            // 
            this.column_date.Text = "Date";
            this.column_date.Width = 150;
            // 
            // column_sys
            // 
            this.column_sys.Text = "SYS";
            this.column_sys.Width = 80;
            // 
            // column_dia
            // 
            this.column_dia.Text = "DIA";
            this.column_dia.Width = 80;
            // 
            // column_pulse
            // 
            this.column_pulse.Text = "Pulse";
            this.column_pulse.Width = 80;
            // 
            // label_all
            // 
            this.label_all.AutoSize = true;
            this.label_all.Location = new System.Drawing.Point(12, 272);
            this.label_all.Name = "label_all";
            this.label_all.Size = new System.Drawing.Size(20, 13);
            this.label_all.TabIndex = 2;
            // 
            // label_day
            // 
            this.label_day.AutoSize = true;
            this.label_day.Location = new System.Drawing.Point(12, 296);
            this.label_day.Name = "label_day";
            this.label_day.Size = new System.Drawing.Size(20, 13);
            this.label_day.TabIndex = 3;
            // 
            // label_night
            // 
            this.label_night.AutoSize = true;
            this.label_night.Location = new System.Drawing.Point(12, 320);
            this.label_night.Name = "label_night";
            this.label_night.Size = new System.Drawing.Size(20, 13);
            this.label_night.TabIndex = 4;
            // 
            // button_ok
            // 
            this.button_ok.Location = new System.Drawing.Point(377, 310);
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new System.Drawing.Size(95, 30);
            this.button_ok.TabIndex = 5;
            this.button_ok.Text = "OK";
            this.button_ok.UseVisualStyleBackColor = true;
            this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
            // 
            // ReportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 352);
            this.Controls.Add(this.button_ok);
            this.Controls.Add(this.label_night);
            this.Controls.Add(this.label_day);
            this.Controls.Add(this.label_all);
            this.Controls.Add(this.listView_readings);
            this.Controls.Add(this.label_patient);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReportForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label_patient;
        private System.Windows.Forms.ListView listView_readings;
        private System.Windows.Forms.ColumnHeader column_date;
        private System.Windows.Forms.ColumnHeader column_sys;
        private System.Windows.Forms.ColumnHeader column_dia;
        private System.Windows.Forms.ColumnHeader column_pulse;
        private System.Windows.Forms.Label label_all;
        private System.Windows.Forms.Label label_day;
        private System.Windows.Forms.Label label_night;
        private System.Windows.Forms.Button button_ok;
    }
}
