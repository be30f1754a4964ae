using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace CVSelvoto.Tests
{
    public class BitacoraPruebas
    {
        /// <summary>
        /// There is one log file per day, named with today's date as yyyyMMdd under "bitacora"
        /// beside the binaries.
        /// </summary>
        static string Bitacora()
        {
            return File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "bitacora", "Bit_ZENNETOControlVolumetrico_" + DateTime.Now.ToString("yyyyMMdd") + ".txt"));
        }

        [Fact]
        public void GuardaLog_AgregaLaLineaALaBitacoraDelDia()
        {
            // The Guids keep these lines unique in a log file that is shared by every run and
            // test.
            string texto = "Reporte enviado " + Guid.NewGuid(), otro = "Reporte leído " + Guid.NewGuid();

            Assert.True(texto.GuardaLog());
            Assert.True(otro.GuardaLog());

            string bitacora = Bitacora();
            // The text is followed directly by the short date and a colon.
            Assert.Contains(texto + DateTime.Now.ToShortDateString() + ":", bitacora);
            Assert.Contains(otro, bitacora);
        }

        [Fact]
        public void GuardaLog_ConListBoxInsertaArribaYConNuloSoloGuarda()
        {
            ListBox lista = new ListBox();
            lista.Items.Add("anterior");
            ListBox nula = null;
            string texto = "Tanque " + Guid.NewGuid(), otro = "Sin lista " + Guid.NewGuid();

            Assert.True(texto.GuardaLog(ref lista));
            // A null list only writes to the file.
            Assert.True(otro.GuardaLog(ref nula));

            // The new entry goes on top, so the old item moves to index 1.
            Assert.Equal(2, lista.Items.Count);
            Assert.EndsWith(" " + texto, (string)lista.Items[0]);
            string bitacora = Bitacora();
            Assert.Contains(texto, bitacora);
            Assert.Contains(otro, bitacora);
        }

        [Fact]
        public void OnError_GuardaMensajeExcepcionEInformacion()
        {
            string mensaje = "Falla al leer " + Guid.NewGuid();

            Assert.True(new InvalidOperationException("sin conexión").OnError(mensaje, "Tanque TQ-1"));

            string bitacora = Bitacora();
            Assert.Contains(mensaje + " DESCRIPCIÓN DETALLADA: System.InvalidOperationException: sin conexión", bitacora);
            // The extra information is searched only after the message, so it must follow it in
            // the log.
            Assert.Contains("Tanque TQ-1", bitacora.Substring(bitacora.IndexOf(mensaje)));
        }
    }
}
