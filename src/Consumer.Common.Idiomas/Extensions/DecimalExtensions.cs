/*
 * Formats decimals with the current culture's number format, and returns a caller-chosen fallback
 * when a nullable value is empty.
 */
using System.Globalization;

namespace Consumer.Common.Idiomas.Extensions
{
    public static class DecimalExtensions
    {

        public static string ToStringLocal(this decimal self)
        {
            NumberFormatInfo ni = Localizacao.RetornarFormatoLocal();
            // Passes the culture's decimal-digit count to FormatacaoHelper.Truncar, then formats
            // with the "n" standard format, which adds group separators and that many decimals.
            return RAL.Common.FormatacaoHelper.Truncar(self, ni.NumberDecimalDigits).ToString(@"n", ni);
        }

        public static string ToStringLocal(this decimal? self, string valorSeNulo = null)
        {
            if (!self.HasValue)
            {
                return valorSeNulo;
            }

            return ToStringLocal(self.Value);
        }
    }
}
