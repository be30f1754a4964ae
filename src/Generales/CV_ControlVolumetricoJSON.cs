/*
 * Defines the Json.NET object model for a monthly volumetric control report and the rules for
 * reading and writing it. The root class holds the installation's identity, counts and report
 * timestamp, a product array and a monthly event log. Each product carries a monthly volume report
 * of stock, receipts and deliveries, and receipts and deliveries each carry complements for
 * storage and transport, opinions, certificates, domestic invoices and import records.
 * JsonProperty Required flags make Json.NET reject a missing member when reading and a null
 * required reference when writing, and Order fixes the key sequence. NombreArchivo and the two
 * binder methods work from this data or from a shared static binder.
 */
namespace CVSelvoto {
    using System;
    using System.Linq;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Serialization;
    public class CV_ControlVolumetricoJSON {
        /// <summary>
        /// One shared DefaultSerializationBinder serves every instance. BindToType and BindToName
        /// both hand their work to it, so each call uses the same binder and its type lookups.
        /// </summary>
        private static readonly DefaultSerializationBinder Binder = new DefaultSerializationBinder();
        /// <summary>
        /// Public fields with initializers such as Version, RfcProveedor, ModalidadPermiso and the
        /// zero counts are serialized like properties. A new object therefore writes these values
        /// unless a caller overwrites them.
        /// </summary>
        [JsonProperty(Required = Required.Always, Order = 1)]
        public string Version = "1.0";
        [JsonProperty(Required = Required.Always, Order = 2)]
        public string RfcContribuyente { get; set; }
        [JsonProperty(Required = Required.Default, Order = 3)]
        public string RfcRepresentanteLegal { get; set; }
        /// <summary>
        /// Holds a fixed default that every new report carries. NombreArchivo also places this
        /// value in the file name, so changing it changes both the JSON and the file name.
        /// </summary>
        [JsonProperty(Required = Required.Always, Order = 4)]
        public string RfcProveedor = "XYZ010101AB1";
        /// <summary>
        /// Unlike its neighbours, this field has no initializer and stays null until set. Because
        /// it is Required.Always, writing a report with Caracter still null makes Json.NET throw
        /// JsonSerializationException. It is a plain string and does not use CaracterEnum.
        /// </summary>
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
        /// <summary>
        /// The int counts are value types and can never be null. Required.Always therefore never
        /// fails for them when writing; it only requires the key to be present when reading.
        /// </summary>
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
        /// <summary>
        /// As a DateTimeOffset, this value keeps its UTC offset in the ISO output. NombreArchivo
        /// uses only its date part, taken in that same offset.
        /// </summary>
        [JsonProperty(Required = Required.Always, Order = 15)]
        public DateTimeOffset FechaYHoraReporteMes { get; set; }
        [JsonProperty(Required = Required.Default, Order = 16)]
        public string[] RfcProveedores { get; set; }
        [JsonProperty(Required = Required.Default, Order = 17)]
        public objGeolocalizacion[] Geolocalizacion { get; set; }
        [JsonProperty(Required = Required.Always, Order = 18)]
        public objProducto[] Producto { get; set; }
        /// <summary>
        /// This property shares Order 18 with Producto. Json.NET sorts properties with a stable
        /// sort, so ties keep declaration order and Producto is still written first.
        /// </summary>
        [JsonProperty(Required = Required.Always, Order = 18)]
        public ObjBitacoraMensual[] BitacoraMensual { get; set; }

