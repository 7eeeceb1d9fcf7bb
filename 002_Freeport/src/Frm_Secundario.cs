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
        /// port does nothing. If a conversion or Open throws, config.xml is not written.
        /// </summary>
        private void Btn_Conectar_Click(object sender, EventArgs e)
        {
            //Cerramos el puerto si estaba abierto
            Frm_Principal.frm_principal.Puerto.Close();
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

            //Escritura del fichero XML
            //Creación del documento
            XmlDocument doc = new XmlDocument();
            //Creación del Elemento Principal
            XmlElement elm = doc.CreateElement("Configuracion");
            //Appendamos
            doc.AppendChild(elm);
            //Creación del elemento puerto y añadimos subelementos
            XmlElement puerto = doc.CreateElement("Puerto");
            // Indexes are stored, not values, and are restored by position, so a saved port index
            // points at whatever port holds that place in the next GetPortNames list. A -1 index
            // is written as it is.
            puerto.AppendChild(doc.CreateTextNode(Convert.ToString(Cmb_Puerto.SelectedIndex)));
            elm.AppendChild(puerto);
            //Creación del elemento Baudrate y añadimos elementos nuevos
            XmlElement baudrate = doc.CreateElement("Baudrate");
            baudrate.AppendChild(doc.CreateTextNode(Convert.ToString(Cmb_Baudrate.SelectedIndex)));
            elm.AppendChild(baudrate);
            //Creación del elemento Databits y añadimos elementos nuevos
            XmlElement databits = doc.CreateElement("Databits");
            databits.AppendChild(doc.CreateTextNode(Convert.ToString(Cmb_Databits.SelectedIndex)));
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

            //Comprobamos si existe el fichero, si es asi establecemos los valores guardados en el xml
            if (File.Exists(Application.StartupPath + "\\config.xml"))
            {
                //Acceso al archivo y lectura de las propiedades de serie
                XDocument doc = XDocument.Load(Application.StartupPath + "\\config.xml");
                // Convert.ToByte accepts only 0 to 255, so a stored -1 throws; a missing element
                // makes Element return null and Value throw.
                foreach (var dato in doc.Descendants("Configuracion"))
                {
                    Cmb_Puerto.SelectedIndex = Convert.ToByte(dato.Element("Puerto").Value);
                    Cmb_Baudrate.SelectedIndex = Convert.ToByte(dato.Element("Baudrate").Value);
                    Cmb_Databits.SelectedIndex = Convert.ToByte(dato.Element("Databits").Value);
                    Cmb_Paridad.SelectedIndex = Convert.ToByte(dato.Element("Paridad").Value);
                    Cmb_Stopbits.SelectedIndex = Convert.ToByte(dato.Element("Stopbits").Value);
                }
            }
        }
    }
}
