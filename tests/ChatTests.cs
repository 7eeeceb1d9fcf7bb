/*
 * Drives a real Frm_Principal through its menu, dialogs and buttons, and checks what it writes to
 * the serial line, the chat box and config.xml. The constructor links two pseudo-terminals with
 * socat and shows the form. Dialogs and message boxes are handled by timers registered before the
 * click that opens them, because that click blocks in the modal loop. Conectar must run before
 * anything reads or writes otroLado, and Dispose closes every open form before killing socat so
 * that a failed test leaves nothing behind.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Linq;
using Freeport;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Freeport's jobs through a real Frm_Principal, under Xvfb, over a null-modem cable made by
/// socat: Freeport sits on /dev/ttyS90 and the test is the other side, on /dev/ttyS91.
/// </summary>
public class ChatTests : IDisposable
{
    static readonly Encoding Latin1 = Encoding.GetEncoding(28591);
    static readonly string Config = Application.StartupPath + "\\config.xml";
    readonly Process cable;
    readonly Frm_Principal frm = new Frm_Principal();
    FileStream otroLado;

    public ChatTests()
    {
        // Each test starts without saved settings, so the dialog opens with its defaults.
        File.Delete(Config);
        cable = Process.Start("socat", "pty,raw,echo=0,link=/dev/ttyS90 pty,raw,echo=0,link=/dev/ttyS91");
        // socat creates the links asynchronously; this waits up to 50 × 100 ms = 5 s for both to
        // exist.
        for (int i = 0; i < 50 && !(File.Exists("/dev/ttyS90") && File.Exists("/dev/ttyS91")); i++)
            System.Threading.Thread.Sleep(100);
        frm.Show();
    }

    public void Dispose()
    {
        // All forms, so that a dialog left open by a failed test does not hold up the next one.
        foreach (Form abierto in Application.OpenForms.Cast<Form>().ToArray())
            abierto.Dispose();
        otroLado?.Dispose();
        cable.Kill();
        cable.WaitForExit();
        File.Delete("/dev/ttyS90");
        File.Delete("/dev/ttyS91");
        File.Delete(Config);
    }

    T Control<T>(Form form, string nombre) where T : Control
    {
        // Searches nested controls too; Single throws if no control or more than one has that
        // name, so a renamed control fails the test at once.
        return (T)form.Controls.Find(nombre, true).Single();
    }

    void Pulsar(string nombre)
    {
        Control<MenuStrip>(frm, "Menu_1").Items[nombre].PerformClick();
    }

    /// <summary>Once a form that cual picks is open, hands it to hacer, from inside its modal loop.</summary>
    static void CuandoAbra(Func<Form, bool> cual, Action<Form> hacer)
    {
        // A WinForms Timer ticks on the UI thread, and a modal dialog keeps pumping messages, so
        // the tick runs while ShowDialog is still blocking the test.
        Timer reloj = new Timer { Interval = 100 };
        reloj.Tick += (s, e) =>
        {
            Form abierto = Application.OpenForms.Cast<Form>().FirstOrDefault(cual);
            if (abierto == null)
                return;
            // Disposed before hacer runs, so it acts at most once even if hacer opens another
            // form.
            reloj.Dispose();
            hacer(abierto);
        };
        reloj.Start();
    }

    /// <summary>Opens Configuración and hands the dialog, once loaded, to enDialogo.</summary>
    void Configurar(Action<Frm_Secundario> enDialogo)
    {
        // The watcher has to be registered before the click, since Pulsar does not return until
        // the dialog closes.
        CuandoAbra(f => f is Frm_Secundario, f => enDialogo((Frm_Secundario)f));
        Pulsar("Btn_Config");
    }

    void Elegir(Frm_Secundario d, string puerto, int baudrate, int databits, int paridad, int stopbits)
    {
        ComboBox puertos = Control<ComboBox>(d, "Cmb_Puerto");
        // The port is picked by its text; the other combos by index, for example 5 → 9600, 1 → 8,
        // 2 → Parity.Even, 1 → StopBits.One.
        puertos.SelectedIndex = puertos.Items.IndexOf(puerto);
        Control<ComboBox>(d, "Cmb_Baudrate").SelectedIndex = baudrate;
        Control<ComboBox>(d, "Cmb_Databits").SelectedIndex = databits;
        Control<ComboBox>(d, "Cmb_Paridad").SelectedIndex = paridad;
        Control<ComboBox>(d, "Cmb_Stopbits").SelectedIndex = stopbits;
        Control<Button>(d, "Btn_Conectar").PerformClick();
    }

    void Conectar()
    {
        Configurar(d => Elegir(d, "/dev/ttyS90", 5, 1, 0, 1));
        // Opened only after Configurar returns, that is, after the dialog has closed and Freeport
        // has opened ttyS90.
        otroLado = new FileStream("/dev/ttyS91", FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
    }

    /// <summary>Answers the next MessageBox with the named button; the result gives its text.</summary>
    static Func<string> Responder(string boton)
    {
        string texto = null;
        // The MessageBox form class is matched by name and its text read from the private field
        // msgbox_text.
        CuandoAbra(f => f.GetType().Name == "MessageBoxForm", caixa =>
        {
            texto = (string)caixa.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(caixa);
            caixa.Controls.OfType<Button>().First(b => b.Text == boton).PerformClick();
        });
        // Read the result only after the action; it stays null if no message box appeared.
        return () => texto;
    }

    string LineaDelOtroLado()
    {
        // Reads on a task so that a line that never comes fails the test after 5 s instead of
        // hanging it.
        Task<string> lectura = Task.Run(() =>
        {
            MemoryStream linea = new MemoryStream();
            for (int b = otroLado.ReadByte(); b != '\n'; b = otroLado.ReadByte())
                linea.WriteByte((byte)b);
            // Decoded as Latin-1, so the ñá in the tests only comes back unchanged if Freeport
            // writes those characters as one byte each.
            return Latin1.GetString(linea.ToArray());
        });
        Assert.True(lectura.Wait(5000), "the other side got no line");
        return lectura.Result;
    }

    [Fact]
    public void Conectar_abre_el_puerto_elegido_y_guarda_config_xml()
    {
        string[] puertos = null;
        int paridades = 0, stopbits = 0;
        Configurar(d =>
        {
            puertos = Control<ComboBox>(d, "Cmb_Puerto").Items.Cast<string>().ToArray();
            paridades = Control<ComboBox>(d, "Cmb_Paridad").Items.Count;
            stopbits = Control<ComboBox>(d, "Cmb_Stopbits").Items.Count;
            Elegir(d, "/dev/ttyS90", 5, 1, 2, 1);
        });

        // GetPortNames lists /dev/ttyS*, so the test's own end of the cable shows up too.
        Assert.Contains("/dev/ttyS91", puertos);
        Assert.Equal(Enum.GetValues(typeof(Parity)).Length, paridades);
        Assert.Equal(Enum.GetValues(typeof(StopBits)).Length, stopbits);
        Assert.Empty(Application.OpenForms.OfType<Frm_Secundario>());
        Assert.True(frm.Puerto.IsOpen);
        Assert.Equal("/dev/ttyS90", frm.Puerto.PortName);
        Assert.Equal(9600, frm.Puerto.BaudRate);
        Assert.Equal(8, frm.Puerto.DataBits);
        Assert.Equal(Parity.Even, frm.Puerto.Parity);
        Assert.Equal(StopBits.One, frm.Puerto.StopBits);
        XElement guardado = XDocument.Load(Config).Root;
        // Parity is saved as the index 2, not as the name Even.
        Assert.Equal(new[] { "/dev/ttyS90", "9600", "8", "2", "1" },
            new[] { "Puerto", "Baudrate", "Databits", "Paridad", "Stopbits" }.Select(n => (string)guardado.Element(n)));
    }

    [Fact]
    public void Conectar_sin_elegir_usa_los_valores_del_puerto_y_avisa_si_no_abre()
    {
        // One answer for one message box: the missing port's, or a wrong one at the first click.
        Func<string> mostrado = Responder("OK");
        Configurar(d =>
        {
            // Only the port is set; the other combos stay unselected, so the port keeps its own
            // defaults.
            Control<ComboBox>(d, "Cmb_Puerto").Text = "/dev/ttyS90";
            Control<Button>(d, "Btn_Conectar").PerformClick();
        });
        Assert.Null(mostrado());
        Assert.True(frm.Puerto.IsOpen);
        Assert.Equal(new object[] { 9600, 8, Parity.None, StopBits.One },
            new object[] { frm.Puerto.BaudRate, frm.Puerto.DataBits, frm.Puerto.Parity, frm.Puerto.StopBits });

        bool sigueAbierto = false;
        Configurar(d =>
        {
            // ttyS89 does not exist, so opening it fails.
            Control<ComboBox>(d, "Cmb_Puerto").Text = "/dev/ttyS89";
            Control<Button>(d, "Btn_Conectar").PerformClick();
            sigueAbierto = d.Visible;
            d.Close();
        });
        Assert.Contains("/dev/ttyS89", mostrado());
        // The dialog stays open after a failed connection, the port that was open before is
        // closed, and config.xml still holds the last port that opened.
        Assert.True(sigueAbierto);
        Assert.False(frm.Puerto.IsOpen);
        Assert.Equal("/dev/ttyS90", (string)XDocument.Load(Config).Root.Element("Puerto"));
    }

    [Fact]
    public void Configuracion_vuelve_con_los_valores_guardados()
    {
        // Indexes 0, 3 and 2 give 7 data bits, parity index 3 and stop bits index 2, read back
        // unchanged below.
        Configurar(d => Elegir(d, "/dev/ttyS91", 7, 0, 3, 2));
        // A baud rate typed in, not picked from the list.
        Configurar(d =>
        {
            // The other combos come back preloaded from the previous connection, so only the baud
            // rate changes.
            Control<ComboBox>(d, "Cmb_Baudrate").Text = "14400";
            Control<Button>(d, "Btn_Conectar").PerformClick();
        });
        string[] textos = null;
        int[] elegidos = null;
        Configurar(d =>
        {
            textos = new[] { "Cmb_Puerto", "Cmb_Baudrate", "Cmb_Databits" }.Select(n => Control<ComboBox>(d, n).Text).ToArray();
            elegidos = new[] { "Cmb_Paridad", "Cmb_Stopbits" }.Select(n => Control<ComboBox>(d, n).SelectedIndex).ToArray();
            d.Close();
        });

        Assert.Equal(new[] { "/dev/ttyS91", "14400", "7" }, textos);
        Assert.Equal(new[] { 3, 2 }, elegidos);
        Assert.Equal(14400, frm.Puerto.BaudRate);
    }

    [Fact]
    public void Enviar_escribe_la_linea_en_el_puerto_y_en_el_chat()
    {
        Conectar();
        TextBox envio = Control<TextBox>(frm, "Txt_Envio");
        envio.Text = "Ola, ñá";
        Control<Button>(frm, "Btn_Enviar").PerformClick();
        Assert.Equal("Ola, ñá", LineaDelOtroLado());

        envio.Text = "Adeus";
        // OnKeyDown is protected, so Enter is raised through reflection to reach the form's key
        // handler.
        typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(envio, new object[] { new KeyEventArgs(Keys.Enter) });
        Assert.Equal("Adeus", LineaDelOtroLado());

        Assert.Equal("Eu: Ola, ñá\r\nEu: Adeus\r\n", Control<TextBox>(frm, "Txt_Chat").Text);
        Assert.Equal("", envio.Text);
    }

    [Fact]
    public void Enviar_rechaza_el_campo_vacio_y_el_puerto_cerrado()
    {
        const string aviso = "Non se pode enviar unha mensaxe baleira ou co porto pechado";
        Control<TextBox>(frm, "Txt_Envio").Text = "Ola";
        Func<string> mostrado = Responder("OK");
        // With the port still closed, the text is rejected and left in the field.
        Control<Button>(frm, "Btn_Enviar").PerformClick();
        Assert.Equal(aviso, mostrado());
        Assert.Equal("Ola", Control<TextBox>(frm, "Txt_Envio").Text);

        Conectar();
        Control<TextBox>(frm, "Txt_Envio").Text = "";
        mostrado = Responder("OK");
        Control<Button>(frm, "Btn_Enviar").PerformClick();
        Assert.Equal(aviso, mostrado());
        Assert.Equal("", Control<TextBox>(frm, "Txt_Chat").Text);

        Control<TextBox>(frm, "Txt_Envio").Text = "Despois";
        // A rejected send leaves the port usable.
        Control<Button>(frm, "Btn_Enviar").PerformClick();
        Assert.Equal("Despois", LineaDelOtroLado());
    }

    [Fact]
    public void Recibir_muestra_la_linea_del_otro_lado()
    {
        Conectar();
        byte[] linea = Latin1.GetBytes("Boas, ñá\n");
        otroLado.Write(linea, 0, linea.Length);
        TextBox chat = Control<TextBox>(frm, "Txt_Chat");
        Stopwatch reloj = Stopwatch.StartNew();
        // Data arrives on a background thread; pumping messages lets whatever the form queues for
        // its UI thread run, for up to 5 s.
        while (chat.Text == "" && reloj.ElapsedMilliseconds < 5000)
            Application.DoEvents();
        Assert.Equal("El: Boas, ñá\r\n", chat.Text);
    }

    [Fact]
    public void Borrar_conversacion_vacia_el_chat_solo_con_OK()
    {
        TextBox chat = Control<TextBox>(frm, "Txt_Chat");
        chat.Text = "Eu: Ola\r\n";
        // The returned text is not needed; only the button matters.
        Responder("Cancel");
        Control<Button>(frm, "Btn_Borrar").PerformClick();
        Assert.Equal("Eu: Ola\r\n", chat.Text);

        Responder("OK");
        Control<Button>(frm, "Btn_Borrar").PerformClick();
        Assert.Equal("", chat.Text);
    }

    [Fact]
    public void Salir_cierra_puerto_y_ventana_solo_con_OK()
    {
        Conectar();
        Responder("Cancel");
        Pulsar("Btn_Salir");
        Assert.True(frm.Puerto.IsOpen);
        Assert.True(frm.Visible);

        Responder("OK");
        Pulsar("Btn_Salir");
        Assert.False(frm.Puerto.IsOpen);
        // OK closes the port and disposes the form.
        Assert.True(frm.IsDisposed);
    }
}
