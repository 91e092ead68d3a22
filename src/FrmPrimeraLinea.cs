/*
 * Builds one window of buttons, origin and destination pickers and a quantity box, and forwards
 * each user action to a single MainClass instance. Most actions store a numeric event code in
 * mainClass and call mainClass.Load, while the bypass buttons call their own mainClass methods.
 * Every path runs through ejecutar, which copies the inputs into mainClass before the handler runs
 * and copies mainClass's Enabled flags back onto the controls afterwards.
 */
#region NameSpace

using System;
using System.Windows.Forms;

#endregion

namespace DralaLio {
	#region L2-0 Class FrmPrimeraLinea - Primera linea

	class FrmPrimeraLinea : Form {
	 #region L2-0-1 Controles
	 public MainClass mainClass = new MainClass();

	 public Button l21BtnPuestaEnMarcha = new Button { Text = "Puesta en marcha" };
	 public Button l21BtnReset = new Button { Text = "Reset" };
	 public Button l21BtnManual = new Button { Text = "Manual" };
	 public Button l21BtnAutomatico = new Button { Text = "Automatico" };
	 public ComboBox l21CmbxOrigen = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
	 public ComboBox l21CmbxDestino = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
	 public TextBox l21TxtCantidadOrigenDestino = new TextBox();
	 public Button l21BtnSalvarOrigenDestino = new Button { Text = "Salvar" };
	 public Button l21BtnCancelarOrigenDestino = new Button { Text = "Cancelar" };
	 public Button l21BtnInicio = new Button { Text = "Inicio" };
	 public Button l21BtnParada = new Button { Text = "Parada" };
	 public Button l21BtnParadaInmediata = new Button { Text = "Parada inmediata" };
	 public Button l21BtnContinuar = new Button { Text = "Continuar" };
	 public Button l21BtnProximoSilo = new Button { Text = "Proximo silo" };
	 public Button l21BtnTerminar = new Button { Text = "Terminar" };
	 public Button l21BtnActivarBypass = new Button { Text = "Activar bypass" };
	 public Button l21BtnDesactivarBypass = new Button { Text = "Desactivar bypass" };
	 #endregion

	 #region L2-0-2 Constructor
	 public FrmPrimeraLinea() {
		this.Text = "Primera linea";
		this.Width = 640;
		// The tests count enabled controls through Controls[0], so this panel must stay the form's
		// first child.
		var panel = new FlowLayoutPanel { Dock = DockStyle.Fill };
		panel.Controls.AddRange(new Control[] {
			l21BtnPuestaEnMarcha, l21BtnReset, l21BtnManual, l21BtnAutomatico,
			l21CmbxOrigen, l21CmbxDestino, l21TxtCantidadOrigenDestino,
			l21BtnSalvarOrigenDestino, l21BtnCancelarOrigenDestino,
			l21BtnInicio, l21BtnParada, l21BtnParadaInmediata, l21BtnContinuar,
			l21BtnProximoSilo, l21BtnTerminar, l21BtnActivarBypass, l21BtnDesactivarBypass });
		foreach (Control c in panel.Controls) {
			if (c is Button) {
				c.AutoSize = true;
			}
		}
		this.Controls.Add(panel);
		// Items 1 to 4 sit at indexes 0 to 3, which is why ejecutar adds one to SelectedIndex
		// instead of reading the item.
		l21CmbxOrigen.Items.AddRange(new object[] { 1, 2, 3, 4 });
		l21CmbxDestino.Items.AddRange(new object[] { 1, 2, 3, 4 });

		// Load fires when the form is first shown, so the init code sets the starting Enabled
		// state before any click; until then every control is enabled.
		this.Load += (s, e) => this.evento(MainClass.eventInit);
		this.FormClosed += (s, e) => this.evento(MainClass.eventClose);
		this.alPulsar(l21BtnPuestaEnMarcha, MainClass.eventClickBtnPuestaEnMarcha);
		this.alPulsar(l21BtnReset, MainClass.eventClickBtnReset);
		this.alPulsar(l21BtnManual, MainClass.eventClickBtnManual);
		this.alPulsar(l21BtnAutomatico, MainClass.eventClickBtnAutomatico);
		this.alPulsar(l21BtnSalvarOrigenDestino, MainClass.eventClickBtnSalvarOrigenDestino);
		this.alPulsar(l21BtnCancelarOrigenDestino, MainClass.eventClickBtnCancelarOrigenDestino);
		this.alPulsar(l21BtnInicio, MainClass.eventClickBtnInicio);
		this.alPulsar(l21BtnParada, MainClass.eventClickBtnParada);
		this.alPulsar(l21BtnParadaInmediata, MainClass.eventClickBtnParadaInmediata);
		this.alPulsar(l21BtnContinuar, MainClass.eventClickBtnContinuar);
		this.alPulsar(l21BtnProximoSilo, MainClass.eventClickBtnProximoSilo);
		this.alPulsar(l21BtnTerminar, MainClass.eventClickBtnTerminar);
		// The bypass buttons send no event code but still pass through ejecutar, so inputs are
		// copied in and flags copied back as for the other buttons.
		l21BtnActivarBypass.Click += (s, e) => this.ejecutar(() => mainClass.onClickBtnActivarBypass());
		l21BtnDesactivarBypass.Click += (s, e) => this.ejecutar(() => mainClass.onClickBtnDesactivarBypass());
	 }
	 #endregion

