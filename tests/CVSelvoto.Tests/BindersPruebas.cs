using System;
using Newtonsoft.Json;
using Xunit;

/// <summary>
/// This class is declared outside any namespace, so its full type name is just "AisleLocation".
/// That is the name the binders are asked for below.
/// </summary>
public class AisleLocation
{
    public string Pasillo { get; set; }
    public int Nivel { get; set; }
}

namespace CVSelvoto.Tests
{
    public class BindersPruebas
    {
        /// <summary>
        /// Both binders receive the test assembly's full name.
        /// </summary>
        static readonly string Ensamblado = typeof(AisleLocation).Assembly.FullName;

        [Fact]
        public void BookRecord_LeeTiposDeSuListaYRechazaLosDemas()
        {
            // TypeNameHandling.Objects writes the type name into the JSON. On reading, the binder
            // decides which types may be created.
            var configuracion = new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.Objects, SerializationBinder = modExtensiones.Binders.BookRecord };
            string json = JsonConvert.SerializeObject(new AisleLocation { Pasillo = "A", Nivel = 2 }, configuracion);

            Assert.Equal("A", ((AisleLocation)JsonConvert.DeserializeObject<object>(json, configuracion)).Pasillo);
            // A type outside the binder's list resolves to null.
            Assert.Null(modExtensiones.Binders.BookRecord.BindToType(Ensamblado, "CVSelvoto.Tests.BindersPruebas"));
            // A renamed type name makes deserialization throw instead of creating some other type.
            Assert.Throws<JsonSerializationException>(() => JsonConvert.DeserializeObject<object>(json.Replace("AisleLocation", "Otro"), configuracion));
        }

        [Fact]
        public void ControlVolumetrico_BindToTypeYBindToName()
        {
            var binder = new CV_ControlVolumetricoJSON();

            Assert.Equal(typeof(AisleLocation), binder.BindToType(Ensamblado, "AisleLocation"));
            Assert.Null(binder.BindToType(Ensamblado, "CVSelvoto.Tests.BindersPruebas"));
            // BindToName returns the assembly's full name and the bare type name, which is what
            // BindToType accepts back.
            binder.BindToName(typeof(AisleLocation), out string ensamblado, out string tipo);
            Assert.Equal(Ensamblado, ensamblado);
            Assert.Equal("AisleLocation", tipo);
        }

        [Fact]
        public void RequireObjectProperties_FaltaUnaPropiedadYNoSeLee()
        {
            var configuracion = new JsonSerializerSettings { ContractResolver = new modExtensiones.RequireObjectPropertiesContractResolver() };

            Assert.Equal(2, JsonConvert.DeserializeObject<AisleLocation>("{\"Pasillo\":\"A\",\"Nivel\":2}", configuracion).Nivel);
            // Without "Nivel" the read fails, even though an int could default to 0.
            Assert.Throws<JsonSerializationException>(() => JsonConvert.DeserializeObject<AisleLocation>("{\"Pasillo\":\"A\"}", configuracion));
        }
    }
}
