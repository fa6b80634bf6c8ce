/*
 * Reads and sets the process cultures and maps them onto the four cultures the interface offers.
 * DefinirCulturaAtual applies an IdiomaModel to both the current thread and the default for new
 * threads, falling back to pt-BR when a name cannot be used. RetornarIdiomaSuportado builds such a
 * model from the current format culture and the installed UI culture. The number helpers expose
 * the current culture's format for DecimalExtensions and keep pt-BR at two decimals.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Consumer.CommonObjects;
using Consumer.CommonObjects.Responses;
using RAL.Common;

namespace Consumer.Common.Idiomas
{
    #region [-=-=-=-=-=- Localizacao -=-=-=-=-=-=-=]
    public static class Localizacao
    {

        /// <summary>
        /// pt-BR
        /// Português (Brasil)
        /// </summary>
        public const string PT_BR = "pt-BR";

        /// <summary>
        /// pt-PT
        /// Português (Portugal)
        /// </summary>
        public const string PT_PT = "pt-PT";

        /// <summary>
        /// en-US
        /// English (United States)
        /// </summary>
        public const string EN_US = "en-US";

        /// <summary>
        /// es-MX
        /// Español (México)
        /// </summary>
        public const string ES_MX = "es-MX";

        #region [MOSTRAR - LISTA DE IDIOMAS]

        /// <summary>
        /// Builds a new list on each call, so callers may change it; its keys are what
        /// RetornarCulturaSuportada treats as supported.
        /// </summary>
        public static List<KeyValuePair<string, string>> ListarIdiomasInterface()
        {
            List<KeyValuePair<string, string>> idiomas = new List<KeyValuePair<string, string>>();
            idiomas.Add(new KeyValuePair<string, string>(PT_BR, @"Português (Brasil)"));
            idiomas.Add(new KeyValuePair<string, string>(PT_PT, @"Português (Portugal)"));
            idiomas.Add(new KeyValuePair<string, string>(EN_US, @"English"));
            idiomas.Add(new KeyValuePair<string, string>(ES_MX, @"Español"));
            return idiomas;
        }

        public static List<KeyValuePair<string, string>> ListarIdiomasFormato(CultureInfo atual)
        {
            // Holds only the language parts "pt", "en" and "es"; pt-PT needs no entry because "pt"
            // already covers it.
            string[] filtroidiomas = new string[3] { PT_BR.Split('-')[0], EN_US.Split('-')[0], ES_MX.Split('-')[0] };

            List<KeyValuePair<string, string>> retorno =
            Culturas.ObterCulturas()
            .Where(r => 
                r.Name.Length == 5 
                && filtroidiomas.Any(s => r.Name.StartsWith(s))
            )
            .Select(r => new KeyValuePair<string, string>(r.Name, r.DisplayName))
            .ToList();

            // Appends the caller's culture when the filter left it out, for example "fr-FR", so
            // the current choice still appears in the list.
            if (atual != null && retorno.Where(r => r.Key == atual.Name).Count() == 0)
            {
                retorno.Add(new KeyValuePair<string, string>(atual.Name, atual.DisplayName));
            }

            return retorno;
        }



        #endregion

        #region [-=-=-=-=-= Localizações =-=-=-=-=-]

        public static CultureInfo RetornarCulturaCorrente()
        {
            return CultureInfo.CurrentCulture;
        }

        public static CultureInfo RetornarCulturaCorrenteUI()
        {
            return CultureInfo.CurrentUICulture;
        }

        public static CultureInfo RetornarCulturaInstaladaUI()
        {
            return CultureInfo.InstalledUICulture;
        }

        public static String RetornarCultura()
        {
            return RetornarCulturaCorrente().Name;
        }

        public static String RetornarCulturaUI()
        {
            return RetornarCulturaCorrenteUI().Name;
        }

        public static String RetornarCulturaUIInstalada()
        {
            return RetornarCulturaInstaladaUI().Name;
        }

        /// <summary>
        /// Builds the region from the culture's LCID, then returns its two-letter code, such as
        /// "BR" for pt-BR.
        /// </summary>
        public static String RetornarPais()
        {
            RegionInfo ri = new RegionInfo(RetornarCulturaCorrente().LCID);
            return ri.TwoLetterISORegionName;
        }

        public static String RetornarPaisUI()
        {
            RegionInfo ri = new RegionInfo(RetornarCulturaCorrenteUI().LCID);
            return ri.TwoLetterISORegionName;
        }

        /// <summary>
        /// Exact name match only; pt-PT or a Brazil-region culture with another name returns false.
        /// </summary>
        public static Boolean VerificarBrasil()
        {
            return (RetornarCultura() == PT_BR);
        }

        public static Boolean VerificarBrasilUI()
        {
            return (RetornarCulturaUI() == PT_BR);
        }
        /// <summary>
        /// Definir Cultura
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public static IExecutionResponse DefinirCulturaAtual(IdiomaModel model)
        {
            // Stays null on success; the catch below sets it so the error is returned after the
            // fallback cultures are applied.
            IExecutionResponse result = null;

            CultureInfo currentculture = null;
            CultureInfo currentuiculture = null;

            try
            {
                // A null name leaves that culture unchanged, since the null check below skips the
                // assignment.
                if (model.Formato != null)
                {
                    currentculture = new CultureInfo(model.Formato);
                }
                
                if (model.Interface != null)
                {
                    currentuiculture = new CultureInfo(model.Interface);
                }             
            }
            catch (Exception e)
            {
                // Any failure, such as an unknown culture name or a null model, lands here and
                // sets both cultures to pt-BR, even one that parsed before the failure.
                result = new ExecutionResponse(e);

                currentculture = new CultureInfo(PT_BR);

                currentuiculture = new CultureInfo(PT_BR);                
            }


            if (currentculture != null)
            {
                CultureInfo.CurrentCulture = currentculture;
                // Setting the default as well makes threads started later use the same culture,
                // not just the calling thread.
                CultureInfo.DefaultThreadCurrentCulture = currentculture;
            }

            if (currentuiculture != null)
            {
                CultureInfo.CurrentUICulture = currentuiculture;
                CultureInfo.DefaultThreadCurrentUICulture = currentuiculture;
            }

            if (result == null)
            {
                result = new ExecutionResponse();
            }

            return result;
        }

        /// <summary>
        /// Returns the name itself when it is one of the four interface cultures, otherwise maps it
        /// by language: pt-AO gives pt-PT, es-AR gives es-MX, and fr-FR or any other language gives
        /// en-US.
        /// </summary>
        public static String RetornarCulturaSuportada(CultureInfo ci)
        {
            String cultura = null;

            if (ListarIdiomasInterface().Any(r => r.Key == ci.Name))
            {
                cultura = ci.Name;
            }

            if (cultura == null)
            {
                switch (ci.TwoLetterISOLanguageName)
                {
                    case "pt":
                        cultura = PT_PT;
                        break;
                    case "es":
                        cultura = ES_MX;
                        break;
                    default:
                        cultura = EN_US;
                        break;
                }
            }

            return cultura;

        }

        /// <summary>
        /// Format follows the current culture as it is, but Interface comes from the operating
        /// system's installed UI culture, reduced to a supported one.
        /// </summary>
        public static IdiomaModel RetornarIdiomaSuportado()
        {
            return new IdiomaModel()
            {
                Formato = CultureInfo.CurrentCulture.Name,
                Interface = RetornarCulturaSuportada(CultureInfo.InstalledUICulture)
            };
        }

        /// <summary>
        /// With brFixo set, pt-BR always gives 2 whatever its format reports; other cultures and
        /// brFixo false return the format's own count.
        /// </summary>
        public static int RetornarNroCasasDecimaisLocal(bool brFixo = true)
        {
            CultureInfo ci = CultureInfo.CurrentCulture;
            int retorno = ci.NumberFormat.NumberDecimalDigits;
            if (brFixo && ci.Name == PT_BR)
            {
                retorno = 2;
            }
            return retorno;
        }

        /// <summary>
        /// Returns the live format object of the current culture, so the result follows later
        /// changes made by DefinirCulturaAtual.
        /// </summary>
        public static NumberFormatInfo RetornarFormatoLocal()
        {
            CultureInfo ci = CultureInfo.CurrentCulture;
            return ci.NumberFormat;
        }

        #endregion


    }
    #endregion
}