        /// <summary>
        /// Joins six parts with underscores around a fixed "M" prefix and "EXO" suffix, with no
        /// extension. The date comes from FechaYHoraReporteMes formatted as yyyy-MM-dd. For
        /// example, G_UUID "u1", RfcContribuyente "A" and ClaveInstalacion "C1" give "M_u1_A_" +
        /// RfcProveedor + "_" + date + "_C1_EXO". string.Format turns a null argument into an empty
        /// string, so a missing value leaves two adjacent underscores instead of throwing.
        /// </summary>
        public string NombreArchivo(string G_UUID) {
            return string.Format("M_{0}_{1}_{2}_{3}_{4}_EXO", G_UUID, RfcContribuyente, RfcProveedor, FechaYHoraReporteMes.ToString("yyyy-MM-dd"), ClaveInstalacion);
        }
        /// <summary>
        /// Only the latitude is marked Required.Always. The longitude has no JsonProperty, so a
        /// document that omits it still reads, leaving it at 0.
        /// </summary>
        public class objGeolocalizacion {
            [JsonProperty(Required = Required.Always)]
            public double GeolocalizacionLatitud { get; set; }
            public double GeolocalizacionLongitud { get; set; }
        }
        /// <summary>
        /// Describes one product. Its two keys are required, and the octane and non-fossil blend
        /// fields use nullable ints or strings so they can be absent. ReporteDeVolumenMensual is
        /// required and holds the month's three blocks.
        /// </summary>
        public class objProducto {
            [JsonProperty(Required = Required.Always, Order = 1)]
            public string ClaveProducto { get; set; }
            [JsonProperty(Required = Required.Always, Order = 2)]
            public string ClaveSubProducto { get; set; }
            [JsonProperty(Required = Required.Default, Order = 3)]
            public Nullable<int> ComposOctanajeGasolina { get; set; }
            [JsonProperty(Required = Required.Default, Order = 4)]
            public string GasolinaConCombustibleNoFosil { get; set; }
            [JsonProperty(Required = Required.Default, Order = 5)]
            public Nullable<int> ComposDeCombustibleNoFosilEnGasolina { get; set; }
            [JsonProperty(Required = Required.Default, Order = 6)]
            public string DieselConCombustibleNoFosil { get; set; }
            [JsonProperty(Required = Required.Default, Order = 7)]
            public Nullable<int> ComposDeCombustibleNoFosilEnDiesel { get; set; }
            [JsonProperty(Required = Required.Default, Order = 8)]
            public string MarcaComercial { get; set; }
            [JsonProperty(Required = Required.Always, Order = 9)]
            public ReporteDeVolumenMensualObj ReporteDeVolumenMensual { get; set; }
            /// <summary>
            /// Groups the month's closing stock, receipts and deliveries. All three are
            /// Required.Always, so a null block makes serialization throw.
            /// </summary>
            public class ReporteDeVolumenMensualObj {
                [JsonProperty(Required = Required.Always, Order = 1)]
                public ControlDeExistenciasObj ControlDeExistencias { get; set; }
                [JsonProperty(Required = Required.Always, Order = 2)]
                public RecepcionesObj Recepciones { get; set; }
                [JsonProperty(Required = Required.Always, Order = 3)]
                public EntregasObj Entregas { get; set; }
                /// <summary>
                /// Stores the measured month-end volume as a bare double, with no objVolumen and no
                /// unit, together with the time that measurement was taken.
                /// </summary>
                public class ControlDeExistenciasObj {
                    [JsonProperty(Required = Required.Always, Order = 1)]
                    public double VolumenExistenciasMes { get; set; }
                    [JsonProperty(Required = Required.Always, Order = 2)]
                    public DateTimeOffset FechaYHoraEstaMedicionMes { get; set; }
                }
                /// <summary>
                /// Receipts and deliveries have the same shape: event count, summed volume,
                /// document count, money total and a complement array. Each member is required, so
                /// an empty month still needs a zero count, a volume object and an array.
                /// </summary>
                public class RecepcionesObj {
                    [JsonProperty(Required = Required.Always, Order = 1)]
                    public Int32 TotalRecepcionesMes { get; set; }
                    [JsonProperty(Required = Required.Always, Order = 2)]
                    public objVolumen SumaVolumenRecepcionMes { get; set; }
                    [JsonProperty(Required = Required.Always, Order = 3)]
                    public Int32 TotalDocumentosMes { get; set; }
                    [JsonProperty(Required = Required.Always, Order = 4)]
                    public Double ImporteTotalRecepcionesMensual { get; set; }
                    /// <summary>
                    /// Required.Always rejects only null or a missing key. An empty array satisfies
                    /// it.
                    /// </summary>
                    [JsonProperty(Required = Required.Always, Order = 5)]
                    public objComplementoExpendio[] Complemento { get; set; }
                }
                public class EntregasObj {
                    [JsonProperty(Required = Required.Always, Order = 1)]
                    public Int32 TotalEntregasMes { get; set; }
                    [JsonProperty(Required = Required.Always, Order = 2)]
                    public objVolumen SumaVolumenEntregadoMes { get; set; }
                    [JsonProperty(Required = Required.Always, Order = 3)]
                    public Int32 TotalDocumentosMes { get; set; }
                    [JsonProperty(Required = Required.Always, Order = 4)]
                    public Double ImporteTotalEntregasMes { get; set; }
                    [JsonProperty(Required = Required.Always, Order = 5)]
                    public objComplementoExpendio[] Complemento { get; set; }
                }
            }
        }
        /// <summary>
        /// Holds the detail attached to receipts or deliveries. TipoComplemento defaults to
        /// "Expendio" and is the only required member. Every other section is optional and is
        /// filled in only as far as the movement needs.
        /// </summary>
        public class objComplementoExpendio {
            [JsonProperty(Required = Required.Always, Order = 1)]
            public string TipoComplemento = "Expendio";
            [JsonProperty(Required = Required.Default, Order = 2)]
            public string Aclaracion { get; set; }
            [JsonProperty(Required = Required.Default, Order = 3)]
            public TerminalAlmYDistObj TerminalAlmYDist { get; set; }
            [JsonProperty(Required = Required.Default, Order = 4)]
            public DictamenObj Dictamen { get; set; }
            [JsonProperty(Required = Required.Default, Order = 5)]
            public CertificadoObj Certificado { get; set; }
            [JsonProperty(Required = Required.Default, Order = 6)]
            public NacionalObj[] Nacional { get; set; }
            [JsonProperty(Required = Required.Default, Order = 7)]
            public ExtranjeroObj Extranjero { get; set; }

