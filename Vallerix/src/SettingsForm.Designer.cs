namespace Vallerix
{
    partial class SettingsForm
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
            this.groupBox_threshold = new System.Windows.Forms.GroupBox();
            this.label_day_sys = new System.Windows.Forms.Label();
            this.num_day_sys = new System.Windows.Forms.NumericUpDown();
            this.label_night_sys = new System.Windows.Forms.Label();
            this.num_night_sys = new System.Windows.Forms.NumericUpDown();
            this.label_day_dia = new System.Windows.Forms.Label();
            this.num_day_dia = new System.Windows.Forms.NumericUpDown();
            this.label_night_dia = new System.Windows.Forms.Label();
            this.num_night_dia = new System.Windows.Forms.NumericUpDown();
            this.groupBox_period = new System.Windows.Forms.GroupBox();
            this.label_day = new System.Windows.Forms.Label();
            this.num_start_day = new System.Windows.Forms.NumericUpDown();
            this.label_day_interval = new System.Windows.Forms.Label();
            this.num_day_interval = new System.Windows.Forms.NumericUpDown();
            this.label_night = new System.Windows.Forms.Label();
            this.num_start_night = new System.Windows.Forms.NumericUpDown();
            this.label_night_interval = new System.Windows.Forms.Label();
            this.num_night_interval = new System.Windows.Forms.NumericUpDown();
            this.groupBox_inflation = new System.Windows.Forms.GroupBox();
            this.label_pressure = new System.Windows.Forms.Label();
            this.num_pressure = new System.Windows.Forms.NumericUpDown();
            this.groupBox_options = new System.Windows.Forms.GroupBox();
            this.check_hide = new System.Windows.Forms.CheckBox();
            this.check_silent = new System.Windows.Forms.CheckBox();
            this.groupBox_patient = new System.Windows.Forms.GroupBox();
            this.label_patient_id = new System.Windows.Forms.Label();
            this.txt_patient_id = new System.Windows.Forms.TextBox();
            this.label_warning = new System.Windows.Forms.Label();
            this.button_program = new System.Windows.Forms.Button();
            this.button_cancel = new System.Windows.Forms.Button();
            this.groupBox_threshold.SuspendLayout();
            this.groupBox_period.SuspendLayout();
            this.groupBox_inflation.SuspendLayout();
            this.groupBox_options.SuspendLayout();
            this.groupBox_patient.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_day_sys)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_night_sys)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_day_dia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_night_dia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_start_day)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_day_interval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_start_night)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_night_interval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_pressure)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox_threshold
            // 
            this.groupBox_threshold.Controls.Add(this.num_night_dia);
            this.groupBox_threshold.Controls.Add(this.label_night_dia);
            this.groupBox_threshold.Controls.Add(this.num_day_dia);
            this.groupBox_threshold.Controls.Add(this.label_day_dia);
            this.groupBox_threshold.Controls.Add(this.num_night_sys);
            this.groupBox_threshold.Controls.Add(this.label_night_sys);
            this.groupBox_threshold.Controls.Add(this.num_day_sys);
            this.groupBox_threshold.Controls.Add(this.label_day_sys);
            this.groupBox_threshold.Location = new System.Drawing.Point(12, 12);
            this.groupBox_threshold.Name = "groupBox_threshold";
            this.groupBox_threshold.Size = new System.Drawing.Size(240, 132);
            this.groupBox_threshold.TabIndex = 0;
            this.groupBox_threshold.TabStop = false;
            // 
            // label_day_sys
            // 
            this.label_day_sys.AutoSize = true;
            this.label_day_sys.Location = new System.Drawing.Point(10, 27);
            this.label_day_sys.Name = "label_day_sys";
            this.label_day_sys.Size = new System.Drawing.Size(120, 13);
            this.label_day_sys.TabIndex = 1;
            // 
            // num_day_sys
            // 
            this.num_day_sys.Location = new System.Drawing.Point(140, 25);
            this.num_day_sys.Name = "num_day_sys";
            this.num_day_sys.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.num_day_sys.Size = new System.Drawing.Size(80, 20);
            this.num_day_sys.TabIndex = 2;
            // 
            // label_night_sys
            // 
            this.label_night_sys.AutoSize = true;
            this.label_night_sys.Location = new System.Drawing.Point(10, 53);
            this.label_night_sys.Name = "label_night_sys";
            this.label_night_sys.Size = new System.Drawing.Size(120, 13);
            this.label_night_sys.TabIndex = 3;
            // 
            // num_night_sys
            // 
            this.num_night_sys.Location = new System.Drawing.Point(140, 51);
            this.num_night_sys.Name = "num_night_sys";
            this.num_night_sys.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.num_night_sys.Size = new System.Drawing.Size(80, 20);
            this.num_night_sys.TabIndex = 4;
            // 
            // label_day_dia
            // 
            this.label_day_dia.AutoSize = true;
            this.label_day_dia.Location = new System.Drawing.Point(10, 79);
            this.label_day_dia.Name = "label_day_dia";
            this.label_day_dia.Size = new System.Drawing.Size(120, 13);
            this.label_day_dia.TabIndex = 5;
            // 
            // num_day_dia
            // 
            this.num_day_dia.Location = new System.Drawing.Point(140, 77);
            this.num_day_dia.Name = "num_day_dia";
            this.num_day_dia.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.num_day_dia.Size = new System.Drawing.Size(80, 20);
            this.num_day_dia.TabIndex = 6;
            // 
            // label_night_dia
            // 
            this.label_night_dia.AutoSize = true;
            this.label_night_dia.Location = new System.Drawing.Point(10, 105);
            this.label_night_dia.Name = "label_night_dia";
            this.label_night_dia.Size = new System.Drawing.Size(120, 13);
            this.label_night_dia.TabIndex = 7;
            // 
            // num_night_dia
            // 
            this.num_night_dia.Location = new System.Drawing.Point(140, 103);
            this.num_night_dia.Name = "num_night_dia";
            this.num_night_dia.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.num_night_dia.Size = new System.Drawing.Size(80, 20);
            this.num_night_dia.TabIndex = 8;
            // 
            // groupBox_period
            // 
            this.groupBox_period.Controls.Add(this.num_night_interval);
            this.groupBox_period.Controls.Add(this.label_night_interval);
            this.groupBox_period.Controls.Add(this.num_start_night);
            this.groupBox_period.Controls.Add(this.label_night);
            this.groupBox_period.Controls.Add(this.num_day_interval);
            this.groupBox_period.Controls.Add(this.label_day_interval);
            this.groupBox_period.Controls.Add(this.num_start_day);
            this.groupBox_period.Controls.Add(this.label_day);
            this.groupBox_period.Location = new System.Drawing.Point(268, 12);
            this.groupBox_period.Name = "groupBox_period";
            this.groupBox_period.Size = new System.Drawing.Size(240, 132);
            this.groupBox_period.TabIndex = 9;
            this.groupBox_period.TabStop = false;
            // 
            // label_day
            // 
            this.label_day.AutoSize = true;
            this.label_day.Location = new System.Drawing.Point(10, 27);
            this.label_day.Name = "label_day";
            this.label_day.Size = new System.Drawing.Size(120, 13);
            this.label_day.TabIndex = 10;
            // 
            // num_start_day
            // 
            this.num_start_day.Location = new System.Drawing.Point(140, 25);
            this.num_start_day.Name = "num_start_day";
            this.num_start_day.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.num_start_day.Size = new System.Drawing.Size(80, 20);
            this.num_start_day.TabIndex = 11;
            // 
            // label_day_interval
            // 
            this.label_day_interval.AutoSize = true;
            this.label_day_interval.Location = new System.Drawing.Point(10, 53);
            this.label_day_interval.Name = "label_day_interval";
            this.label_day_interval.Size = new System.Drawing.Size(120, 13);
            this.label_day_interval.TabIndex = 12;
            // 
            // num_day_interval
            // 
            this.num_day_interval.Location = new System.Drawing.Point(140, 51);
            this.num_day_interval.Name = "num_day_interval";
            this.num_day_interval.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.num_day_interval.Size = new System.Drawing.Size(80, 20);
            this.num_day_interval.TabIndex = 13;
            // 
            // label_night
            // 
            this.label_night.AutoSize = true;
            this.label_night.Location = new System.Drawing.Point(10, 79);
            this.label_night.Name = "label_night";
            this.label_night.Size = new System.Drawing.Size(120, 13);
            this.label_night.TabIndex = 14;
            // 
            // num_start_night
            // 
            this.num_start_night.Location = new System.Drawing.Point(140, 77);
            this.num_start_night.Name = "num_start_night";
            this.num_start_night.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.num_start_night.Size = new System.Drawing.Size(80, 20);
            this.num_start_night.TabIndex = 15;
            // 
            // label_night_interval
            // 
            this.label_night_interval.AutoSize = true;
            this.label_night_interval.Location = new System.Drawing.Point(10, 105);
            this.label_night_interval.Name = "label_night_interval";
            this.label_night_interval.Size = new System.Drawing.Size(120, 13);
            this.label_night_interval.TabIndex = 16;
            // 
            // num_night_interval
            // 
            this.num_night_interval.Location = new System.Drawing.Point(140, 103);
            this.num_night_interval.Name = "num_night_interval";
            this.num_night_interval.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.num_night_interval.Size = new System.Drawing.Size(80, 20);
            this.num_night_interval.TabIndex = 17;
            // 
            // groupBox_inflation
            // 
            this.groupBox_inflation.Controls.Add(this.num_pressure);
            this.groupBox_inflation.Controls.Add(this.label_pressure);
            this.groupBox_inflation.Location = new System.Drawing.Point(12, 152);
            this.groupBox_inflation.Name = "groupBox_inflation";
            this.groupBox_inflation.Size = new System.Drawing.Size(240, 70);
            this.groupBox_inflation.TabIndex = 18;
            this.groupBox_inflation.TabStop = false;
            // 
            // label_pressure
            // 
            this.label_pressure.AutoSize = true;
            this.label_pressure.Location = new System.Drawing.Point(10, 35);
            this.label_pressure.Name = "label_pressure";
            this.label_pressure.Size = new System.Drawing.Size(120, 13);
            this.label_pressure.TabIndex = 19;
            // 
            // num_pressure
            // 
            this.num_pressure.Location = new System.Drawing.Point(140, 33);
            this.num_pressure.Name = "num_pressure";
            this.num_pressure.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.num_pressure.Size = new System.Drawing.Size(80, 20);
            this.num_pressure.TabIndex = 20;
            // 
            // groupBox_options
            // 
            this.groupBox_options.Controls.Add(this.check_silent);
            this.groupBox_options.Controls.Add(this.check_hide);
            this.groupBox_options.Location = new System.Drawing.Point(268, 152);
            this.groupBox_options.Name = "groupBox_options";
            this.groupBox_options.Size = new System.Drawing.Size(240, 70);
            this.groupBox_options.TabIndex = 21;
            this.groupBox_options.TabStop = false;
            // 
            // check_hide
            // 
            this.check_hide.AutoSize = true;
            this.check_hide.Location = new System.Drawing.Point(10, 20);
            this.check_hide.Name = "check_hide";
            this.check_hide.Size = new System.Drawing.Size(220, 17);
            this.check_hide.UseVisualStyleBackColor = true;
            this.check_hide.TabIndex = 22;
            // 
            // check_silent
            // 
            this.check_silent.AutoSize = true;
            this.check_silent.Location = new System.Drawing.Point(10, 43);
            this.check_silent.Name = "check_silent";
            this.check_silent.Size = new System.Drawing.Size(220, 17);
            this.check_silent.UseVisualStyleBackColor = true;
            this.check_silent.TabIndex = 23;
            // 
            // groupBox_patient
            // 
            this.groupBox_patient.Controls.Add(this.label_warning);
            this.groupBox_patient.Controls.Add(this.txt_patient_id);
            this.groupBox_patient.Controls.Add(this.label_patient_id);
            this.groupBox_patient.Location = new System.Drawing.Point(12, 230);
            this.groupBox_patient.Name = "groupBox_patient";
            this.groupBox_patient.Size = new System.Drawing.Size(496, 96);
            this.groupBox_patient.TabIndex = 24;
            this.groupBox_patient.TabStop = false;
            // 
            // label_patient_id
            // 
            this.label_patient_id.AutoSize = true;
            this.label_patient_id.Location = new System.Drawing.Point(10, 29);
            this.label_patient_id.Name = "label_patient_id";
            this.label_patient_id.Size = new System.Drawing.Size(120, 13);
            this.label_patient_id.TabIndex = 25;
            // 
            // txt_patient_id
            // 
            this.txt_patient_id.Location = new System.Drawing.Point(140, 26);
            this.txt_patient_id.Name = "txt_patient_id";
            this.txt_patient_id.MaxLength = 11;
            this.txt_patient_id.Size = new System.Drawing.Size(150, 20);
            this.txt_patient_id.TabIndex = 26;
            // 
            // label_warning
            // 
            this.label_warning.AutoSize = true;
            this.label_warning.Location = new System.Drawing.Point(10, 58);
            this.label_warning.Name = "label_warning";
            this.label_warning.Size = new System.Drawing.Size(470, 13);
            this.label_warning.TabIndex = 27;
            // 
            // button_program
            // 
            this.button_program.Location = new System.Drawing.Point(268, 338);
            this.button_program.Name = "button_program";
            this.button_program.Size = new System.Drawing.Size(115, 35);
            this.button_program.TabIndex = 28;
            this.button_program.UseVisualStyleBackColor = true;
            this.button_program.Click += new System.EventHandler(this.button_program_Click);
            // 
            // button_cancel
            // 
            this.button_cancel.Location = new System.Drawing.Point(393, 338);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new System.Drawing.Size(115, 35);
            this.button_cancel.TabIndex = 29;
            this.button_cancel.UseVisualStyleBackColor = true;
            this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
            // 
            // SettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(520, 385);
            this.Controls.Add(this.button_cancel);
            this.Controls.Add(this.button_program);
            this.Controls.Add(this.groupBox_patient);
            this.Controls.Add(this.groupBox_options);
            this.Controls.Add(this.groupBox_inflation);
            this.Controls.Add(this.groupBox_period);
            this.Controls.Add(this.groupBox_threshold);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.groupBox_threshold.ResumeLayout(false);
            this.groupBox_threshold.PerformLayout();
            this.groupBox_period.ResumeLayout(false);
            this.groupBox_period.PerformLayout();
            this.groupBox_inflation.ResumeLayout(false);
            this.groupBox_inflation.PerformLayout();
            this.groupBox_options.ResumeLayout(false);
            this.groupBox_options.PerformLayout();
            this.groupBox_patient.ResumeLayout(false);
            this.groupBox_patient.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_day_sys)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_night_sys)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_day_dia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_night_dia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_start_day)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_day_interval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_start_night)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_night_interval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_pressure)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox_threshold;
        private System.Windows.Forms.Label label_day_sys;
        private System.Windows.Forms.NumericUpDown num_day_sys;
        private System.Windows.Forms.Label label_night_sys;
        private System.Windows.Forms.NumericUpDown num_night_sys;
        private System.Windows.Forms.Label label_day_dia;
        private System.Windows.Forms.NumericUpDown num_day_dia;
        private System.Windows.Forms.Label label_night_dia;
        private System.Windows.Forms.NumericUpDown num_night_dia;
        private System.Windows.Forms.GroupBox groupBox_period;
        private System.Windows.Forms.Label label_day;
        private System.Windows.Forms.NumericUpDown num_start_day;
        private System.Windows.Forms.Label label_day_interval;
        private System.Windows.Forms.NumericUpDown num_day_interval;
        private System.Windows.Forms.Label label_night;
        private System.Windows.Forms.NumericUpDown num_start_night;
        private System.Windows.Forms.Label label_night_interval;
        private System.Windows.Forms.NumericUpDown num_night_interval;
        private System.Windows.Forms.GroupBox groupBox_inflation;
        private System.Windows.Forms.Label label_pressure;
        private System.Windows.Forms.NumericUpDown num_pressure;
        private System.Windows.Forms.GroupBox groupBox_options;
        private System.Windows.Forms.CheckBox check_hide;
        private System.Windows.Forms.CheckBox check_silent;
        private System.Windows.Forms.GroupBox groupBox_patient;
        private System.Windows.Forms.Label label_patient_id;
        private System.Windows.Forms.TextBox txt_patient_id;
        private System.Windows.Forms.Label label_warning;
        private System.Windows.Forms.Button button_program;
        private System.Windows.Forms.Button button_cancel;
    }
}
