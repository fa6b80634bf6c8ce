using System.Linq;
using System.Globalization;

namespace Consumer.Common.Idiomas
{
    public static class Culturas
    {

        public static CultureInfo[] ObterCulturas()
        {
            // tipos de cultura installed e specific
            var culturesTypeInstalledandsecific = CultureTypes.SpecificCultures | CultureTypes.InstalledWin32Cultures;

            // 127 IV - Invariant LCID -> Culture
            return CultureInfo.GetCultures(culturesTypeInstalledandsecific)
                .Where<CultureInfo>(C => C.LCID != 127 && !C.IsNeutralCulture).ToList<CultureInfo>()
                .ToArray<CultureInfo>();
        }


    }
}
