namespace Freeport
{
    partial class Frm_Secundario
    {
        /// <summary>
        /// Variable del diseñador requerida.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpiar los recursos que se estén usando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben desechar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.Comunicacion = new System.Windows.Forms.GroupBox();
            this.Lbl_Stopbits = new System.Windows.Forms.Label();
            this.Lbl_Paridad = new System.Windows.Forms.Label();
            this.Lbl_Databits = new System.Windows.Forms.Label();
            this.Lbl_Baudrate = new System.Windows.Forms.Label();
            this.Lbl_Puerto = new System.Windows.Forms.Label();
            this.Btn_Conectar = new System.Windows.Forms.Button();
            this.Cmb_Stopbits = new System.Windows.Forms.ComboBox();
            this.Cmb_Paridad = new System.Windows.Forms.ComboBox();
            this.Cmb_Databits = new System.Windows.Forms.ComboBox();
            this.Cmb_Baudrate = new System.Windows.Forms.ComboBox();
            this.Cmb_Puerto = new System.Windows.Forms.ComboBox();
            this.Comunicacion.SuspendLayout();
            this.SuspendLayout();
            // 
            // Comunicacion
            // 
            this.Comunicacion.Controls.Add(this.Lbl_Stopbits);
            this.Comunicacion.Controls.Add(this.Lbl_Paridad);
            this.Comunicacion.Controls.Add(this.Lbl_Databits);
            this.Comunicacion.Controls.Add(this.Lbl_Baudrate);
            this.Comunicacion.Controls.Add(this.Lbl_Puerto);
            this.Comunicacion.Controls.Add(this.Btn_Conectar);
            this.Comunicacion.Controls.Add(this.Cmb_Stopbits);
            this.Comunicacion.Controls.Add(this.Cmb_Paridad);
            this.Comunicacion.Controls.Add(this.Cmb_Databits);
            this.Comunicacion.Controls.Add(this.Cmb_Baudrate);
            this.Comunicacion.Controls.Add(this.Cmb_Puerto);
            this.Comunicacion.Location = new System.Drawing.Point(22, 12);
            this.Comunicacion.Name = "Comunicacion";
            this.Comunicacion.Size = new System.Drawing.Size(165, 308);
            this.Comunicacion.TabIndex = 39;
            this.Comunicacion.TabStop = false;
            this.Comunicacion.Text = "Comunicación";
            // 
            // Lbl_Stopbits
            // 
            this.Lbl_Stopbits.AutoSize = true;
            this.Lbl_Stopbits.Location = new System.Drawing.Point(22, 187);
            this.Lbl_Stopbits.Name = "Lbl_Stopbits";
            this.Lbl_Stopbits.Size = new System.Drawing.Size(45, 13);
            this.Lbl_Stopbits.TabIndex = 37;
            this.Lbl_Stopbits.Text = "Stopbits";
            // 
            // Lbl_Paridad
            // 
            this.Lbl_Paridad.AutoSize = true;
            this.Lbl_Paridad.Location = new System.Drawing.Point(17, 147);
            this.Lbl_Paridad.Name = "Lbl_Paridad";
            this.Lbl_Paridad.Size = new System.Drawing.Size(43, 13);
            this.Lbl_Paridad.TabIndex = 36;
            this.Lbl_Paridad.Text = "Paridad";
            // 
            // Lbl_Databits
            // 
            this.Lbl_Databits.AutoSize = true;
            this.Lbl_Databits.Location = new System.Drawing.Point(17, 107);
            this.Lbl_Databits.Name = "Lbl_Databits";
            this.Lbl_Databits.Size = new System.Drawing.Size(46, 13);
            this.Lbl_Databits.TabIndex = 35;
            this.Lbl_Databits.Text = "Databits";
            // 
            // Lbl_Baudrate
            // 
            this.Lbl_Baudrate.AutoSize = true;
            this.Lbl_Baudrate.Location = new System.Drawing.Point(17, 67);
            this.Lbl_Baudrate.Name = "Lbl_Baudrate";
            this.Lbl_Baudrate.Size = new System.Drawing.Size(50, 13);
            this.Lbl_Baudrate.TabIndex = 34;
            this.Lbl_Baudrate.Text = "Baudrate";
            // 
            // Lbl_Puerto
            // 
            this.Lbl_Puerto.AutoSize = true;
            this.Lbl_Puerto.Location = new System.Drawing.Point(17, 27);
            this.Lbl_Puerto.Name = "Lbl_Puerto";
            this.Lbl_Puerto.Size = new System.Drawing.Size(38, 13);
            this.Lbl_Puerto.TabIndex = 33;
            this.Lbl_Puerto.Text = "Puerto";
            // 
            // Btn_Conectar
            // 
            this.Btn_Conectar.Location = new System.Drawing.Point(20, 254);
            this.Btn_Conectar.Name = "Btn_Conectar";
            this.Btn_Conectar.Size = new System.Drawing.Size(114, 31);
            this.Btn_Conectar.TabIndex = 32;
            this.Btn_Conectar.Text = "Conectar Puerto";
            this.Btn_Conectar.UseVisualStyleBackColor = true;
            this.Btn_Conectar.Click += new System.EventHandler(this.Btn_Conectar_Click);
            // 
            // Cmb_Stopbits
            // 
            this.Cmb_Stopbits.FormattingEnabled = true;
            this.Cmb_Stopbits.Location = new System.Drawing.Point(20, 203);
            this.Cmb_Stopbits.Name = "Cmb_Stopbits";
            this.Cmb_Stopbits.Size = new System.Drawing.Size(114, 21);
            this.Cmb_Stopbits.TabIndex = 31;
            // 
            // Cmb_Paridad
            // 
            this.Cmb_Paridad.FormattingEnabled = true;
            this.Cmb_Paridad.Location = new System.Drawing.Point(20, 163);
            this.Cmb_Paridad.Name = "Cmb_Paridad";
            this.Cmb_Paridad.Size = new System.Drawing.Size(114, 21);
            this.Cmb_Paridad.TabIndex = 30;
            // 
            // Cmb_Databits
            // 
            this.Cmb_Databits.FormattingEnabled = true;
            this.Cmb_Databits.Items.AddRange(new object[] {
            "7",
            "8"});
            this.Cmb_Databits.Location = new System.Drawing.Point(20, 123);
            this.Cmb_Databits.Name = "Cmb_Databits";
            this.Cmb_Databits.Size = new System.Drawing.Size(114, 21);
            this.Cmb_Databits.TabIndex = 29;
            // 
            // Cmb_Baudrate
            // 
            this.Cmb_Baudrate.FormattingEnabled = true;
            this.Cmb_Baudrate.Items.AddRange(new object[] {
            "300",
            "600",
            "1200",
            "2400",
            "4800",
            "9600",
            "19200",
            "38400",
            "57600",
            "115200"});
            this.Cmb_Baudrate.Location = new System.Drawing.Point(20, 83);
            this.Cmb_Baudrate.Name = "Cmb_Baudrate";
            this.Cmb_Baudrate.Size = new System.Drawing.Size(114, 21);
            this.Cmb_Baudrate.TabIndex = 28;
            // 
            // Cmb_Puerto
            // 
            this.Cmb_Puerto.FormattingEnabled = true;
            this.Cmb_Puerto.Location = new System.Drawing.Point(20, 43);
            this.Cmb_Puerto.Name = "Cmb_Puerto";
            this.Cmb_Puerto.Size = new System.Drawing.Size(114, 21);
            this.Cmb_Puerto.TabIndex = 27;
            // 
            // Frm_Secundario
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(208, 342);
            this.Controls.Add(this.Comunicacion);
            this.Name = "Frm_Secundario";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Comm";
            this.Load += new System.EventHandler(this.Frm_Secundario_Load);
            this.Comunicacion.ResumeLayout(false);
            this.Comunicacion.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox Comunicacion;
        private System.Windows.Forms.Label Lbl_Stopbits;
        private System.Windows.Forms.Label Lbl_Paridad;
        private System.Windows.Forms.Label Lbl_Databits;
        private System.Windows.Forms.Label Lbl_Baudrate;
        private System.Windows.Forms.Label Lbl_Puerto;
        private System.Windows.Forms.Button Btn_Conectar;
        private System.Windows.Forms.ComboBox Cmb_Stopbits;
        private System.Windows.Forms.ComboBox Cmb_Paridad;
        private System.Windows.Forms.ComboBox Cmb_Databits;
        private System.Windows.Forms.ComboBox Cmb_Baudrate;
        private System.Windows.Forms.ComboBox Cmb_Puerto;
    }
}