            /// <summary>
            /// Both the storage and the transport sub-blocks are optional. Inside each one, only
            /// the permit string is required, and the tariff and charge values are nullable doubles
            /// that may be left out.
            /// </summary>
            public class TerminalAlmYDistObj {
                [JsonProperty(Required = Required.Default, Order = 1)]
                public AlmacenamientoObj Almacenamiento { get; set; }
                [JsonProperty(Required = Required.Default, Order = 2)]
                public TransporteObj Transporte { get; set; }
                public class AlmacenamientoObj {
                    [JsonProperty(Required = Required.Default, Order = 1)]
                    public string TerminalAlmYDist { get; set; }
                    [JsonProperty(Required = Required.Always, Order = 2)]
                    public string PermisoAlmYDist { get; set; }
                    [JsonProperty(Required = Required.Default, Order = 3)]
                    public Nullable<double> TarifaDeAlmac { get; set; }
                    [JsonProperty(Required = Required.Default, Order = 4)]
                    public Nullable<double> CargoPorCapacidadAlmac { get; set; }
                    [JsonProperty(Required = Required.Default, Order = 5)]
                    public Nullable<double> CargoPorUsoAlmac { get; set; }
                    [JsonProperty(Required = Required.Default, Order = 6)]
                    public Nullable<double> CargoVolumetricoAlmac { get; set; }
                }
                public class TransporteObj {
                    [JsonProperty(Required = Required.Always, Order = 1)]
                    public string PermisoTransporte { get; set; }
                    [JsonProperty(Required = Required.Default, Order = 2)]
                    public string ClaveDeVehiculo { get; set; }
                    [JsonProperty(Required = Required.Default, Order = 3)]
                    public Nullable<double> TarifaDeTransporte { get; set; }
                    [JsonProperty(Required = Required.Default, Order = 4)]
                    public Nullable<double> CargoPorCapacidadTransporte { get; set; }
                    [JsonProperty(Required = Required.Default, Order = 5)]
                    public Nullable<double> CargoPorUsoTrans { get; set; }
                    [JsonProperty(Required = Required.Default, Order = 6)]
                    public Nullable<double> CargoVolumetricoTrans { get; set; }
                }
            }
            public class DictamenObj {
                [JsonProperty(Required = Required.Always, Order = 1)]
                public string RfcDictamen { get; set; }
                [JsonProperty(Required = Required.Always, Order = 2)]
                public string LoteDictamen { get; set; }
                [JsonProperty(Required = Required.Always, Order = 3)]
                public string NumeroFolioDictamen { get; set; }
                /// <summary>
                /// Dictamen and Certificado dates use DateTime rather than DateTimeOffset. Their
                /// serialized form therefore depends on the DateTime Kind instead of carrying an
                /// explicit offset.
                /// </summary>
                [JsonProperty(Required = Required.Always, Order = 4)]
                public DateTime FechaEmisionDictamen { get; set; }
                [JsonProperty(Required = Required.Always, Order = 5)]
                public string ResultadoDictamen { get; set; }
            }
            public class CertificadoObj {
                [JsonProperty(Required = Required.Always, Order = 1)]
                public string RfcCertificado { get; set; }
                [JsonProperty(Required = Required.Always, Order = 2)]
                public string NumeroFolioCertificado { get; set; }
                [JsonProperty(Required = Required.Always, Order = 3)]
                public DateTime FechaEmisionCertificado { get; set; }
                [JsonProperty(Required = Required.Always, Order = 4)]
                public string ResultadoCertificado { get; set; }
            }
            /// <summary>
            /// Describes a domestic counterparty by RFC and name, which are both required. Its
            /// CFDIs array is optional, but any CFDI entry it holds must have an id, a type, a
            /// timestamp and a documented volume.
            /// </summary>
            public class NacionalObj {
                [JsonProperty(Required = Required.Always, Order = 1)]
                public string RfcClienteOProveedor { get; set; }
                [JsonProperty(Required = Required.Always, Order = 2)]
                public string NombreClienteOProveedor { get; set; }
                [JsonProperty(Required = Required.Default, Order = 3)]
                public string PermisoProveedor { get; set; }
                [JsonProperty(Required = Required.Default, Order = 4)]
                public CFDIsObj[] CFDIs { get; set; }
                /// <summary>
                /// TipoCfdi is a free string; TipoCfdiEnum supplies the three expected texts. The
                /// three price fields are nullable, so a CFDI may carry any subset of them.
                /// </summary>
                public class CFDIsObj {
                    [JsonProperty(Required = Required.Always, Order = 1)]
                    public string Cfdi { get; set; }
                    [JsonProperty(Required = Required.Always, Order = 2)]
                    public string TipoCfdi { get; set; }
                    [JsonProperty(Required = Required.Default, Order = 3)]
                    public Nullable<double> PrecioCompra { get; set; }
                    [JsonProperty(Required = Required.Default, Order = 4)]
                    public Nullable<double> PrecioDeVentaAlPublico { get; set; }
                    [JsonProperty(Required = Required.Default, Order = 5)]
                    public Nullable<double> PrecioVenta { get; set; }
                    [JsonProperty(Required = Required.Always, Order = 6)]
                    public DateTimeOffset FechaYHoraTransaccion { get; set; }
                    [JsonProperty(Required = Required.Always, Order = 7)]
                    public objVolumen VolumenDocumentado { get; set; }
                }
            }
            /// <summary>
            /// Pedimentos has no Order, and Json.NET sorts a missing Order as -1. It is therefore
            /// written before PermisoImportacion even though it is declared after it.
            /// </summary>
            public class ExtranjeroObj {
                [JsonProperty(Required = Required.Always, Order = 1)]
                public string PermisoImportacion { get; set; }

