/*
 * Keeps a form's state as plain public fields and sends a numeric event code to one handler. Load
 * passes the pending code in l21FrmPrimeraLineaEvent to _processEvent, which switches on it and
 * calls the matching on... method. Load then sets the pending code back to eventDefault, so the
 * same event is not handled again on the next Load. Most click handlers only show a message box
 * naming the command, while onInit turns on two enabled flags. Callers set the event field before
 * calling Load and read the flags afterwards.
 */
#region NameSpace

using System.Windows.Forms;

#endregion

namespace DralaLio {
	#region L2-1 Class MainClass - Primera linea

	partial class MainClass {
	 #region L2-2 Eventos
	 /// <summary>
	 /// Each code from 0 to 14 maps to one case in _processEvent, and eventDefault (0) also means
	 /// no event is pending.
	 /// </summary>
	 internal const ushort eventDefault = 0;
	 internal const ushort eventInit = 1;
	 internal const ushort eventClose = 2;
	 internal const ushort eventClickBtnPuestaEnMarcha = 3;
	 internal const ushort eventClickBtnReset = 4;
	 internal const ushort eventClickBtnManual = 5;
	 internal const ushort eventClickBtnAutomatico = 6;
	 internal const ushort eventClickBtnSalvarOrigenDestino = 7;
	 internal const ushort eventClickBtnCancelarOrigenDestino = 8;
	 internal const ushort eventClickBtnInicio = 9;
	 internal const ushort eventClickBtnParada = 10;
	 internal const ushort eventClickBtnParadaInmediata = 11;
	 internal const ushort eventClickBtnContinuar = 12;
	 internal const ushort eventClickBtnProximoSilo = 13;
	 internal const ushort eventClickBtnTerminar = 14;
	 #endregion

	 #region L2-4 Variables publicas
	 /// <summary>
	 /// These flags are only data: setting one changes no control by itself, so whoever draws the
	 /// form must copy them onto it.
	 /// </summary>
	 public bool l21BtnPuestaEnMarchaEnabled;
	 public bool l21BtnResetEnabled;
	 public bool l21BtnManualEnabled;
	 public bool l21BtnAutomaticoEnabled;

	 public bool l21BtnInicioEnabled;
	 public bool l21BtnTerminarEnabled;
	 public bool l21BtnParadaEnabled;
	 public bool l21BtnParadaInmediataEnabled;
	 public bool l21BtnContinuarEnabled;
	 public bool l21BtnProximoSiloEnabled;
	 public bool l21BtnActivarBypassEnabled;
	 public bool l21BtnDesactivarBypassEnabled;

	 public bool l21CmbxOrigenEnabled;
	 public ushort l21CmbxOrigenValue;
	 public bool l21CmbxDestinoEnabled;
	 public ushort l21CmbxDestinoValue;

	 public bool l21BtnSalvarOrigenDestinoEnabled;
     public bool l21BtnCancelarOrigenDestinoEnabled;
	 public uint l21TxtCantidadOrigenDestino;
	 public bool l21TxtCantidadOrgDesEnabled;

	 /// <summary>
	 /// Pending event code, read and then cleared by Load; the default of 0 makes a Load run only
	 /// onDefault.
	 /// </summary>
	 public ushort l21FrmPrimeraLineaEvent;
	 #endregion

	 #region L2-5 Carga Form
	 public void Load() {
		// For example, with the field set to 9 (eventClickBtnInicio) this runs onClickBtnInicio,
		// and the next line sets the field back to 0. The handler's int result is not used here.
		_processEvent(this.l21FrmPrimeraLineaEvent);
		this.l21FrmPrimeraLineaEvent = MainClass.eventDefault;
	 }
	 #endregion

