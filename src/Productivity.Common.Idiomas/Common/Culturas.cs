/*
 * Lists the cultures installed on the system, dropping the invariant culture and every neutral
 * one; ListarIdiomasFormato filters this list further for format choices.
 */
using System.Linq;
using System.Globalization;

namespace Consumer.Common.Idiomas
{
    public static class Culturas
    {

        public static CultureInfo[] ObterCulturas()
        {
            // tipos de cultura installed e specific
            var tiposCultura = CultureTypes.SpecificCultures | CultureTypes.InstalledWin32Cultures;

            // 127 IV - Invariant LCID -> Culture
            return CultureInfo.GetCultures(tiposCultura)
                .Where(C => C.LCID != CultureInfo.InvariantCulture.LCID && !C.IsNeutralCulture)
                .ToArray();
        }


    }
}
