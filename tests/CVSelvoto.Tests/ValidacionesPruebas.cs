using Xunit;

namespace CVSelvoto.Tests
{
    public class ValidacionesPruebas
    {
        [Fact]
        public void EsRFC_AceptaTresOCuatroLetrasYRechazaLoMalFormado()
        {
            Assert.True("XYZ010101AB1".EsRFC());
            // Four initial letters are accepted as well as three, including Ñ.
            Assert.True("MUÑO850101AB9".EsRFC());
            // Month 13 makes the date part invalid.
            Assert.False("XYZ011301AB1".EsRFC());
            Assert.False("xyz010101AB1".EsRFC());
            // A homoclave of only two characters is rejected.
            Assert.False("XYZ010101AB".EsRFC());
            Assert.False("".EsRFC());
        }

        [Fact]
        public void EsPermisoCREValido_SigueLaModalidad()
        {
            // The format depends on the modality. PER3 needs an extra numeric segment, where 07
            // passes and 13 fails. PER4 needs three letters where PER2 has two.
            Assert.True("PL/12345/EXP/ES/2015".EsPermisoCREValido("PER2"));
            Assert.True("PL/12345/EXP/ES/07/2015".EsPermisoCREValido("PER3"));
            Assert.False("PL/12345/EXP/ES/13/2015".EsPermisoCREValido("PER3"));
            Assert.True("PL/12345/EXP/ESA/2015".EsPermisoCREValido("PER4"));
            Assert.False("PL/12345/EXP/ES/2015".EsPermisoCREValido("PER4"));
        }
    }
}
