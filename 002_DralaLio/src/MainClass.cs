using System;
using System.Windows;

namespace DralaLio
{

	class MainClass
	{

		//Event definitions
		private const UInt16 enventDefault = 0;
		private const UInt16 eventInit = 1;
		private const UInt16 eventClose = 2;

		private const UInt16 eventClickBtnPuestaEnMarcha = 3;
		private const UInt16 eventClickBtnReset = 4;
		private const UInt16 eventClickBtnManual = 5;
		private const UInt16 eventClickBtnAutomatico = 6;
		private const UInt16 eventClickBtnSalvarOrigenDestino = 7 ; 
		private const UInt16 eventClickBtnCancelarOrigenDestino = 8 ; 
		private const UInt16 eventClickBtnInicio = 9 ; 
		private const UInt16 eventClickBtnParada = 10; 
		private const UInt16 eventClickBtnParadaInmediata = 11; 
		private const UInt16 eventClickBtnContinuar = 12; 
		private const UInt16 eventClickBtnProximoSilo = 13;
		private const UInt16 eventClickBtnTerminar = 14;

		//Binding variables
		public	bool l21BtnActivarBypassEnabled;
		public	bool l21BtnAutomaticoEnabled;
		public	bool l21BtnCancelarOrigenDestinoEnabled;
		public	bool l21BtnContinuarEnabled;
		public	bool l21BtnDesactivarBypassEnabled;
		public	bool l21BtnInicioEnabled;
		public	bool l21BtnManualEnabled;
		public	bool l21BtnParadaEnabled;
		public	bool l21BtnParadaInmediataEnabled;
		public	bool l21BtnPuestaEnMarchaEnabled;
		public	bool l21BtnProximoSiloEnabled;
		public	bool l21BtnResetEnabled;
		public	bool l21BtnSalvarOrigenDestinoEnabled;
		public	bool l21BtnTerminarEnabled;
		public	bool l21CmbxOrigenEnabled;
		public	bool l21CmbxDestinoEnabled;
		public	bool l21TxtCantidadOrgDesEnabled;

		/// <summary>
		/// The form writes an event code here and Load consumes it; it holds the values of the
		/// event constants above.
		/// </summary>
		public UInt16 l21FrmPrimeraLineaEvent;

		//Call the events

	    public void Load(){
		    _processEvent(this.l21FrmPrimeraLineaEvent);
		    // Resetting to the default code after dispatch keeps the same event from running again
		    // on the next Load, since 0 only reaches onDefault, which changes nothing.
		    this.l21FrmPrimeraLineaEvent = enventDefault;
		}
		
		private int _processEvent (UInt16 e){
			// Codes with no case below leave this at -1; every handler that is reached returns 0,
			// so -1 means that nothing ran.
			int retVal = -1;
			switch(e){
		      	case 0:
		      		retVal = this.onDefault();
		      		break;
		      	case 1:
		      		retVal = this.onInit();
		      		break;
		      	case 2:
		      		retVal = this.onClose();
		      		break;	      	
		      	case 3:
		      		retVal = this.onClickBtnPuestaEnMarcha();
		      		break;			
		      	case 4:
		      		retVal = this.onClickBtnReset();
		      		break;	
		      	case 5:
		      		retVal = this.onClickBtnManual();
		      		break;
		      	case 6:
		      		retVal = this.onClickBtnAutomatico();
		      		break;		
		    }
		    return retVal;
		}

		//Event Handlers

		public int onInit(){
			return 0;
		}
		
		public int onClose(){
			return 0;
		}
		
		public int onDefault(){
			return 0;
		}
		
		/// <summary>
		/// This leaves the line commands and the source and destination controls as they were; it
		/// only unlocks the choice of mode.
		/// </summary>
		public int onClickBtnPuestaEnMarcha(){
			click("puesta en marcha");
			l21BtnManualEnabled = true;
			l21BtnAutomaticoEnabled = true;
			return 0;
		}
		
