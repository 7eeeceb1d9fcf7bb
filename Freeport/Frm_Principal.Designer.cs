namespace Freeport
{
    partial class Frm_Principal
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
            this.components = new System.ComponentModel.Container();
            this.Puerto = new System.IO.Ports.SerialPort(this.components);
            this.Menu_1 = new System.Windows.Forms.MenuStrip();
            this.Btn_Config = new System.Windows.Forms.ToolStripMenuItem();
            this.Btn_Salir = new System.Windows.Forms.ToolStripMenuItem();
            this.Txt_Envio = new System.Windows.Forms.TextBox();
            this.Txt_Chat = new System.Windows.Forms.TextBox();
            this.Btn_Enviar = new System.Windows.Forms.Button();
            this.Btn_Borrar = new System.Windows.Forms.Button();
            this.Menu_1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Puerto
            // 
            this.Puerto.StopBits = System.IO.Ports.StopBits.Two;
            // 
            // Menu_1
            // 
            this.Menu_1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Btn_Config,
            this.Btn_Salir});
            this.Menu_1.Location = new System.Drawing.Point(0, 0);
            this.Menu_1.Name = "Menu_1";
            this.Menu_1.Size = new System.Drawing.Size(534, 24);
            this.Menu_1.TabIndex = 29;
            this.Menu_1.Text = "menuStrip1";
            // 
            // Btn_Config
            // 
            this.Btn_Config.Name = "Btn_Config";
            this.Btn_Config.Size = new System.Drawing.Size(95, 20);
            this.Btn_Config.Text = "Configuración";
            this.Btn_Config.Click += new System.EventHandler(this.Btn_Config_Click);
            // 
            // Btn_Salir
            // 
            this.Btn_Salir.Name = "Btn_Salir";
            this.Btn_Salir.Size = new System.Drawing.Size(41, 20);
            this.Btn_Salir.Text = "Salir";
            this.Btn_Salir.Click += new System.EventHandler(this.Btn_Salir_Click);
            // 
            // Txt_Envio
            // 
            this.Txt_Envio.Location = new System.Drawing.Point(13, 236);
            this.Txt_Envio.Name = "Txt_Envio";
            this.Txt_Envio.Size = new System.Drawing.Size(510, 20);
            this.Txt_Envio.TabIndex = 30;
            this.Txt_Envio.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Txt_Envio_KeyDown);
            // 
            // Txt_Chat
            // 
            this.Txt_Chat.Location = new System.Drawing.Point(12, 27);
            this.Txt_Chat.Multiline = true;
            this.Txt_Chat.Name = "Txt_Chat";
            this.Txt_Chat.ReadOnly = true;
            this.Txt_Chat.Size = new System.Drawing.Size(510, 203);
            this.Txt_Chat.TabIndex = 31;
            // 
            // Btn_Enviar
            // 
            this.Btn_Enviar.Location = new System.Drawing.Point(12, 261);
            this.Btn_Enviar.Name = "Btn_Enviar";
            this.Btn_Enviar.Size = new System.Drawing.Size(146, 43);
            this.Btn_Enviar.TabIndex = 32;
            this.Btn_Enviar.Text = "Enviar";
            this.Btn_Enviar.UseVisualStyleBackColor = true;
            this.Btn_Enviar.Click += new System.EventHandler(this.Btn_Enviar_Click);
            // 
            // Btn_Borrar
            // 
            this.Btn_Borrar.Location = new System.Drawing.Point(176, 261);
            this.Btn_Borrar.Name = "Btn_Borrar";
            this.Btn_Borrar.Size = new System.Drawing.Size(346, 43);
            this.Btn_Borrar.TabIndex = 33;
            this.Btn_Borrar.Text = "Borrar conversación";
            this.Btn_Borrar.UseVisualStyleBackColor = true;
            this.Btn_Borrar.Click += new System.EventHandler(this.Btn_Borrar_Click);
            // 
            // Frm_Principal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(534, 316);
            this.Controls.Add(this.Btn_Borrar);
            this.Controls.Add(this.Btn_Enviar);
            this.Controls.Add(this.Txt_Chat);
            this.Controls.Add(this.Txt_Envio);
            this.Controls.Add(this.Menu_1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "Frm_Principal";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Chat Serie";
            this.Load += new System.EventHandler(this.Frm_Principal_Load);
            this.Menu_1.ResumeLayout(false);
            this.Menu_1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.MenuStrip Menu_1;
        private System.Windows.Forms.ToolStripMenuItem Btn_Config;
        private System.Windows.Forms.ToolStripMenuItem Btn_Salir;
        public System.IO.Ports.SerialPort Puerto;
        private System.Windows.Forms.TextBox Txt_Envio;
        private System.Windows.Forms.TextBox Txt_Chat;
        private System.Windows.Forms.Button Btn_Enviar;
        private System.Windows.Forms.Button Btn_Borrar;
    }
}
