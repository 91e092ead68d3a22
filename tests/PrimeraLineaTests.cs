using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DralaLio.Tests {
	public class PrimeraLineaTests {
	 /// <summary>
	 /// Runs the action and closes every message box it opens; returns how many were closed.
	 /// </summary>
	 static int mensajes(Action accion, Form pantalla = null) {
		int cerrados = 0;
		using (var timer = new Timer { Interval = 20 }) {
			timer.Tick += (s, e) => {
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
		var m = new MainClass { l21FrmPrimeraLineaEvent = 3 };
		Assert.Equal(1, mensajes(m.Load));
		Assert.True(m.l21BtnManualEnabled && m.l21BtnAutomaticoEnabled);
		Assert.Equal(0, m.l21FrmPrimeraLineaEvent);

		m.l21FrmPrimeraLineaEvent = 99;
		Assert.Equal(0, mensajes(m.Load));
		Assert.True(m.l21BtnManualEnabled && m.l21BtnAutomaticoEnabled);
	 }

	 static int habilitados(FrmPrimeraLinea f) {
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
	}
}
