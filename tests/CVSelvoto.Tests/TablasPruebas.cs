using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Xunit;

namespace CVSelvoto.Tests
{
    public class TablasPruebas
    {
        /// <summary>
        /// The nullable properties check how ListaATabla types the columns and handles missing
        /// values.
        /// </summary>
        public class Lectura
        {
            public string Tanque { get; set; }
            public DateTime? Fecha { get; set; }
            public decimal? Volumen { get; set; }
        }

        /// <summary>
        /// "tq1" differs from "TQ1" only in case, and TQ1 with 10 appears twice, for the distinct
        /// test.
        /// </summary>
        static DataTable Parametros()
        {
            var dt = new DataTable();
            dt.Columns.Add("Clave", typeof(string));
            dt.Columns.Add("Valor", typeof(int));
            dt.Rows.Add("TQ1", 10);
            dt.Rows.Add("tq1", 30);
            dt.Rows.Add("TQ2", 20);
            dt.Rows.Add("TQ1", 10);
            return dt;
        }

        [Fact]
        public void FiltraParametros_SinDistinguirMayusculasYOrdenado()
        {
            // 'Tq1' matches both TQ1 and tq1, so three rows come back, sorted descending as 30,
            // 10, 10.
            DataTable filtrada = Parametros().FiltraParametros("Clave = 'Tq1'", "Valor DESC");

            Assert.Equal(new[] { 30, 10, 10 }, filtrada.Rows.Cast<DataRow>().Select(r => (int)r["Valor"]));
        }

        [Fact]
        public void FiltraParametros_DistintasYTablaVacia()
        {
            // Distinct on Valor keeps 10 once, and the ascending sort gives 10, 30.
            DataTable distintas = Parametros().FiltraParametros("Clave = 'TQ1'", "Valor", new[] { "Valor" });
            // A table with no columns yields an empty result instead of failing on the filter.
            DataTable vacia = new DataTable().FiltraParametros("Clave = 'TQ1'");

            Assert.Equal(new[] { 10, 30 }, distintas.Rows.Cast<DataRow>().Select(r => (int)r["Valor"]));
            Assert.Empty(vacia.Rows);
        }

        [Fact]
        public void TablaAJsonYDeVuelta()
        {
            string json = Parametros().DataTableToJSONWithJSONNet();
            DataTable leida = json.jsonToDataTableWithJSONNet();

            // Column and row order are kept, with no indentation.
            Assert.Equal("[{\"Clave\":\"TQ1\",\"Valor\":10},{\"Clave\":\"tq1\",\"Valor\":30},{\"Clave\":\"TQ2\",\"Valor\":20},{\"Clave\":\"TQ1\",\"Valor\":10}]", json);
            Assert.Equal(4, leida.Rows.Count);
            Assert.Equal("TQ2", leida.Rows[2]["Clave"]);
        }

        [Fact]
        public void ListaATabla_UnaFilaPorElementoYNullableConSuTipo()
        {
            IList<Lectura> lecturas = new List<Lectura> { new Lectura { Tanque = "TQ1", Fecha = new DateTime(2026, 12, 9), Volumen = 1500.5m }, new Lectura { Tanque = "TQ2" } };

            DataTable tabla = lecturas.jsonToDataTableWithJSONNet();

            Assert.Equal(2, tabla.Rows.Count);
            // DataColumn cannot hold Nullable<T>, so the column takes the underlying DateTime
            // type.
            Assert.Equal(typeof(DateTime), tabla.Columns["Fecha"].DataType);
            Assert.Equal(new DateTime(2026, 12, 9), tabla.Rows[0]["Fecha"]);
            Assert.Equal(1500.5m, tabla.Rows[0]["Volumen"]);
            // A row whose nullable values are all missing is still added.
            Assert.Equal("TQ2", tabla.Rows[1]["Tanque"]);
        }

        [Fact]
        public void ParametrosInfo_UnParametroPorLineaYNothingParaNulo()
        {
            var comando = new SqlCommand();
            comando.Parameters.AddWithValue("@Clave", "TQ1");
            // A null value is written as "Nothing".
            comando.Parameters.AddWithValue("@Fecha", null);

            string nl = Environment.NewLine;
            // A header line comes first, then one line per parameter, each ending with
            // Environment.NewLine.
            Assert.Equal("Parametros:" + nl + "@Clave=TQ1" + nl + "@Fecha=Nothing" + nl, comando.Parameters.ParametrosInfo());
        }
    }
}