                [JsonProperty(Required = Required.Default)]
                public PedimentosObj[] Pedimentos { get; set; }
                public class PedimentosObj {
                    [JsonProperty(Required = Required.Always, Order = 1)]
                    public string PuntoDeInternacion { get; set; }
                    [JsonProperty(Required = Required.Always, Order = 2)]
                    public ClavePaisEnum PaisOrigen { get; set; }
                    [JsonProperty(Required = Required.Always, Order = 3)]
                    public MedioDeTransEntraAduanaEnum MedioDeTransEntraAduana { get; set; }
                    [JsonProperty(Required = Required.Always, Order = 4)]
                    public string PedimentoAduanal { get; set; }
                    [JsonProperty(Required = Required.Always, Order = 5)]
                    public IncotermsEnum Incoterms { get; set; }
                    [JsonProperty(Required = Required.Always, Order = 6)]
                    public double PrecioDeImportacion { get; set; }
                    [JsonProperty(Required = Required.Always, Order = 7)]
                    public objVolumen VolumenDocumentado { get; set; }
                }
            }
        }
        /// <summary>
        /// Pairs a quantity with a unit code. It has no JsonProperty attributes, so both members
        /// are optional when read and are written in declaration order.
        /// </summary>
        public class objVolumen {
            public double ValorNumerico { get; set; }
            public string UnidadDeMedida { get; set; }
            /// <summary>
            /// The unit defaults to "UM03" when the caller passes only a number.
            /// </summary>
            public objVolumen(double ValorNumerico_, string UnidadDeMedida_ = "UM03") {
                // Math.Round with a digit count uses banker's rounding to three decimals, so
                // 12.3456 becomes 12.346. Only this constructor rounds; assigning the property
                // directly stores the value unrounded.
                ValorNumerico = Math.Round(ValorNumerico_, 3);
                UnidadDeMedida = UnidadDeMedida_;
            }
        }
        /// <summary>
        /// Wraps an RFC string. RFC is set to the input only when the EsRFC extension returns true,
        /// and otherwise becomes an empty string, so an invalid input never reaches RFC.
        /// </summary>
        public class objRFCX {
            public string RFC { get; set; }
            public objRFCX(string RFC_) {
                if (RFC_.EsRFC())
                    RFC = RFC_;
                else
                    RFC = "";
            }
        }
        /// <summary>
        /// Stores the amount exactly as given. Unlike objVolumen, it does no rounding.
        /// </summary>
        public class objCantidadMonetariaX {
            public double CantidadMonetaria { get; set; }
            public objCantidadMonetariaX(double CantidadMonetaria_) {
                CantidadMonetaria = CantidadMonetaria_;
            }
        }
        /// <summary>
        /// Describes one monthly log entry. The record number, event time, event type and
        /// description are required. The responsible user and the alarm component id are optional.
        /// </summary>
        public class ObjBitacoraMensual {
            [JsonProperty(Required = Required.Always, Order = 1)]
            public int NumeroRegistro { get; set; }
            [JsonProperty(Required = Required.Always, Order = 2)]
            public DateTime FechaYHoraEvento { get; set; }
            [JsonProperty(Required = Required.Default, Order = 3)]
            public string UsuarioResponsable { get; set; }
            [JsonProperty(Required = Required.Always, Order = 4)]
            public int TipoEvento { get; set; }
            [JsonProperty(Required = Required.Always, Order = 5)]
            public string DescripcionEvento { get; set; }
            [JsonProperty(Required = Required.Default, Order = 6)]
            public string IdentificacionComponenteAlarma { get; set; }
        }
        /// <summary>
        /// Has no converter attribute, so a value of this type would be written as its position
        /// number, from Contratista = 0 to Usuario = 3.
        /// </summary>
        public enum CaracterEnum {
            Contratista,
            Asignatario,
            Permisionario,
            Usuario
        }
        /// <summary>
        /// StringEnumConverter writes each country as its member name. Reading accepts only names
        /// declared here.
        /// </summary>
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public enum ClavePaisEnum {
            AFG,// Afghanistan
            ALB,// Albania
            DEU,// Alemania
            AND,// Andorra
            AGO,// Angola
            AIA,// Anguilla
            ATG,// Antigua y Barbuda
            ANT,// Antillas Neerlandesas
            SAU,// Arabia Saudita
            DZA,// Argelia
            ARG,// Argentina
            ARM,// Armenia
            ABW,// Aruba
            AUS,// Australia
            AUT,// Austria
            AZE,// Azerbaiyán
            BHS,// Bahamas
            BHR,// Bahrain
            BGD,// Bangladesh
            BMU,// Bermudas
            BLR,// Bielorrusia
            BOL,// Bolivia
            BIH,// Bosnia
            BWA,// Botswana
            BRA,// Brasil
            BRN,// Brunei
            BGR,// Bulgaria
            BFA,// Burkina Faso
            BDI,// Burundi
            BTN,// Bután
            CPV,// Cabo Verde
            TCD,// Chad
            CYM,// Islas Caimán
            KHM,// Camboya
            CMR,// Camerún
            CAN,// Canadá
            RKE,// Islas del Canal
            CHL,// Chile
            CHN,// China
            CYP,// Chipre
            CIA,// Isla de Christmas
            CCK,// Islas Cocos
            COL,// Colombia
            COM,// Comoras
            EMU,// Comunidad Económica Europea
            COG,// Congo
            COK,// Islas Cook
            PRK,// Corea del Norte
            KOR,// Corea del Sur
            CIV,// Costa de Marfil
            CRI,// Costa Rica
            HRV,// Croacia
            CUB,// Cuba
            CUR,// Curacao
            DNK,// Dinamarca
            DJI,// Djibouti
            DMA,// Dominica
            ECU,// Ecuador
            EGY,// Egipto
            SLV,// El Salvador
            ARE,// Emiratos Árabes Unidos
            ERI,// Eritrea
            SVN,// Eslovenia
            ESP,// España
            DSM,// Estados del Pacífico
            USA,// Estados Unidos de América
            EST,// Estonia
            ETH,// Etiopía
            FJI,// Fiji
            PHL,// Filipinas
            FIN,// Finlandia
            FRA,// Francia
            GZA,// Franja de Gaza
            GAB,// Gabón
            GMB,// Gambia
            GEO,// Georgia
            GHA,// Ghana
            GIB,// Gibraltar
            GRD,// Granada
            GRC,// Grecia
            GRL,// Groenlandia
            GLP,// Guadalupe
            GUM,// Guam
            GTM,// Guatemala
            GNB,// Guinea-Bissau
            GNQ,// Guinea Ecuatorial
            GIN,// Guinea
            GUF,// Guyana Francesa
            GUY,// Guyana
            HTI,// Haití
            HND,// Honduras
            HKG,// Hong-Kong
            HUN,// Hungría
            IND,// India
            IDN,// Indonesia
            IRQ,// Irak
            IRN,// Irán
            IRL,// Irlanda
            ISL,// Islandia
            LHM,// Islas Heard y McDonald
            FLK,// Islas Malvinas (Falkland)
            MNP,// Islas Marianas del Norte
            MHL,// Islas Marshall
            SLB,// Islas Salomón
            SJM,// Islas Svalbard y Jan Mayen
            TKL,// Islas Tokelau
            WLF,// Islas Wallis y Futuna
            ISR,// Israel
            ITA,// Italia
            JAM,// Jamaica
            JPN,// Japón
            JOR,// Jordania
            KAZ,// Kazajstán
            KEN,// Kenya
            KIR,// Kiribati
            KWT,// Kuwait
            KGZ,// Kyrgyzstan
            LSO,// Lesotho
            LVA,// Letonia
            LBN,// Líbano
            LBR,// Liberia
            LBY,// Líbia
            LIE,// Liechtenstein
            LTU,// Lituania
            LUX,// Luxemburgo
            MAC,// Macao
            MKD,// Macedonia
            MDG,// Madagascar
            MYS,// Malasia
            MWI,// Malawi
            MDV,// Maldivas
            MLI,// Malí
            MLT,// Malta
            MAR,// Marruecos
            MTQ,// Martinica
            MUS,// Mauricio
            MRT,// Mauritania
            MEX,// México
            MDA,// Moldavia
            MCO,// Mónaco
            MNG,// Mongolia
            MSR,// Montserrat
            MNE,// Montenegro
            MOZ,// Mozambique
            MMR,// Myanmar
            NAM,// Namibia
            NRU,// Nauru
            CXI,// Isla Navidad
            NPL,// Nepal
            NIC,// Nicaragua
            NER,// Niger
            NGA,// Nigeria
            NIU,// Niue
            NFK,// Isla Norfolk
            NOR,// Noruega
            NCL,// Nueva Caledonia
            NZL,// Nueva Zelanda
            OMN,// Omán
            PIK,// Islas del Pacífico
            ZYA,// Zona de Paz
            KCD,// Zona de Reserva del Canal de Kiel
            PAK,// Pakistán
            PLW,// Palau
            PSE,// Palestina
            PAN,// Panamá
            PNG,// Papua Nueva Guinea
            PRY,// Paraguay
            PER,// Perú
            PCN,// Islas Pitcairn
            PYF,// Polynesia Francesa
            POL,// Polonia
            PRT,// Portugal
            PRI,// Puerto Rico
            QAT,// Qatar
            GBR,// Reino Unido
            CZE,// República Checa
            CAF,// República Centroafricana
            LAO,// República Democrática Popular del Laos
            SRB,// Republica de Serbia
            DOM,// República Dominicana
            SVK,// República Eslovaca
            COD,// República Democrática del Congo
            RWA,// Rwanda
            REU,// Reunión
            ROM,// Rumanía
            RUS,// Federación Rusa
            ESH,// Sahara Occidental
            WSM,// Samoa
            KNA,// Saint Kitts y Nevis
            SMR,// San Marino
            SPM,// San Pedro y Miquelón
            VCT,// San Vincente y las Granadinas
            SHN,// Santa Elena
            LCA,// Santa Lucía
            STP,// Santo Tomé y Príncipe
            SEN,// Senegal
            SYC,// Seychelles
            SLE,// Sierra Leona
            SGP,// Singapur
            SYR,// Siria
            SOM,// Somalia
            LKA,// Sri Lanka
            ZAF,// Sudáfrica
            SDN,// Sudán
            SWE,// Suecia
            CHE,// Suiza
            SUR,// Surinam
            SWZ,// Suazilandia
            TJK,// Tajikistan
            THA,// Tailandia
            TWN,// Taiwán
            TZA,// Tanzania
            XCH,// Territorio Británico del Océano Índico
            FXA,// Territorios Franceses de Ultramar
            TMP,// Timor Oriental
            TGO,// Togo
            TON,// Tonga
            TTO,// Trinidad y Tobago
            TUN,// Túnez
            TCA,// Islas Turcas y Caicos
            TKM,// Turkmenistan
            TUR,// Turquía
            TUV,// Tuvalu
            UKR,// Ucrania
            UGA,// Uganda
            URY,// Uruguay
            UZB,// Uzbekistan
            VUT,// Vanuatu
            VEN,// Venezuela
            VNM,// Vietnam
            VGB,// Islas Vírgenes Británicas
            VIR,// Islas Vírgenes de los Estados Unidos
            YEM,// Yemen
            YUG,// Yugoslavia
            ZMB,// Zambia
            ZWE,// Zimbabwe
            PTY,// Panamá
            RUH // Arabia Saudita
        }
        /// <summary>
        /// Also uses StringEnumConverter, so Incoterms values appear in JSON as their three-letter
        /// names.
        /// </summary>
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public enum IncotermsEnum {
            CFR,
            CIF,
            CPT,
            CIP,
            DAF,
            DAP,
            DAT,
            DES,
            DEQ,
            DDU,
            DDP,
            EXW,
            FCA,
            FAS,
            FOB
        }
        /// <summary>
        /// Members have explicit values with gaps, and these numbers are what appear in the JSON.
        /// </summary>
        public enum MedioDeTransEntraAduanaEnum {
            MARITIMO = 1,
            FERROVIARIO_DE_DOBLE_ESTIBA = 2,
            CARRETERO_FERROVIARIO = 3,
            FERROVIARIO = 6,
            CARRETERO = 7,
            TUBERIA = 8,
            DUCTOS = 11
        }
        /// <summary>
        /// Is a static class of string constants rather than an enum, so its values can be assigned
        /// directly to the string TipoCfdi and are written as plain text.
        /// </summary>
        public static class TipoCfdiEnum {
            public const string Ingreso = "Ingreso";
            public const string Egreso = "Egreso";
            public const string Traslado = "Traslado";
        }
        /// <summary>
        /// Resolves a type name during deserialization only for an allow-list. Anything else gets
        /// null before the shared binder is consulted.
        /// </summary>
        public Type BindToType(string assemblyName, string typeName) {
            var tiposPermitidos = new[] { "OtroCampo", "AisleLocation", "WarehouseLocation" };
            // Contains on a string array uses exact, case-sensitive equality on the whole
            // typeName. A namespace-qualified name such as "Ns.AisleLocation" therefore does not
            // match and returns null.
            if (!tiposPermitidos.Contains(typeName))
                return null;
            // Only names that pass the list reach the shared binder, which looks up the type in
            // assemblyName.
            return Binder.BindToType(assemblyName, typeName);
        }
        /// <summary>
        /// The writing direction applies no filter. It passes any type straight to the shared
        /// binder to get its assembly and type names.
        /// </summary>
        public void BindToName(Type serializedType, out string assemblyName, out string typeName) {
            Binder.BindToName(serializedType, out assemblyName, out typeName);
        }
    }
}
