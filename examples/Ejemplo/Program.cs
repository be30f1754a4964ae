using System;
using System.IO;
using CVSelvoto;
using Diario = CVSelvoto.CV_ControlVolumetricoDiarioJSON;
using objTanque = CVSelvoto.CV_ControlVolumetricoDiarioJSON.objProducto.objTanque;
using objDispensario = CVSelvoto.CV_ControlVolumetricoDiarioJSON.objProducto.objDispensario;

namespace Ejemplo
{
    // Llena el reporte diario de una estación con un producto, lo valida, lo escribe como JSON y lo registra en la bitácora.
    class Program
    {
        /// <summary>
        /// Builds a one-product daily report, checks the RFC and the permit, writes it as JSON and
        /// records the write in the log. A failed check only prints a warning. The file is still
        /// written.
        /// </summary>
        static void Main()
        {
            // DateTime.Today has Kind Local, so the cut-off is 23:59 of yesterday in the machine's
            // own offset. If today is the 10th, corte is the 9th at 23:59.
            DateTimeOffset corte = new DateTimeOffset(DateTime.Today.AddMinutes(-1));
            Diario reporte = new Diario
            {
                RfcContribuyente = "XAXX010101000", Caracter = "permisionario", NumPermiso = "PL/12345/EXP/ES/2015", ClaveInstalacion = "EDS-0001",
                DescripcionInstalacion = "Estación de servicio de ejemplo", NumeroTanques = 1, NumeroDispensarios = 1, FechaYHoraCorte = corte,
                Producto = new[] { new Diario.objProducto {
                    ClaveProducto = "PR07", ClaveSubProducto = "SP16", ComposOctanajeGasolina = 87, GasolinaConCombustibleNoFosil = "No", MarcaComercial = "Magna",
                    Tanque = new[] { new objTanque {
                        ClaveIdentificacionTanque = "TQ-1", Localizaciony_oDescripcionTanque = "Tanque de gasolina regular", VigenciaCalibracionTanque = "2027-01-31",
                        CapacidadTotalTanque = new Diario.objVolumen(100000), CapacidadOperativaTanque = new Diario.objVolumen(95000), CapacidadUtilTanque = new Diario.objVolumen(90000),
                        CapacidadFondajeTanque = new Diario.objVolumen(5000), VolumenMinimoOperacion = new Diario.objVolumen(1000), EstadoTanque = "O",
                        Medidores = new[] { new objTanque.objMedidores { SistemaMedicionTanque = "SMT-1", LocalizODescripSistMedicionTanque = "Sonda magnetostrictiva", VigenciaCalibracionSistMedicionTanque = "2027-01-31", IncertidumbreMedicionSistMedicionTanque = 0.005 } },
                        Existencias = new objTanque.objExistencias { VolumenExistenciasAnterior = 41500, VolumenAcumOpsRecepcion = new Diario.objVolumen(0), HoraRecepcionAcumulado = corte.ToHoraDateTimeOffSet(),
                            VolumenAcumOpsEntrega = new Diario.objVolumen(1500), HoraEntregaAcumulado = corte.ToHoraDateTimeOffSet(), VolumenExistencias = 40000, FechaYHoraEstaMedicion = corte, FechaYHoraMedicionAnterior = corte.AddDays(-1) },
                        Entregas = new objTanque.objEntregas { TotalEntregas = 1, SumaVolumenEntregado = new Diario.objVolumen(1500), TotalDocumentos = 1, Entrega = new[] { new objTanque.objEntregas.objEntrega {
                            // These figures agree with the stock block above. The tank starts at
                            // 41500, delivers 1500 and ends at 40000, with no receptions.
                            NumeroDeRegistro = 1, VolumenInicialTanque = new Diario.objVolumen(41500), VolumenFinalTanque = 40000, VolumenEntregado = new Diario.objVolumen(1500),
                            Temperatura = 20, PresionAbsoluta = 101.325, FechaYHoraInicialEntrega = corte.AddHours(-12), FechaYHoraFinalEntrega = corte.AddHours(-1) } } } } },
                    Dispensario = new[] { new objDispensario {
                        // The hose totals repeat the tank's single delivery of 1500. SumaVentas
                        // and the sale price are both 36375, which is 24.25 per unit of volume.
                        ClaveDispensario = "DISP-1",
                        Medidores = new[] { new objDispensario.objMedicionDispensario { SistemaMedicionDispensario = "SMD-1", LocalizODescripSistMedicionDispensario = "Isla 1", VigenciaCalibracionSistMedicionDispensario = "2027-01-31", IncertidumbreMedicionSistMedicionDispensario = 0.005 } },
                        Manguera = new[] { new objDispensario.objManguera { IdentificadorManguera = "DISP-1-M1", Entregas = new objDispensario.objManguera.objEntregas {
                            TotalEntregas = 1, SumaVolumenEntregado = new Diario.objVolumen(1500), TotalDocumentos = 1, SumaVentas = 36375,
                            Entrega = new[] { new objDispensario.objManguera.objEntregas.objEntrega { NumeroDeRegistro = 1, TipoDeRegistro = "D", VolumenEntregadoTotalizadorAcum = new Diario.objVolumen(125000),
                                VolumenEntregadoTotalizadorInsta = new Diario.objVolumen(1500), PrecioVentaTotalizadorInsta = 36375, FechaYHoraEntrega = corte.AddHours(-1) } } } } } } } } },
                Bitacora = new[] { new Diario.ObjBitacora { NumeroRegistro = 1, FechaYHoraEvento = corte, UsuarioResponsable = "admin", TipoEvento = 5, DescripcionEvento = "Generación del reporte diario" } }
            };

            if (!reporte.RfcContribuyente.EsRFC())
                Console.WriteLine("El RFC del contribuyente no es válido: " + reporte.RfcContribuyente);
            // Which permit format is accepted depends on ModalidadPermiso, so both values are
            // printed on failure.
            if (!reporte.NumPermiso.EsPermisoCREValido(reporte.ModalidadPermiso))
                Console.WriteLine("El permiso de la CRE no es válido para " + reporte.ModalidadPermiso + ": " + reporte.NumPermiso);

            // The fresh Guid gives each run a different file name. GetFullPath resolves the name
            // against the current working directory, not the executable's folder.
            string archivo = Path.GetFullPath(reporte.NombreArchivo(Guid.NewGuid().ToString()) + ".json");
            File.WriteAllText(archivo, reporte.objetoToJSONWithJSONNet());
            ("Reporte diario escrito en " + archivo).GuardaLog();
            // Prints the absolute path so the caller can find the file.
            Console.WriteLine(archivo);
        }
    }
}
