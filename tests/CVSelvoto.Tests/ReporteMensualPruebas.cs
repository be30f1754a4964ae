using System;
using Xunit;
using Mensual = CVSelvoto.CV_ControlVolumetricoJSON;
using ReporteDeVolumenMensualObj = CVSelvoto.CV_ControlVolumetricoJSON.objProducto.ReporteDeVolumenMensualObj;
using objComplementoExpendio = CVSelvoto.CV_ControlVolumetricoJSON.objComplementoExpendio;

namespace CVSelvoto.Tests
{
    public class ReporteMensualPruebas
    {
        /// <summary>
        /// This is the end-of-month cut-off, with a negative offset as in the daily tests.
        /// </summary>
        static readonly DateTimeOffset Mes = new DateTimeOffset(2026, 11, 30, 23, 59, 0, TimeSpan.FromHours(-6));

        /// <summary>
        /// Builds one purchase complement with two national CFDIs and one import. The provider RFC
        /// passes through objRFCX, which turns an invalid RFC into "".
        /// </summary>
        static objComplementoExpendio Compra(string rfcProveedor)
        {
            return new objComplementoExpendio
            {
                TerminalAlmYDist = new objComplementoExpendio.TerminalAlmYDistObj { Almacenamiento = new objComplementoExpendio.TerminalAlmYDistObj.AlmacenamientoObj { PermisoAlmYDist = "PL/111/ALM/2019", TarifaDeAlmac = 0.5 }, Transporte = new objComplementoExpendio.TerminalAlmYDistObj.TransporteObj { PermisoTransporte = "PL/222/TRA/OM/2019", ClaveDeVehiculo = "PIPA-7" } },
                Dictamen = new objComplementoExpendio.DictamenObj { RfcDictamen = "DIC010101AB1", LoteDictamen = "L-1", NumeroFolioDictamen = "F-1", FechaEmisionDictamen = new DateTime(2026, 11, 15), ResultadoDictamen = "Conforme" },
                Certificado = new objComplementoExpendio.CertificadoObj { RfcCertificado = "CER010101AB1", NumeroFolioCertificado = "C-1", FechaEmisionCertificado = new DateTime(2026, 11, 16), ResultadoCertificado = "Aprobado" },
                Nacional = new[] { new objComplementoExpendio.NacionalObj { RfcClienteOProveedor = new Mensual.objRFCX(rfcProveedor).RFC, NombreClienteOProveedor = "Proveedor", CFDIs = new[] {
                    new objComplementoExpendio.NacionalObj.CFDIsObj { Cfdi = "6f1c5e2a-0000-4000-8000-000000000001", TipoCfdi = Mensual.TipoCfdiEnum.Ingreso, PrecioCompra = 19.5, FechaYHoraTransaccion = Mes.AddDays(-10), VolumenDocumentado = new Mensual.objVolumen(30000.5) },
                    new objComplementoExpendio.NacionalObj.CFDIsObj { Cfdi = "6f1c5e2a-0000-4000-8000-000000000002", TipoCfdi = Mensual.TipoCfdiEnum.Ingreso, PrecioCompra = 19.7, FechaYHoraTransaccion = Mes.AddDays(-3), VolumenDocumentado = new Mensual.objVolumen(30000.05555) } } } },
                Extranjero = new objComplementoExpendio.ExtranjeroObj { PermisoImportacion = "IMP-1", Pedimentos = new[] { new objComplementoExpendio.ExtranjeroObj.PedimentosObj { PuntoDeInternacion = "240", PaisOrigen = Mensual.ClavePaisEnum.USA, MedioDeTransEntraAduana = Mensual.MedioDeTransEntraAduanaEnum.CARRETERO, PedimentoAduanal = "26 24 3456 6000123", Incoterms = Mensual.IncotermsEnum.FOB, PrecioDeImportacion = 18.2, VolumenDocumentado = new Mensual.objVolumen(10000) } } }
            };
        }

