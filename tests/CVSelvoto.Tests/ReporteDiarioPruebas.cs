using System;
using Newtonsoft.Json;
using Xunit;
using Diario = CVSelvoto.CV_ControlVolumetricoDiarioJSON;
using objTanque = CVSelvoto.CV_ControlVolumetricoDiarioJSON.objProducto.objTanque;
using objDispensario = CVSelvoto.CV_ControlVolumetricoDiarioJSON.objProducto.objDispensario;

namespace CVSelvoto.Tests
{
    public class ReporteDiarioPruebas
    {
        /// <summary>
        /// The negative offset lets the tests check that the zone survives and that the date is not
        /// shifted to UTC.
        /// </summary>
        static readonly DateTimeOffset Corte = new DateTimeOffset(2026, 12, 9, 23, 59, 0, TimeSpan.FromHours(-6));

        /// <summary>
        /// Previous stock is existencias + 1500 and one delivery of 1500 leaves existencias. With
        /// 40000.25 the previous stock is 41500.25.
        /// </summary>
        static objTanque Tanque(string clave, double existencias)
        {
            return new objTanque
            {
                ClaveIdentificacionTanque = clave, Localizaciony_oDescripcionTanque = "Tanque " + clave, VigenciaCalibracionTanque = "2027-01-31",
                CapacidadTotalTanque = new Diario.objVolumen(100000), CapacidadOperativaTanque = new Diario.objVolumen(95000), CapacidadUtilTanque = new Diario.objVolumen(90000),
                CapacidadFondajeTanque = new Diario.objVolumen(5000), VolumenMinimoOperacion = new Diario.objVolumen(1000), EstadoTanque = "O",
                Medidores = new[] { new objTanque.objMedidores { SistemaMedicionTanque = "SMT-" + clave, LocalizODescripSistMedicionTanque = "Sonda", VigenciaCalibracionSistMedicionTanque = "2027-01-31", IncertidumbreMedicionSistMedicionTanque = 0.005 } },
                Existencias = new objTanque.objExistencias { VolumenExistenciasAnterior = existencias + 1500, VolumenAcumOpsRecepcion = new Diario.objVolumen(0), HoraRecepcionAcumulado = "23:59:00-06:00", VolumenAcumOpsEntrega = new Diario.objVolumen(1500), HoraEntregaAcumulado = "23:59:00-06:00", VolumenExistencias = existencias, FechaYHoraEstaMedicion = Corte, FechaYHoraMedicionAnterior = Corte.AddDays(-1) },
                Entregas = new objTanque.objEntregas { TotalEntregas = 1, SumaVolumenEntregado = new Diario.objVolumen(1500), TotalDocumentos = 1, Entrega = new[] { new objTanque.objEntregas.objEntrega { NumeroDeRegistro = 1, VolumenInicialTanque = new Diario.objVolumen(existencias + 1500), VolumenFinalTanque = existencias, VolumenEntregado = new Diario.objVolumen(1500), Temperatura = 20, PresionAbsoluta = 101.325, FechaYHoraInicialEntrega = Corte.AddHours(-12), FechaYHoraFinalEntrega = Corte.AddHours(-11) } } }
            };
        }

        /// <summary>
        /// There are two products and two tanks to match NumeroTanques. PR03 has an empty dispenser
        /// array. The first log entry has no UsuarioResponsable.
        /// </summary>
        public static Diario NuevoReporte()
        {
            return new Diario
            {
                RfcContribuyente = "XAXX010101000", Caracter = "permisionario", NumPermiso = "PL/12345/EXP/ES/2015", ClaveInstalacion = "EDS-0001",
                DescripcionInstalacion = "Estación de servicio", NumeroTanques = 2, NumeroDispensarios = 1, FechaYHoraCorte = Corte,
                Producto = new[]
                {
                    new Diario.objProducto { ClaveProducto = "PR07", ClaveSubProducto = "SP16", ComposOctanajeGasolina = 87, GasolinaConCombustibleNoFosil = "No", MarcaComercial = "Magna",
                        Tanque = new[] { Tanque("TQ-1", 40000.25) },
                        Dispensario = new[] { new objDispensario { ClaveDispensario = "DISP-1",
                            Medidores = new[] { new objDispensario.objMedicionDispensario { SistemaMedicionDispensario = "SMD-1", LocalizODescripSistMedicionDispensario = "Isla 1", VigenciaCalibracionSistMedicionDispensario = "2027-01-31", IncertidumbreMedicionSistMedicionDispensario = 0.005 } },
                            Manguera = new[] { new objDispensario.objManguera { IdentificadorManguera = "M-1", Entregas = new objDispensario.objManguera.objEntregas { TotalEntregas = 1, SumaVolumenEntregado = new Diario.objVolumen(40), TotalDocumentos = 1,
                                Entrega = new[] { new objDispensario.objManguera.objEntregas.objEntrega { NumeroDeRegistro = 1, TipoDeRegistro = "D", VolumenEntregadoTotalizadorAcum = new Diario.objVolumen(123456.5), VolumenEntregadoTotalizadorInsta = new Diario.objVolumen(40), PrecioVentaTotalizadorInsta = 970, FechaYHoraEntrega = Corte.AddHours(-5) } } } } } } } },
                    new Diario.objProducto { ClaveProducto = "PR03", ClaveSubProducto = "SP18", DieselConCombustibleNoFosil = "No", Tanque = new[] { Tanque("TQ-2", 25000) }, Dispensario = new objDispensario[0] }
                },
                Bitacora = new[]
                {
                    new Diario.ObjBitacora { NumeroRegistro = 1, FechaYHoraEvento = Corte.AddHours(-20), TipoEvento = 5, DescripcionEvento = "Inicio de sesión" },
                    new Diario.ObjBitacora { NumeroRegistro = 2, FechaYHoraEvento = Corte.AddHours(-1), UsuarioResponsable = "admin", TipoEvento = 7, DescripcionEvento = "Cierre del día" }
                }
            };
        }