		/// <summary>
		/// Reset is the only handler shown that turns Manual and Automatico off again, so after
		/// Reset only Puesta en marcha makes them usable.
		/// </summary>
		public int onClickBtnReset(){
			click("Reset");
			l21BtnManualEnabled = false;
			l21BtnAutomaticoEnabled = false;
			desactivarComandosDeLinea();
			desactivarControlesOrigenDestino();
			return 0;
		}
		
		/// <summary>
		/// Manual mode closes the same fields Automatico opens, so switching between modes never
		/// leaves them enabled from before.
		/// </summary>
		public int onClickBtnManual(){
			click("Manual");
			desactivarControlesOrigenDestino();
			desactivarComandosDeLinea();
			return 0;
		}
		
		/// <summary>
		/// Automatic mode opens the source, destination and quantity fields but keeps the line
		/// commands off, so both must be settled before a run.
		/// </summary>
		public int onClickBtnAutomatico(){
			click ("Automatico");		
			activarControlesOrigenDestino();
			desactivarComandosDeLinea();
			return 0;
		}
		
		public int onClickBtnSalvar(){
			click("Salvar");
			return 0;
		}
		
		public int onClickBtnCancelar(){
			click("Cancelar");
			return 0;
		}
		
		public int onClickBtnIncio(){
			click("Inicio");
			return 0;
		}
		
		public int onClickBtnTerminar(){
			click ("Terminar");
			return 0;
		}
		
		public int onClickBtnParada(){
			click("Parada");
			return 0;
		}
		
		public int onClickBtnParadaInmediata(){
			click("PArada Inmediata");
			return 0;
		}
		
		public int onClickBtnContinuar(){
			click("Continuar");
			return 0;
		}
		
		public int onClickBtnProxmimoSilo(){
			click("Proximo Silo");
			return 0;
		}
		
		public int onClickBtnActivarBypass(){
			click("Activar Bypass");
			return 0;
		}
		
		public int onClickBtnDesactivarBypass(){
			click("Desactivar Bypass");
			return 0;
		}
		
		
		
		
		// Métodos de utilidad
		
		private void click ( string c ) {
			// MessageBox.Show is modal, so each handler sets its enabled flags only after the
			// operator closes this message.
			System.Windows.Forms.MessageBox.Show("Click en: "+c);
		}
		
		
		/// <summary>
		/// This and activarControlesOrigenDestino set the same five flags, so the source,
		/// destination and quantity fields and their save and cancel buttons are always enabled or
		/// disabled together.
		/// </summary>
		private void desactivarControlesOrigenDestino()
		{
			l21CmbxDestinoEnabled = false;
			l21CmbxOrigenEnabled = false;
			l21TxtCantidadOrgDesEnabled = false;
			l21BtnSalvarOrigenDestinoEnabled = false;
			l21BtnCancelarOrigenDestinoEnabled = false;
		}
		
		private void activarControlesOrigenDestino()
		{
			l21CmbxDestinoEnabled = true;
			l21CmbxOrigenEnabled = true;
			l21TxtCantidadOrgDesEnabled = true;
			l21BtnSalvarOrigenDestinoEnabled = true;
			l21BtnCancelarOrigenDestinoEnabled = true;
		}
		
		/// <summary>
		/// This and desactivarComandosDeLinea set the same eight flags, so all line command buttons
		/// change state as one group.
		/// </summary>
		private void activarComandosDeLinea() {
			l21BtnInicioEnabled = true;
			l21BtnTerminarEnabled = true;
			l21BtnParadaEnabled = true;
			l21BtnParadaInmediataEnabled = true;
			l21BtnContinuarEnabled = true;
			l21BtnProximoSiloEnabled = true;
			l21BtnActivarBypassEnabled = true;
			l21BtnDesactivarBypassEnabled = true;
		}
		
		private void desactivarComandosDeLinea() {
			l21BtnInicioEnabled = false;
			l21BtnTerminarEnabled = false;
			l21BtnParadaEnabled = false;
			l21BtnParadaInmediataEnabled = false;
			l21BtnContinuarEnabled = false;
			l21BtnProximoSiloEnabled = false;
			l21BtnActivarBypassEnabled = false;
			l21BtnDesactivarBypassEnabled = false;
		}
		
		
    }
}
