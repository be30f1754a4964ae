using System;
using Xunit;
using R = CVSelvoto.CV_ControlVolumetricoJSON;
using V = CVSelvoto.CV_ControlVolumetricoJSON.objProducto.ReporteDeVolumenMensualObj;
using C = CVSelvoto.CV_ControlVolumetricoJSON.objComplementoExpendio;

namespace CVSelvoto.Tests
{
    public class ReporteMensualPruebas
    {
        static readonly DateTimeOffset Mes = new DateTimeOffset(2026, 11, 30, 23, 59, 0, TimeSpan.FromHours(-6));

        static C Compra(string rfcProveedor)
        {
            return new C
            {
                TerminalAlmYDist = new C.TerminalAlmYDistObj { Almacenamiento = new C.TerminalAlmYDistObj.AlmacenamientoObj { PermisoAlmYDist = "PL/111/ALM/2019", TarifaDeAlmac = 0.5 }, Transporte = new C.TerminalAlmYDistObj.TransporteObj { PermisoTransporte = "PL/222/TRA/OM/2019", ClaveDeVehiculo = "PIPA-7" } },
                Dictamen = new C.DictamenObj { RfcDictamen = "DIC010101AB1", LoteDictamen = "L-1", NumeroFolioDictamen = "F-1", FechaEmisionDictamen = new DateTime(2026, 11, 15), ResultadoDictamen = "Conforme" },
                Certificado = new C.CertificadoObj { RfcCertificado = "CER010101AB1", NumeroFolioCertificado = "C-1", FechaEmisionCertificado = new DateTime(2026, 11, 16), ResultadoCertificado = "Aprobado" },
                Nacional = new[] { new C.NacionalObj { RfcClienteOProveedor = new R.objRFCX(rfcProveedor).RFC, NombreClienteOProveedor = "Proveedor", CFDIs = new[] {
                    new C.NacionalObj.CFDIsObj { Cfdi = "6f1c5e2a-0000-4000-8000-000000000001", TipoCfdi = R.TipoCfdiEnum.Ingreso, PrecioCompra = 19.5, FechaYHoraTransaccion = Mes.AddDays(-10), VolumenDocumentado = new R.objVolumen(30000.5) },
                    new C.NacionalObj.CFDIsObj { Cfdi = "6f1c5e2a-0000-4000-8000-000000000002", TipoCfdi = R.TipoCfdiEnum.Ingreso, PrecioCompra = 19.7, FechaYHoraTransaccion = Mes.AddDays(-3), VolumenDocumentado = new R.objVolumen(30000.05555) } } } },
                Extranjero = new C.ExtranjeroObj { PermisoImportacion = "IMP-1", Pedimentos = new[] { new C.ExtranjeroObj.PedimentosObj { PuntoDeInternacion = "240", PaisOrigen = R.ClavePaisEnum.USA, MedioDeTransEntraAduana = R.MedioDeTransEntraAduanaEnum.CARRETERO, PedimentoAduanal = "26 24 3456 6000123", Incoterms = R.IncotermsEnum.FOB, PrecioDeImportacion = 18.2, VolumenDocumentado = new R.objVolumen(10000) } } }
            };
        }

        static R.objProducto Producto(string clave, string subProducto)
        {
            return new R.objProducto
            {
                ClaveProducto = clave, ClaveSubProducto = subProducto,
                ReporteDeVolumenMensual = new V
                {
                    ControlDeExistencias = new V.ControlDeExistenciasObj { VolumenExistenciasMes = 41000.5, FechaYHoraEstaMedicionMes = Mes },
                    Recepciones = new V.RecepcionesObj { TotalRecepcionesMes = 2, SumaVolumenRecepcionMes = new R.objVolumen(60000.55555), TotalDocumentosMes = 2, ImporteTotalRecepcionesMensual = new R.objCantidadMonetariaX(1170010.5).CantidadMonetaria, Complemento = new[] { Compra("XYZ010101AB1") } },
                    Entregas = new V.EntregasObj { TotalEntregasMes = 1500, SumaVolumenEntregadoMes = new R.objVolumen(59000), TotalDocumentosMes = 1500, ImporteTotalEntregasMes = 1327500, Complemento = new[] { new C { Aclaracion = "Ventas al público" } } }
                }
            };
        }

        [Fact]
        public void ReporteMensual_SeEscribeSeNombraYSeLeeDeVuelta()
        {
            var reporte = new R
            {
                RfcContribuyente = "XAXX010101000", Caracter = "permisionario", NumPermiso = "PL/12345/EXP/ES/2015", ClaveInstalacion = "EDS-0001",
                DescripcionInstalacion = "Estación de servicio", NumeroTanques = 2, NumeroDispensarios = 4, FechaYHoraReporteMes = Mes,
                Producto = new[] { Producto("PR07", "SP16"), Producto("PR03", "SP18") },
                BitacoraMensual = new[] { new R.ObjBitacoraMensual { NumeroRegistro = 1, FechaYHoraEvento = new DateTime(2026, 11, 30, 23, 0, 0), TipoEvento = 5, DescripcionEvento = "Cierre de mes" } }
            };

            string json = reporte.objetoToJSONWithJSONNet();

            Assert.Equal("M_uuid_XAXX010101000_XYZ010101AB1_2026-11-30_EDS-0001_EXO", reporte.NombreArchivo("uuid"));
            Assert.Contains("\"SumaVolumenRecepcionMes\":{\"ValorNumerico\":60000.556,", json);
            Assert.Contains("\"PaisOrigen\":\"USA\",\"MedioDeTransEntraAduana\":7,\"PedimentoAduanal\":\"26 24 3456 6000123\",\"Incoterms\":\"FOB\"", json);
            var leido = (R)json.JSONtoObjetoWithJSONNet(typeof(R));
            C compra = leido.Producto[1].ReporteDeVolumenMensual.Recepciones.Complemento[0];
            Assert.Equal(60000.556, leido.Producto[1].ReporteDeVolumenMensual.Recepciones.SumaVolumenRecepcionMes.ValorNumerico);
            Assert.Equal(30000.056, compra.Nacional[0].CFDIs[1].VolumenDocumentado.ValorNumerico);
            Assert.Equal(R.ClavePaisEnum.USA, compra.Extranjero.Pedimentos[0].PaisOrigen);
            Assert.Equal(R.IncotermsEnum.FOB, compra.Extranjero.Pedimentos[0].Incoterms);
            Assert.Equal(R.MedioDeTransEntraAduanaEnum.CARRETERO, compra.Extranjero.Pedimentos[0].MedioDeTransEntraAduana);
            Assert.Equal("Conforme", compra.Dictamen.ResultadoDictamen);
            Assert.Equal("PL/222/TRA/OM/2019", compra.TerminalAlmYDist.Transporte.PermisoTransporte);
        }

        [Fact]
        public void RFCX_ConservaUnRfcValidoYBorraUnoInvalido()
        {
            Assert.Equal("XYZ010101AB1", new R.objRFCX("XYZ010101AB1").RFC);
            Assert.Equal("", new R.objRFCX("XYZ-010101").RFC);
        }
    }
}