        [Fact]
        public void ReporteDiario_SeEscribeSeNombraYSeLeeDeVuelta()
        {
            Diario reporte = NuevoReporte();
            string json = reporte.objetoToJSONWithJSONNet();

            // The date part is the cut-off's own date. In UTC, 23:59 at -06:00 would already be
            // the 10th. The provider RFC slot holds AAA010101AAA, although the report sets none.
            Assert.Equal("D_0f8fad5b-d9cb-469f-a165-70867728950e_XAXX010101000_AAA010101AAA_2026-12-09_EDS-0001_EXO", reporte.NombreArchivo("0f8fad5b-d9cb-469f-a165-70867728950e"));
            Diario leido = (Diario)json.JSONtoObjetoWithJSONNet(typeof(Diario));
            // DateTimeOffset equality compares instants only. The written offset is checked in the
            // next test.
            Assert.Equal(Corte, leido.FechaYHoraCorte);
            Assert.Equal(2, leido.Producto.Length);
            Assert.Equal("Cierre del día", leido.Bitacora[1].DescripcionEvento);
            objTanque tanque = leido.Producto[0].Tanque[0];
            // The fractional volume 40000.25 must survive the round trip.
            Assert.Equal(40000.25, tanque.Existencias.VolumenExistencias);
            Assert.Equal(1500, tanque.Entregas.SumaVolumenEntregado.ValorNumerico);
            // The unit is never set here, so objVolumen supplies "UM03" when built from a number
            // alone.
            Assert.Equal("UM03", tanque.CapacidadTotalTanque.UnidadDeMedida);
            Assert.Equal(123456.5, leido.Producto[0].Dispensario[0].Manguera[0].Entregas.Entrega[0].VolumenEntregadoTotalizadorAcum.ValorNumerico);
            // An empty array reads back as empty, not null.
            Assert.Empty(leido.Producto[1].Dispensario);
        }

        [Fact]
        public void ReporteDiario_SigueElOrdenOmiteNulosYConservaLaZonaHoraria()
        {
            string json = NuevoReporte().objetoToJSONWithJSONNet();

            // The property order is fixed. Version is written as "1.0" although the report never
            // sets it, and RfcProveedor follows RfcContribuyente.
            Assert.StartsWith("{\"Version\":\"1.0\",\"RfcContribuyente\":\"XAXX010101000\",\"RfcProveedor\":", json);
            Assert.True(json.IndexOf("\"Producto\":") < json.IndexOf("\"Bitacora\":"));
            // Bitacora is the last property, so the JSON ends with the last log entry.
            Assert.EndsWith("\"DescripcionEvento\":\"Cierre del día\"}]}", json);
            // Properties left null are omitted rather than written as null.
            Assert.DoesNotContain("RfcRepresentanteLegal", json);
            Assert.Contains("\"FechaYHoraCorte\":\"2026-12-09T23:59:00-06:00\"", json);
        }

        [Fact]
        public void ReporteDiario_SinPropiedadObligatoriaNoSeLee()
        {
            // The trailing comma is removed with the property, so the rest stays valid JSON. Only
            // the missing required field makes the read throw.
            string json = NuevoReporte().objetoToJSONWithJSONNet().Replace("\"ClaveInstalacion\":\"EDS-0001\",", "");

            Assert.Throws<JsonSerializationException>(() => json.JSONtoObjetoWithJSONNet(typeof(Diario)));
        }
    }
}