        /// <summary>
        /// Recepciones volumes carry five decimals to exercise rounding. The amount goes through
        /// objCantidadMonetariaX.
        /// </summary>
        static Mensual.objProducto Producto(string clave, string subProducto)
        {
            return new Mensual.objProducto
            {
                ClaveProducto = clave, ClaveSubProducto = subProducto,
                ReporteDeVolumenMensual = new ReporteDeVolumenMensualObj
                {
                    ControlDeExistencias = new ReporteDeVolumenMensualObj.ControlDeExistenciasObj { VolumenExistenciasMes = 41000.5, FechaYHoraEstaMedicionMes = Mes },
                    Recepciones = new ReporteDeVolumenMensualObj.RecepcionesObj { TotalRecepcionesMes = 2, SumaVolumenRecepcionMes = new Mensual.objVolumen(60000.55555), TotalDocumentosMes = 2, ImporteTotalRecepcionesMensual = new Mensual.objCantidadMonetariaX(1170010.5).CantidadMonetaria, Complemento = new[] { Compra("XYZ010101AB1") } },
                    Entregas = new ReporteDeVolumenMensualObj.EntregasObj { TotalEntregasMes = 1500, SumaVolumenEntregadoMes = new Mensual.objVolumen(59000), TotalDocumentosMes = 1500, ImporteTotalEntregasMes = 1327500, Complemento = new[] { new objComplementoExpendio { Aclaracion = "Ventas al público" } } }
                }
            };
        }

        [Fact]
        public void ReporteMensual_SeEscribeSeNombraYSeLeeDeVuelta()
        {
            var reporte = new Mensual
            {
                RfcContribuyente = "XAXX010101000", Caracter = "permisionario", NumPermiso = "PL/12345/EXP/ES/2015", ClaveInstalacion = "EDS-0001",
                DescripcionInstalacion = "Estación de servicio", NumeroTanques = 2, NumeroDispensarios = 4, FechaYHoraReporteMes = Mes,
                Producto = new[] { Producto("PR07", "SP16"), Producto("PR03", "SP18") },
                BitacoraMensual = new[] { new Mensual.ObjBitacoraMensual { NumeroRegistro = 1, FechaYHoraEvento = new DateTime(2026, 11, 30, 23, 0, 0), TipoEvento = 5, DescripcionEvento = "Cierre de mes" } }
            };

            string json = reporte.objetoToJSONWithJSONNet();

            // The provider RFC in the name comes from the complement's national supplier. The date
            // comes from FechaYHoraReporteMes.
            Assert.Equal("M_uuid_XAXX010101000_XYZ010101AB1_2026-11-30_EDS-0001_EXO", reporte.NombreArchivo("uuid"));
            // Volumes are written with three decimals, so 60000.55555 becomes 60000.556.
            Assert.Contains("\"SumaVolumenRecepcionMes\":{\"ValorNumerico\":60000.556,", json);
            // PaisOrigen and Incoterms are written as names, but MedioDeTransEntraAduana is
            // written as its number.
            Assert.Contains("\"PaisOrigen\":\"USA\",\"MedioDeTransEntraAduana\":7,\"PedimentoAduanal\":\"26 24 3456 6000123\",\"Incoterms\":\"FOB\"", json);
            var leido = (Mensual)json.JSONtoObjetoWithJSONNet(typeof(Mensual));
            objComplementoExpendio compra = leido.Producto[1].ReporteDeVolumenMensual.Recepciones.Complemento[0];
            // The rounded value is what reads back, so it can no longer be compared with the
            // unrounded input.
            Assert.Equal(60000.556, leido.Producto[1].ReporteDeVolumenMensual.Recepciones.SumaVolumenRecepcionMes.ValorNumerico);
            // 30000.05555 rounds to 30000.056.
            Assert.Equal(30000.056, compra.Nacional[0].CFDIs[1].VolumenDocumentado.ValorNumerico);
            Assert.Equal(Mensual.ClavePaisEnum.USA, compra.Extranjero.Pedimentos[0].PaisOrigen);
            Assert.Equal(Mensual.IncotermsEnum.FOB, compra.Extranjero.Pedimentos[0].Incoterms);
            Assert.Equal(Mensual.MedioDeTransEntraAduanaEnum.CARRETERO, compra.Extranjero.Pedimentos[0].MedioDeTransEntraAduana);
            Assert.Equal("Conforme", compra.Dictamen.ResultadoDictamen);
            Assert.Equal("PL/222/TRA/OM/2019", compra.TerminalAlmYDist.Transporte.PermisoTransporte);
        }

        [Fact]
        public void RFCX_ConservaUnRfcValidoYBorraUnoInvalido()
        {
            Assert.Equal("XYZ010101AB1", new Mensual.objRFCX("XYZ010101AB1").RFC);
            // An invalid RFC becomes an empty string, not an exception.
            Assert.Equal("", new Mensual.objRFCX("XYZ-010101").RFC);
        }
    }
}
