/*
 * Handlers for the start, reset, manual and automatic buttons log the click and then toggle groups
 * of enabled flags held on the partial class. Start enables the two mode buttons. Reset disables
 * them along with the line commands and the origin/destination controls. Both mode handlers
 * disable the line commands, but only automatic enables origin/destination editing. Each handler
 * returns 0.
 */
namespace DralaLio
{

	partial class MainClass
	{

		//Event Handlers

		public int onClickBtnPuestaEnMarcha(){
			click("puesta en marcha");
			// Only the mode buttons change here; the other groups keep their current state.
			l21BtnManualEnabled = true;
			l21BtnAutomaticoEnabled = true;
			return 0;
		}
		
		public int onClickBtnReset(){
			click("Reset");
			// Within these handlers, only onClickBtnPuestaEnMarcha turns these two flags back on.
			l21BtnManualEnabled = false;
			l21BtnAutomaticoEnabled = false;
			desactivarComandosDeLinea();
			desactivarControlesOrigenDestino();
			return 0;
		}
		
		public int onClickBtnManual(){
			click("Manual");
			desactivarControlesOrigenDestino();
			desactivarComandosDeLinea();
			return 0;
		}
		
		public int onClickBtnAutomatico(){
			click ("Automatico");		
			// The line commands stay off even in automatic mode.
			activarControlesOrigenDestino();
			desactivarComandosDeLinea();
			return 0;
		}
		
		// Métodos de utilidad
		
		private void desactivarControlesOrigenDestino()
		{
			// The same five flags are set to true in activarControlesOrigenDestino, so a new
			// control must be added to both.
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
			// This list of eight flags matches the one in activarComandosDeLinea and must stay in
			// step with it.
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
