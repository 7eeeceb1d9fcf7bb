using System;
using System.IO.Ports;
using System.Text;
using System.Windows.Forms;

namespace Freeport
{
    public partial class Frm_Principal : Form
    {

        //Constructor
        public Frm_Principal()
        {
            InitializeComponent();
            // Subscribed after InitializeComponent, which creates Puerto; before that call the
            // field is still null.
            Puerto.DataReceived += new SerialDataReceivedEventHandler(Recepcion);
        }
        //Declaración del Form
        public static Frm_Principal frm_principal = null;

        private void Frm_Principal_Load(object sender, EventArgs e)
        {
            Txt_Envio.Focus();
            // Set in Load, before the configuration dialog can open the port, so every line read
            // and written uses this encoding.
            Puerto.Encoding = Encoding.GetEncoding(28591);
        }
        //Creación de variable global
        string mensaje = "";
        /// <summary>
        /// Runs on a worker thread, not the UI thread. ReadLine blocks until the port's NewLine
        /// arrives, so a partial line waits for the rest.
        /// </summary>
        private void Recepcion(object sender, SerialDataReceivedEventArgs e)
        {
            //Lectura de los datos recibidos
            mensaje = Puerto.ReadLine();
            //Llamada al delegado
            this.Invoke(new EventHandler(Actualizar));

        }

        private void Actualizar(object s, EventArgs e)
        {
            //Escribimos en el TextBox
            Txt_Chat.Text = Txt_Chat.Text + "El: " + mensaje + "\r\n";

        }

        /// <summary>
        /// Set before the dialog opens, because Frm_Secundario reaches Puerto only through this
        /// static field.
        /// </summary>
        private void Btn_Config_Click(object sender, EventArgs e)
        {
            //Declaración del padre del segundo formulario
            frm_principal = this;
            //llamada al formulario
            Frm_Secundario f = new Frm_Secundario();
            //Abrimos secuencialmente a lo anterior o sea, este está activo.
            f.ShowDialog();
        }

        private void Btn_Salir_Click(object sender, EventArgs e)
        {
            DialogResult f = MessageBox.Show("Quere pechar o programa?", "Atención", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
            if (f == DialogResult.OK)
            {
                Puerto.Close();
                Close();
            }

        }

        private void Btn_Borrar_Click(object sender, EventArgs e)
        {
            DialogResult f = MessageBox.Show("Quere borrar o chat?", "Atención", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
            if (f == DialogResult.OK)
            {
                Txt_Chat.Text = "";
            }
        }

        private void Btn_Enviar_Click(object sender, EventArgs e)
        {
            //Controlamos que no esté vacio
            if (Txt_Envio.Text != "" && Puerto.IsOpen == true)
            {
                //Escribimos en el puerto
                Puerto.WriteLine(Txt_Envio.Text);
                //Actualizamos el Text_Box
                Txt_Chat.Text = Txt_Chat.Text + "Eu: " + Txt_Envio.Text + "\r\n";
                //Limpiamos el textbox
                Txt_Envio.Text = "";
            }
            else
            {
                MessageBox.Show("Non se pode enviar unha mensaxe baleira ou co porto pechado", "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

        }

        /// <summary>
        /// Same checks and steps as Btn_Enviar_Click; keep both alike. WriteLine appends NewLine,
        /// which the other side's ReadLine waits for.
        /// </summary>
        private void Txt_Envio_KeyDown(object sender, KeyEventArgs e)
        {
            //Vemos si la tecla pulsada corresponde con Enter (Intro)
            if (e.KeyCode == Keys.Enter)
            {
                //Controlamos que no esté vacio
                if (Txt_Envio.Text != "" && Puerto.IsOpen == true)
                {
                    //Escribimos en el puerto
                    Puerto.WriteLine(Txt_Envio.Text);
                    //Actualizamos el Text_Box
                    Txt_Chat.Text = Txt_Chat.Text + "Eu: " + Txt_Envio.Text + "\r\n";
                    //Limpiamos el textbox
                    Txt_Envio.Text = "";
                }
                else
                {
                    MessageBox.Show("Non se pode enviar unha mensaxe baleira ou co porto pechado", "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }
    }
}
