/*
 * Exercises FrmPrimeraLinea and MainClass together by clicking buttons, counting the windows each
 * action opens and checking which controls end up enabled. The helper mensajes runs an action
 * while closing extra windows, and habilitados counts the enabled controls on the form's panel.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DralaLio.Tests {
	public class PrimeraLineaTests {
	 /// <summary>
	 /// Runs the action and closes every message box it opens; returns how many were closed.
	 /// </summary>
	 static int mensajes(Action accion, Form pantalla = null) {
		int cerrados = 0;
		// A Windows Forms timer ticks through the message loop, so it can only close windows while
		// the action pumps messages, as a modal dialog does; disposing it ends the closing.
		using (var timer = new Timer { Interval = 20 }) {
			timer.Tick += (s, e) => {
				// The form passed as pantalla is skipped so the screen under test stays open;
				// ToList takes a copy because closing a form changes OpenForms during the loop.
				foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != pantalla).ToList()) {
					f.Close();
					cerrados++;
				}
			};
			timer.Start();
			accion();
		}
		return cerrados;
	 }

	 [Fact]
	 public void LoadDespachaElCodigoUnaVez() {
		var m = new MainClass { l21FrmPrimeraLineaEvent = MainClass.eventClickBtnPuestaEnMarcha };
		Assert.Equal(1, mensajes(m.Load));
		Assert.True(m.l21BtnManualEnabled && m.l21BtnAutomaticoEnabled);
		Assert.Equal(MainClass.eventDefault, m.l21FrmPrimeraLineaEvent);

		// An unknown code opens nothing and leaves the flags from the previous dispatch as they
		// were.
		m.l21FrmPrimeraLineaEvent = 99;
		Assert.Equal(0, mensajes(m.Load));
		Assert.True(m.l21BtnManualEnabled && m.l21BtnAutomaticoEnabled);
	 }

	 static int habilitados(FrmPrimeraLinea f) {
		// Controls[0] is the FlowLayoutPanel holding all 17 inputs, so a count of 17 means
		// everything is enabled.
		return f.Controls[0].Controls.Cast<Control>().Count(c => c.Enabled);
	 }

	 [Fact]
	 public void LaPantallaAbreConPuestaEnMarchaYReset() {
		using (var f = new FrmPrimeraLinea()) {
			f.Show();
			Assert.True(f.l21BtnPuestaEnMarcha.Enabled && f.l21BtnReset.Enabled);
			Assert.Equal(2, habilitados(f));

			Assert.Equal(1, mensajes(f.l21BtnPuestaEnMarcha.PerformClick, f));
			Assert.True(f.l21BtnManual.Enabled && f.l21BtnAutomatico.Enabled);
			Assert.Equal(4, habilitados(f));
		}
	 }

	 [Fact]
	 public void MarchaAutomaticaConOrigenDestinoYCantidad() {
		using (var f = new FrmPrimeraLinea()) {
			f.Show();
			mensajes(() => { f.l21BtnPuestaEnMarcha.PerformClick(); f.l21BtnAutomatico.PerformClick(); }, f);
			Assert.True(f.l21CmbxOrigen.Enabled && f.l21TxtCantidadOrigenDestino.Enabled && f.l21BtnCancelarOrigenDestino.Enabled);
			Assert.False(f.l21BtnInicio.Enabled);
			Assert.Equal(9, habilitados(f));

			// Indexes 1 and 3 must arrive as 2 and 4, and the text as 500, once the Salvar click
			// runs ejecutar.
			f.l21CmbxOrigen.SelectedIndex = 1;
			f.l21CmbxDestino.SelectedIndex = 3;
			f.l21TxtCantidadOrigenDestino.Text = "500";
			Assert.Equal(1, mensajes(f.l21BtnSalvarOrigenDestino.PerformClick, f));
			Assert.Equal(2, f.mainClass.l21CmbxOrigenValue);
			Assert.Equal(4, f.mainClass.l21CmbxDestinoValue);
			Assert.Equal(500u, f.mainClass.l21TxtCantidadOrigenDestino);
			Assert.Equal(17, habilitados(f));

			mensajes(f.l21BtnManual.PerformClick, f);
			Assert.Equal(4, habilitados(f));
			mensajes(f.l21BtnReset.PerformClick, f);
			Assert.Equal(2, habilitados(f));
		}
	 }

	 [Fact]
	 public void CadaComandoMuestraUnMensaje() {
		using (var f = new FrmPrimeraLinea()) {
			f.Show();
			f.l21TxtCantidadOrigenDestino.Text = "abc";
			mensajes(() => {
				f.l21BtnPuestaEnMarcha.PerformClick();
				f.l21BtnAutomatico.PerformClick();
				f.l21BtnSalvarOrigenDestino.PerformClick();
			}, f);
			// Nothing was selected and "abc" does not parse, so all three copied values are 0 and
			// their sum is 0.
			Assert.Equal(0, f.mainClass.l21CmbxOrigenValue + f.mainClass.l21CmbxDestinoValue + f.mainClass.l21TxtCantidadOrigenDestino);

			foreach (var b in new[] { f.l21BtnCancelarOrigenDestino, f.l21BtnInicio, f.l21BtnParada, f.l21BtnParadaInmediata,
				f.l21BtnContinuar, f.l21BtnProximoSilo, f.l21BtnTerminar, f.l21BtnActivarBypass, f.l21BtnDesactivarBypass }) {
				Assert.Equal(1, mensajes(b.PerformClick, f));
			}
		}
	 }
	}
}
