using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using Xunit;

namespace CVSelvoto.Tests
{
    /// <summary>
    /// Covers the file, stream, byte and serialization helpers in modExtensiones.
    /// </summary>
    public class ArchivosPruebas
    {
        [Fact]
        public void Checksum_DaElSha256EnHexadecimalConYSinBuffer()
        {
            string archivo = Path.GetTempFileName();
            File.WriteAllText(archivo, "abc");

            // This is the SHA-256 of "abc", written as uppercase hex with no separators.
            Assert.Equal("BA7816BF8F01CFEA414140DE5DAE2223B00361A396177A9CB410FF61F20015AD", modExtensiones.GetChecksum(archivo));
            // The buffered and unbuffered reads must give the same hash.
            Assert.Equal(modExtensiones.GetChecksum(archivo), modExtensiones.GetChecksumBuffered(archivo));
        }

        [Fact]
        public void ToByte_LeeTodoElFlujoYRegresaLaPosicion()
        {
            // Values wrap every 256, so the 5000 bytes are not all equal.
            byte[] datos = Enumerable.Range(0, 5000).Select(i => (byte)i).ToArray();
            var flujo = new MemoryStream(datos) { Position = 10 };

            Assert.Equal(datos, flujo.ToByte());
            // ToByte reads from the start, not from Position 10, and then puts the position back.
            Assert.Equal(10, flujo.Position);
        }

        [Fact]
        public void Bytes_Utf8AlEscribirYAsciiAlLeer()
        {
            // "ñ" is two bytes in UTF-8, so three characters give four bytes.
            Assert.Equal(new byte[] { 0x41, 0xC3, 0xB1, 0x6F }, "Año".StrToByteArray());
            // Decoding as ASCII turns each non-ASCII byte into '?', so one "ñ" becomes "??".
            Assert.Equal("A??o", "Año".StrToByteArray().ByteToString());
        }

        [Fact]
        public void GetFile_LeeElArchivoONuloSiNoExiste()
        {
            string archivo = Path.GetTempFileName();
            // UTF8Encoding(false) writes no byte-order mark, so the file holds exactly the four
            // bytes checked below.
            File.WriteAllText(archivo, "Año", new UTF8Encoding(false));
            string faltante = archivo + ".no";

            Assert.Equal(new byte[] { 0x41, 0xC3, 0xB1, 0x6F }, archivo.GetFileBytes());
            Assert.Equal("Año", archivo.GetFileString());
            // A missing file yields null instead of an exception.
            Assert.Null(faltante.GetFileBytes());
            Assert.Null(faltante.GetFileString());
        }

        [Fact]
        public void ObjectToByteArray_NuloONuevamenteElObjeto()
        {
            var tanques = new List<string> { "TQ1", "TQ2" };

            byte[] bytes = tanques.ObjectToByteArray();

            Assert.Null(((object)null).ObjectToByteArray());
            // A non-null object must come back equal through BinaryFormatter.
            Assert.Equal(tanques, (List<string>)new BinaryFormatter().Deserialize(new MemoryStream(bytes)));
        }
    }
}
