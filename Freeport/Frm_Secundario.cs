using System;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;

namespace Freeport
{
    public partial class Frm_Secundario : Form
    {
        //Constructor
        public Frm_Secundario()
        {
            InitializeComponent();

        }

        /// <summary>
        /// Close comes first because PortName cannot be changed on an open port; closing a closed
        /// port does nothing. If a conversion, a setting or Open throws, its message is shown,
        /// config.xml is not written and the dialog stays open to choose again.
        /// </summary>
        private void Btn_Conectar_Click(object sender, EventArgs e)
        {
            //Cerramos el puerto si estaba abierto
            Frm_Principal.frm_principal.Puerto.Close();
            try
            {
                //le pasamos valores de configuración
                Frm_Principal.frm_principal.Puerto.PortName = Cmb_Puerto.Text;
                // Convert throws FormatException on empty or non-numeric text.
                Frm_Principal.frm_principal.Puerto.BaudRate = Convert.ToInt32(Cmb_Baudrate.Text);
                Frm_Principal.frm_principal.Puerto.DataBits = Convert.ToInt16(Cmb_Databits.Text);
                // SelectedItem is a boxed enum value because these lists are bound to Enum.GetValues.
                Frm_Principal.frm_principal.Puerto.Parity = (Parity)Cmb_Paridad.SelectedItem;
                Frm_Principal.frm_principal.Puerto.StopBits = (StopBits)Cmb_Stopbits.SelectedItem;
                //Abrimos el puerto
                Frm_Principal.frm_principal.Puerto.Open();
            }
            catch (Exception ex)
            {
                // A port that is missing or in use, or a value that the port refuses.
                MessageBox.Show(ex.Message, "Conectar Puerto", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            //Escritura del fichero XML
            //Creación del documento
            XmlDocument doc = new XmlDocument();
            //Creación del Elemento Principal
            XmlElement elm = doc.CreateElement("Configuracion");
            //Appendamos
            doc.AppendChild(elm);
            //Creación del elemento puerto y añadimos subelementos
            XmlElement puerto = doc.CreateElement("Puerto");
            // Port, baud rate and data bits are stored as their text, picked or typed, so the port
            // is found by name whatever the next GetPortNames list holds. Parity and stop bits are
            // stored as indexes in their enum lists.
            puerto.AppendChild(doc.CreateTextNode(Cmb_Puerto.Text));
            elm.AppendChild(puerto);
            //Creación del elemento Baudrate y añadimos elementos nuevos
            XmlElement baudrate = doc.CreateElement("Baudrate");
            baudrate.AppendChild(doc.CreateTextNode(Cmb_Baudrate.Text));
            elm.AppendChild(baudrate);
            //Creación del elemento Databits y añadimos elementos nuevos
            XmlElement databits = doc.CreateElement("Databits");
            databits.AppendChild(doc.CreateTextNode(Cmb_Databits.Text));
            elm.AppendChild(databits);
            //Creación del elemento Paridad y añadimos elementos nuevos
            XmlElement paridad = doc.CreateElement("Paridad");
            paridad.AppendChild(doc.CreateTextNode(Convert.ToString(Cmb_Paridad.SelectedIndex)));
            elm.AppendChild(paridad);
            //Creación del elemento Stopbits y añadimos elementos nuevos
            XmlElement stopbits = doc.CreateElement("Stopbits");
            stopbits.AppendChild(doc.CreateTextNode(Convert.ToString(Cmb_Stopbits.SelectedIndex)));
            elm.AppendChild(stopbits);
            //guardamos todo
            doc.Save(Application.StartupPath + "\\config.xml");
            //cerramos el form
            Close();
        }

        /// <summary>
        /// Lists must be filled before the saved indexes are applied, since a SelectedIndex beyond
        /// the items throws ArgumentOutOfRangeException.
        /// </summary>
        private void Frm_Secundario_Load(object sender, EventArgs e)
        {

            //Cargo la lista de puertos disponible en Cmb
            string[] listapuertos = SerialPort.GetPortNames();
            foreach (string ls in listapuertos)
            {
                Cmb_Puerto.Items.Add(ls);
            }
            // With no ports, Cmb_Puerto keeps index -1 and empty text.
            if (Cmb_Puerto.Items.Count > 0)
            {
                Cmb_Puerto.SelectedIndex = 0;
            }
            //Cargamos la Lista de paridad y stopbits:
            Cmb_Paridad.DataSource = Enum.GetValues(typeof(Parity));
            Cmb_Stopbits.DataSource = Enum.GetValues(typeof(StopBits));
            // Until a value is saved, the port's own defaults; the first stop-bits entry, None,
            // is one that the port refuses.
            Cmb_Baudrate.SelectedItem = "9600";
            Cmb_Databits.SelectedItem = "8";
            Cmb_Stopbits.SelectedItem = StopBits.One;

            //Comprobamos si existe el fichero, si es asi establecemos los valores guardados en el xml
            if (File.Exists(Application.StartupPath + "\\config.xml"))
            {
                //Acceso al archivo y lectura de las propiedades de serie
                XDocument doc = XDocument.Load(Application.StartupPath + "\\config.xml");
                // A missing element makes Element return null and Value throw.
                foreach (var dato in doc.Descendants("Configuracion"))
                {
                    Cmb_Puerto.Text = dato.Element("Puerto").Value;
                    Cmb_Baudrate.Text = dato.Element("Baudrate").Value;
                    Cmb_Databits.Text = dato.Element("Databits").Value;
                    Cmb_Paridad.SelectedIndex = Convert.ToByte(dato.Element("Paridad").Value);
                    Cmb_Stopbits.SelectedIndex = Convert.ToByte(dato.Element("Stopbits").Value);
                }
            }
        }
    }
}
