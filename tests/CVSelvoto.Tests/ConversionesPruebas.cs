using System;
using Xunit;

namespace CVSelvoto.Tests
{
    public class ConversionesPruebas
    {
        /// <summary>
        /// Null, DBNull, empty or unparsable input gives 0, null, false or the default DateTime,
        /// never an exception.
        /// </summary>
        [Fact]
        public void ConvierteValoresSueltosYDaCeroNuloOVacioSiNoPuede()
        {
            Assert.Equal(0, ((object)null).ToEntero());
            Assert.Equal(0, "".ToEntero());
            Assert.Equal(42, "42".ToEntero());
            Assert.Null(((object)null).ToEnteroNull());
            Assert.Null(DBNull.Value.ToEnteroNull());
            Assert.Equal(7, "7".ToEnteroNull());
            Assert.Equal(0m, "abc".ToDecimal());
            Assert.Equal(12.5m, "12.5".ToDecimal());
            Assert.False("".ToBoolean());
            Assert.True("True".ToBoolean());
            Assert.Equal(default(DateTime), "no es fecha".ToDateTime());
            Assert.Equal(new DateTime(2026, 12, 9), "2026-12-09".ToDateTime());
        }

        [Fact]
        public void IsNumericEIsDate_RechazanLoQueNoLoEs()
        {
            Assert.True("3.5".IsNumeric());
            Assert.False("3,5 l".IsNumeric());
            Assert.True("2026-02-28".IsDate());
            // February 30 does not exist, so the string is not a date even though its format is
            // right.
            Assert.False("2026-02-30".IsDate());
        }

        [Fact]
        public void ToHoraDateTimeOffSet_DaHoraYZona()
        {
            // Single-digit fields are zero-padded, and the offset keeps its sign and minutes.
            Assert.Equal("07:05:09-06:00", new DateTimeOffset(2026, 12, 9, 7, 5, 9, TimeSpan.FromHours(-6)).ToHoraDateTimeOffSet());
        }
    }
}