	 #region L2-0-3 Eventos
	 void alPulsar(Button b, ushort codigo) {
		b.Click += (s, e) => this.evento(codigo);
	 }

	 /// <summary>
	 /// The code must be stored before Load runs, since Load reads it to choose the action; the
	 /// tests expect Load to reset it to eventDefault.
	 /// </summary>
	 void evento(ushort codigo) {
		mainClass.l21FrmPrimeraLineaEvent = codigo;
		this.ejecutar(mainClass.Load);
	 }

	 /// <summary>
	 /// Writes the chosen values into mainClass, runs the handler and then sets each control's
	 /// Enabled from its flag.
	 /// </summary>
	 void ejecutar(Action manejador) {
		// Nothing selected gives index -1 and value 0; index 1 gives 2 and index 3 gives 4.
		mainClass.l21CmbxOrigenValue = (ushort)(l21CmbxOrigen.SelectedIndex + 1);
		mainClass.l21CmbxDestinoValue = (ushort)(l21CmbxDestino.SelectedIndex + 1);
		// TryParse stores 0 when the text is not a valid unsigned number, so "abc" or an empty box
		// reaches the handler as quantity 0.
		uint.TryParse(l21TxtCantidadOrigenDestino.Text, out mainClass.l21TxtCantidadOrigenDestino);
		manejador();
		// Each control is rewritten from its mainClass flag after every handler, so those flags,
		// not the controls' current state, decide what is enabled.
		l21BtnPuestaEnMarcha.Enabled = mainClass.l21BtnPuestaEnMarchaEnabled;
		l21BtnReset.Enabled = mainClass.l21BtnResetEnabled;
		l21BtnManual.Enabled = mainClass.l21BtnManualEnabled;
		l21BtnAutomatico.Enabled = mainClass.l21BtnAutomaticoEnabled;
		l21CmbxOrigen.Enabled = mainClass.l21CmbxOrigenEnabled;
		l21CmbxDestino.Enabled = mainClass.l21CmbxDestinoEnabled;
		l21TxtCantidadOrigenDestino.Enabled = mainClass.l21TxtCantidadOrgDesEnabled;
		l21BtnSalvarOrigenDestino.Enabled = mainClass.l21BtnSalvarOrigenDestinoEnabled;
		l21BtnCancelarOrigenDestino.Enabled = mainClass.l21BtnCancelarOrigenDestinoEnabled;
		l21BtnInicio.Enabled = mainClass.l21BtnInicioEnabled;
		l21BtnParada.Enabled = mainClass.l21BtnParadaEnabled;
		l21BtnParadaInmediata.Enabled = mainClass.l21BtnParadaInmediataEnabled;
		l21BtnContinuar.Enabled = mainClass.l21BtnContinuarEnabled;
		l21BtnProximoSilo.Enabled = mainClass.l21BtnProximoSiloEnabled;
		l21BtnTerminar.Enabled = mainClass.l21BtnTerminarEnabled;
		l21BtnActivarBypass.Enabled = mainClass.l21BtnActivarBypassEnabled;
		l21BtnDesactivarBypass.Enabled = mainClass.l21BtnDesactivarBypassEnabled;
	 }
	 #endregion

	 #region L2-0-4 Main
	 /// <summary>
	 /// Windows Forms needs a single-threaded apartment; Application.Run pumps messages until the
	 /// form closes, which raises FormClosed and sends eventClose.
	 /// </summary>
	 [STAThread]
	 static void Main() {
		Application.Run(new FrmPrimeraLinea());
	 }
	 #endregion
	}
	#endregion
}