	 #region L2-6 process event
	 /// <summary>
	 /// Returns the chosen handler's result, or -1 when e matches no case, for example 15, because
	 /// r keeps its starting value.
	 /// </summary>
	 private int _processEvent (ushort e) {
		int r = -1;
		switch(e) {
		   case MainClass.eventDefault:
			  r = this.onDefault();
			  break;
		   case MainClass.eventInit:
			  r = this.onInit();
			  break;
		   case MainClass.eventClose:
			  r = this.onClose();
			  break;
		   case MainClass.eventClickBtnPuestaEnMarcha:
			  r = this.onClickBtnPuestaEnMarcha();
			  break;
		   case MainClass.eventClickBtnReset:
			  r = this.onClickBtnReset();
			  break;
		   case MainClass.eventClickBtnManual:
			  r = this.onClickBtnManual();
			  break;
		   case MainClass.eventClickBtnAutomatico:
			  r = this.onClickBtnAutomatico();
			  break;
		   case MainClass.eventClickBtnSalvarOrigenDestino:
			  r = this.onClickBtnSalvar();
			  break;
		   case MainClass.eventClickBtnCancelarOrigenDestino:
			  r = this.onClickBtnCancelar();
			  break;
		   case MainClass.eventClickBtnInicio:
			  r = this.onClickBtnInicio();
			  break;
		   case MainClass.eventClickBtnParada:
			  r = this.onClickBtnParada();
			  break;
		   case MainClass.eventClickBtnParadaInmediata:
			  r = this.onClickBtnParadaInmediata();
			  break;
		   case MainClass.eventClickBtnContinuar:
			  r = this.onClickBtnContinuar();
			  break;
		   case MainClass.eventClickBtnProximoSilo:
			  r = this.onClickBtnProximoSilo();
			  break;
		   case MainClass.eventClickBtnTerminar:
			  r = this.onClickBtnTerminar();
			  break;
		}
		return r;
	 }
	 #endregion

	 #region L2-7 Controladores de eventos
	 #region L2-7-1 onInit
	 /// <summary>
	 /// Enables only the start-up and reset buttons; every other flag keeps whatever value it
	 /// already had.
	 /// </summary>
	 public int onInit() {
		 this.l21BtnPuestaEnMarchaEnabled = true;
		 this.l21BtnResetEnabled = true;
		 return 0;
	 }
	 #endregion

	 #region L2-7-2 onClose
	 public int onClose() {
		 return 0;
	 }
	 #endregion

	 #region L2-7-3 onDefault
	 public int onDefault() {
		return 0;
	 }
	 #endregion

	 #region L2-7-8
	 /// <summary>
	 /// The message box comes first and activarComandosDeLinea runs only after the user closes it.
	 /// This is the only handler here that does more than show a message.
	 /// </summary>
	 public int onClickBtnSalvar() {
		this.click("Salvar");
		this.activarComandosDeLinea();
		return 0;
	 }
	 #endregion

	 #region L2-7-9 onClickBtnCancelar
	 public int onClickBtnCancelar() {
		this.click("Cancelar");
		return 0;
	 }
	 #endregion

	 #region L2-7-10 onClickBtnInicio
	 public int onClickBtnInicio() {
		this.click("Inicio");
		return 0;
	 }
 	 #endregion

	 #region L2-7-11 onClickBtnTerminar
	 public int onClickBtnTerminar() {
		this.click("Terminar");
		return 0;
	 }
 	 #endregion

	 #region L2-7-12 onClickBtnParada
	 public int onClickBtnParada() {
		this.click("Parada");
		return 0;
	 }
	 #endregion

	 #region L2-7-13 onClickBtnParadaInmediata
	 public int onClickBtnParadaInmediata() {
     	// The text is shown exactly as written, including its capital A.
     	this.click("PArada Inmediata");
		return 0;
	 }
 	 #endregion

	 #region L2-7-14 onClickBtnContinuar
	 public int onClickBtnContinuar() {
		this.click("Continuar");
		return 0;
	 }
	 #endregion

	 #region L2-7-15 onClickBtnProximoSilo
	 public int onClickBtnProximoSilo() {
		this.click("Proximo Silo");
		return 0;
	 }
	 #endregion

	 #region L2-7-16 onClickBtnActivarBypass
	 /// <summary>
	 /// _processEvent has no case for this handler or for the bypass deactivation handler below, so
	 /// they run only when called directly.
	 /// </summary>
	 public int onClickBtnActivarBypass() {
		this.click("Activar Bypass");
		return 0;
	 }
 	 #endregion

	 #region L2-7-17 onClickBtnDesactivarBypass
	 public int onClickBtnDesactivarBypass() {
		this.click("Desactivar Bypass");
		return 0;
	 }
	 #endregion


	 /// <summary>
	 /// Every click handler reports through here. MessageBox.Show is modal, so the calling handler
	 /// does not return until the box is closed.
	 /// </summary>
	 void click (string c) {
		MessageBox.Show("Click en: " + c);
	 }
	 #endregion
	}
	#endregion
}
