/*
 * Defines the object model that Newtonsoft.Json writes as, or reads from, one daily volumetric
 * report. It has a root record with installation data and counters, an array of products that each
 * hold tanks and dispensers, and an event log. Tanks nest their meters, stock figures, receipts
 * and deliveries; dispensers nest meters and hoses, whose deliveries carry totalizer readings. The
 * JsonProperty attributes set the key order in the output and which keys must be present: a
 * missing Always key stops deserialization, and a null Always value stops serialization. The only
 * behavior besides the data is NombreArchivo, which builds a report name from root fields.
 */
using Newtonsoft.Json;
using System;
namespace CVSelvoto
{
    /// <summary>
    /// Root of the report. It mixes public fields that have initializers with auto-properties, and
    /// Newtonsoft handles both the same way. On reading, a key that is present overwrites the
    /// initializer value, and an absent Always key throws before any default matters.
    /// </summary>
    public class CV_ControlVolumetricoDiarioJSON
    {
        /// <summary>
        /// Order values sort the keys in the written JSON. With Newtonsoft, members that have no
        /// Order come before the ordered ones.
        /// </summary>
        [JsonProperty(Required = Required.Always, Order = 1)]
        public string Version = "1.0";
        [JsonProperty(Required = Required.Always, Order = 2)]
        public string RfcContribuyente { get; set; }
        [JsonProperty(Required = Required.Default, Order = 3)]
        public string RfcRepresentanteLegal { get; set; }
        [JsonProperty(Required = Required.Always, Order = 4)]
        public string RfcProveedor = "AAA010101AAA";
        [JsonProperty(Required = Required.Always, Order = 5)]
        public string Caracter;
        [JsonProperty(Required = Required.Always, Order = 6)]
        public string ModalidadPermiso = "PER2";
        [JsonProperty(Required = Required.Always, Order = 7)]
        public string NumPermiso { get; set; }
        [JsonProperty(Required = Required.Always, Order = 8)]
        public string ClaveInstalacion { get; set; }
        [JsonProperty(Required = Required.Always, Order = 9)]
        public string DescripcionInstalacion { get; set; }
        [JsonProperty(Required = Required.Always, Order = 10)]
        public int NumeroPozos = 0;
        [JsonProperty(Required = Required.Always, Order = 11)]
        public int NumeroTanques { get; set; }
        [JsonProperty(Required = Required.Always, Order = 12)]
        public int NumeroDuctosEntradaSalida = 0;
        [JsonProperty(Required = Required.Always, Order = 13)]
        public int NumeroDuctosTransporteDistribucion = 0;
        [JsonProperty(Required = Required.Always, Order = 14)]
        public int NumeroDispensarios { get; set; }
        [JsonProperty(Required = Required.Always, Order = 15)]
        public DateTimeOffset FechaYHoraCorte { get; set; }
        [JsonProperty(Required = Required.Default, Order = 16)]
        public string[] RfcProveedores { get; set; }
        [JsonProperty(Required = Required.Default, Order = 17)]
        public objGeolocalizacion[] Geolocalizacion { get; set; }
        [JsonProperty(Required = Required.Always, Order = 18)]
        public objProducto[] Producto { get; set; }
        [JsonProperty(Required = Required.Always, Order = 19)]
        public ObjBitacora[] Bitacora { get; set; }
        public string NombreArchivo(string G_UUID)
        {
            return string.Format("D_{0}_{1}_{2}_{3}_{4}_EXO", G_UUID, RfcContribuyente, RfcProveedor, FechaYHoraCorte.ToString("yyyy-MM-dd"), ClaveInstalacion);
        }
        /// <summary>
        /// Only the latitude is marked Always; the longitude has no attribute, so it is optional.
        /// Neither has an Order, so both keep their declaration order.
        /// </summary>
        public class objGeolocalizacion
        {
            [JsonProperty(Required = Required.Always)]
            public double GeolocalizacionLatitud { get; set; }
            public double GeolocalizacionLongitud { get; set; }
        }
        /// <summary>
        /// One product entry; its tanks and dispensers are nested below.
        /// </summary>
        public class objProducto
        {
            [JsonProperty(Required = Required.Always, Order = 1)]
            public string ClaveProducto { get; set; }
            [JsonProperty(Required = Required.Always, Order = 2)]
            public string ClaveSubProducto { get; set; }
            /// <summary>
            /// Nullable ints let these composition values be absent. A null here passes
            /// serialization because the key is Default, unlike the non-nullable numbers elsewhere,
            /// which are always written.
            /// </summary>
            [JsonProperty(Required = Required.Default, Order = 3)]
            public int? ComposOctanajeGasolina { get; set; }
            [JsonProperty(Required = Required.Default, Order = 4)]
            public string GasolinaConCombustibleNoFosil { get; set; }
            [JsonProperty(Required = Required.Default, Order = 5)]
            public int? ComposDeCombustibleNoFosilEnGasolina { get; set; }
            /// <summary>
            /// An attribute that sets only Order leaves Required at Default, so this key is
            /// optional like its neighbors.
            /// </summary>
            [JsonProperty(Order = 6)]
            public string DieselConCombustibleNoFosil { get; set; }
            [JsonProperty(Required = Required.Default, Order = 7)]
            public int? ComposDeCombustibleNoFosilEnDiesel { get; set; }
            [JsonProperty(Required = Required.Default, Order = 8)]
            public string MarcaComercial { get; set; }
            [JsonProperty(Required = Required.Always, Order = 9)]
            public objTanque[] Tanque { get; set; }
            [JsonProperty(Required = Required.Always, Order = 10)]
            public objDispensario[] Dispensario { get; set; }
            /// <summary>
            /// Tank entry. Each capacity is an objVolumen, so it is written as an object that holds
            /// a number and a unit, not as a bare number.
            /// </summary>
            public class objTanque
            {
                [JsonProperty(Required = Required.Always, Order = 1)]
                public string ClaveIdentificacionTanque { get; set; }
                [JsonProperty(Required = Required.Always, Order = 2)]
                public string Localizaciony_oDescripcionTanque { get; set; }
                [JsonProperty(Required = Required.Always, Order = 3)]
                public string VigenciaCalibracionTanque { get; set; }
                [JsonProperty(Required = Required.Always, Order = 4)]
                public objVolumen CapacidadTotalTanque { get; set; }
                [JsonProperty(Required = Required.Always, Order = 5)]
                public objVolumen CapacidadOperativaTanque { get; set; }
                [JsonProperty(Required = Required.Always, Order = 6)]
                public objVolumen CapacidadUtilTanque { get; set; }
                [JsonProperty(Required = Required.Always, Order = 7)]
                public objVolumen CapacidadFondajeTanque { get; set; }
                [JsonProperty(Required = Required.Always, Order = 8)]
                public objVolumen VolumenMinimoOperacion { get; set; }
                [JsonProperty(Required = Required.Always, Order = 9)]
                public string EstadoTanque { get; set; }
                /// <summary>
                /// Each element is an objMedidores. This type is separate from the dispenser's
                /// objMedicionDispensario, even though that JSON key is also Medidores.
                /// </summary>
                [JsonProperty(Required = Required.Always, Order = 10)]
                public objMedidores[] Medidores { get; set; }
                [JsonProperty(Required = Required.Always, Order = 11)]
                public objExistencias Existencias { get; set; }
                [JsonProperty(Required = Required.Default, Order = 12)]
                public objRecepciones Recepciones { get; set; }
                [JsonProperty(Required = Required.Always, Order = 13)]
                public objEntregas Entregas { get; set; }
                public class objMedidores
                {
                    [JsonProperty(Required = Required.Always, Order = 1)]
                    public string SistemaMedicionTanque { get; set; }
                    [JsonProperty(Required = Required.Always, Order = 2)]
                    public string LocalizODescripSistMedicionTanque { get; set; }
                    [JsonProperty(Required = Required.Always, Order = 3)]
                    public string VigenciaCalibracionSistMedicionTanque { get; set; }
                    [JsonProperty(Required = Required.Always, Order = 3)]
                    public double IncertidumbreMedicionSistMedicionTanque { get; set; }
                }
                /// <summary>
                /// Stock snapshot for the tank. The two stock levels are bare doubles, while the
                /// accumulated receipt and delivery volumes are objVolumen objects, so the two
                /// kinds serialize with different shapes.
                /// </summary>
                public class objExistencias
                {
                    [JsonProperty(Required = Required.Always, Order = 1)]
                    public double VolumenExistenciasAnterior { get; set; }
                    [JsonProperty(Required = Required.Always, Order = 2)]
                    public objVolumen VolumenAcumOpsRecepcion { get; set; }
                    /// <summary>
                    /// This time is free text, and no format is checked here; the same holds for
                    /// HoraEntregaAcumulado.
                    /// </summary>
                    [JsonProperty(Required = Required.Always, Order = 3)]
                    public string HoraRecepcionAcumulado { get; set; }
                    [JsonProperty(Required = Required.Always, Order = 4)]
                    public objVolumen VolumenAcumOpsEntrega { get; set; }
                    [JsonProperty(Required = Required.Always, Order = 5)]
                    public string HoraEntregaAcumulado { get; set; }
                    [JsonProperty(Required = Required.Always, Order = 6)]
                    public double VolumenExistencias { get; set; }
                    [JsonProperty(Required = Required.Always, Order = 7)]
                    public DateTimeOffset FechaYHoraEstaMedicion { get; set; }
                    [JsonProperty(Required = Required.Always, Order = 8)]
                    public DateTimeOffset FechaYHoraMedicionAnterior { get; set; }
                }
                /// <summary>
                /// Receipt summary for a tank. The tank's Recepciones key is Default, so the whole
                /// block may be absent. Once present, its count, volume and document total are
                /// required, while the array of single receipts stays optional.
                /// </summary>
                public class objRecepciones
                {
                    [JsonProperty(Required = Required.Always, Order = 1)]
                    public int TotalRecepciones { get; set; }
                    [JsonProperty(Required = Required.Always, Order = 2)]
                    public objVolumen SumaVolumenRecepcion { get; set; }
                    [JsonProperty(Required = Required.Always, Order = 3)]
                    public int TotalDocumentos { get; set; }
                    /// <summary>
                    /// A non-nullable double under Default is still always written, as 0 when
                    /// unset, because Default only relaxes what is required.
                    /// </summary>
                    [JsonProperty(Required = Required.Default, Order = 4)]
                    public double SumaCompras { get; set; }
                    [JsonProperty(Required = Required.Default, Order = 5)]
                    public objRecepcion[] Recepcion { get; set; }
                    /// <summary>
                    /// One receipt. The initial and received volumes are objVolumen objects, while
                    /// the final volume is a bare number.
                    /// </summary>
                    public class objRecepcion
                    {
                        [JsonProperty(Required = Required.Always, Order = 1)]
                        public int NumeroDeRegistro { get; set; }
                        [JsonProperty(Required = Required.Always, Order = 2)]
                        public objVolumen VolumenInicialTanque { get; set; }
                        [JsonProperty(Required = Required.Always, Order = 3)]
                        public double VolumenFinalTanque { get; set; }
                        [JsonProperty(Required = Required.Always, Order = 4)]
                        public objVolumen VolumenRecepcion { get; set; }
                        [JsonProperty(Required = Required.Always, Order = 5)]
                        public double Temperatura { get; set; }
                        [JsonProperty(Required = Required.Always, Order = 6)]
                        public double PresionAbsoluta { get; set; }
                        [JsonProperty(Required = Required.Always, Order = 7)]
                        public DateTimeOffset FechaYHoraInicioRecepcion { get; set; }
                        [JsonProperty(Required = Required.Always, Order = 8)]
                        public DateTimeOffset FechaYHoraFinalRecepcion { get; set; }
                    }
                }
                /// <summary>
                /// Tank-level delivery summary. It differs from the hose-level type of the same
                /// name inside objManguera: here the Entrega array is Always, and its entries carry
                /// tank volumes, temperature and pressure.
                /// </summary>
                public class objEntregas
                {
                    [JsonProperty(Required = Required.Always, Order = 1)]
                    public int TotalEntregas { get; set; }
                    [JsonProperty(Required = Required.Always, Order = 2)]
                    public objVolumen SumaVolumenEntregado { get; set; }
                    [JsonProperty(Required = Required.Always, Order = 3)]
                    public int TotalDocumentos { get; set; }
                    [JsonProperty(Required = Required.Default, Order = 4)]
                    public double SumaVentas { get; set; }
                    [JsonProperty(Required = Required.Always, Order = 5)]
                    public objEntrega[] Entrega { get; set; }
                    public class objEntrega
                    {
                        [JsonProperty(Required = Required.Always, Order = 1)]
                        public int NumeroDeRegistro { get; set; }
                        [JsonProperty(Required = Required.Always, Order = 2)]
                        public objVolumen VolumenInicialTanque { get; set; }
                        [JsonProperty(Required = Required.Always, Order = 3)]
                        public double VolumenFinalTanque { get; set; }
                        [JsonProperty(Required = Required.Always, Order = 4)]
                        public objVolumen VolumenEntregado { get; set; }
                        [JsonProperty(Required = Required.Always, Order = 5)]
                        public double Temperatura { get; set; }
                        [JsonProperty(Required = Required.Always, Order = 6)]
                        public double PresionAbsoluta { get; set; }
                        [JsonProperty(Required = Required.Always, Order = 7)]
                        public DateTimeOffset FechaYHoraInicialEntrega { get; set; }
                        [JsonProperty(Required = Required.Always, Order = 8)]
                        public DateTimeOffset FechaYHoraFinalEntrega { get; set; }
                    }
                }
            }
            /// <summary>
            /// Dispenser entry; its meters and its hoses are both required arrays.
            /// </summary>
            public class objDispensario
            {
                [JsonProperty(Required = Required.Always, Order = 1)]
                public string ClaveDispensario { get; set; }
                [JsonProperty(Required = Required.Always, Order = 2)]
                public objMedicionDispensario[] Medidores { get; set; }
                [JsonProperty(Required = Required.Always, Order = 3)]
                public objManguera[] Manguera { get; set; }
                public class objMedicionDispensario
                {
                    [JsonProperty(Required = Required.Always, Order = 1)]
                    public string SistemaMedicionDispensario { get; set; }
                    [JsonProperty(Required = Required.Always, Order = 2)]
                    public string LocalizODescripSistMedicionDispensario { get; set; }
                    [JsonProperty(Required = Required.Always, Order = 3)]
                    public string VigenciaCalibracionSistMedicionDispensario { get; set; }
                    [JsonProperty(Required = Required.Always, Order = 4)]
                    public double IncertidumbreMedicionSistMedicionDispensario { get; set; }
                }
                public class objManguera
                {
                    [JsonProperty(Required = Required.Always, Order = 1)]
                    public string IdentificadorManguera { get; set; }
                    /// <summary>
                    /// Inside objManguera, the simple name objEntregas resolves to the nested class
                    /// below, not to the tank's objEntregas, because C# finds the innermost
                    /// declaration first.
                    /// </summary>
                    [JsonProperty(Required = Required.Always, Order = 2)]
                    public objEntregas Entregas { get; set; }
                    public class objEntregas
                    {
                        [JsonProperty(Required = Required.Always, Order = 1)]
                        public int TotalEntregas { get; set; }
                        [JsonProperty(Required = Required.Always, Order = 2)]
                        public objVolumen SumaVolumenEntregado { get; set; }
                        [JsonProperty(Required = Required.Always, Order = 3)]
                        public int TotalDocumentos { get; set; }
                        [JsonProperty(Required = Required.Default, Order = 4)]
                        public double SumaVentas { get; set; }
                        /// <summary>
                        /// This array is optional here, whereas the tank-level Entrega array is
                        /// Always.
                        /// </summary>
                        [JsonProperty(Required = Required.Default, Order = 5)]
                        public objEntrega[] Entrega { get; set; }
                        /// <summary>
                        /// A hose delivery records a type string and two totalizer readings instead
                        /// of tank volumes and conditions.
                        /// </summary>
                        public class objEntrega
                        {
                            [JsonProperty(Required = Required.Always, Order = 1)]
                            public int NumeroDeRegistro { get; set; }
                            [JsonProperty(Required = Required.Always, Order = 2)]
                            public string TipoDeRegistro { get; set; }
                            [JsonProperty(Required = Required.Always, Order = 3)]
                            public objVolumen VolumenEntregadoTotalizadorAcum { get; set; }
                            [JsonProperty(Required = Required.Always, Order = 4)]
                            public objVolumen VolumenEntregadoTotalizadorInsta { get; set; }
                            /// <summary>
                            /// This price is written as 0 when unset, like SumaVentas.
                            /// </summary>
                            [JsonProperty(Required = Required.Default, Order = 5)]
                            public double PrecioVentaTotalizadorInsta { get; set; }
                            [JsonProperty(Required = Required.Always, Order = 6)]
                            public DateTimeOffset FechaYHoraEntrega { get; set; }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Quantity with a unit, shared by tanks, receipts, deliveries and hoses. The nested types
        /// reach it by its simple name because it is declared in the enclosing root class. Its
        /// members carry no JsonProperty, so both keys are optional and are written in declaration
        /// order.
        /// </summary>
        public class objVolumen
        {
            public double ValorNumerico { get; set; }
            public string UnidadDeMedida { get; set; }
            /// <summary>
            /// This is the only constructor, so code that creates an objVolumen must pass at least
            /// the value; the unit defaults to "UM03" when it is left out.
            /// </summary>
            public objVolumen(double ValorNumerico_, string UnidadDeMedida_ = "UM03")
            {
                ValorNumerico = ValorNumerico_;
                UnidadDeMedida = UnidadDeMedida_;
            }
        }
        /// <summary>
        /// One event log entry. The event type is an int code, and the responsible user and the
        /// alarm component are optional.
        /// </summary>
        public class ObjBitacora
        {
            [JsonProperty(Required = Required.Always, Order = 1)]
            public int NumeroRegistro { get; set; }
            [JsonProperty(Required = Required.Always, Order = 2)]
            public DateTimeOffset FechaYHoraEvento { get; set; }
            [JsonProperty(Required = Required.Default, Order = 3)]
            public string UsuarioResponsable { get; set; }
            /// <summary>
            /// Because it is an int under Always, a missing key fails on read, but an unset value
            /// is written as 0.
            /// </summary>
            [JsonProperty(Required = Required.Always, Order = 4)]
            public int TipoEvento { get; set; }
            [JsonProperty(Required = Required.Always, Order = 5)]
            public string DescripcionEvento { get; set; }
            [JsonProperty(Required = Required.Default, Order = 6)]
            public string IdentificacionComponenteAlarma { get; set; }
        }
    }
}
