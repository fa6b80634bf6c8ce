/*
 * Holds the culture-keyed input rules shared by document, phone and postal-code entries: a culture
 * name fixed at construction, plus a length, a mask and two regex forms.
 */
using System.Text.RegularExpressions;

namespace Consumer.Common.Idiomas
{
    public abstract class BaseIdioma
    {
        public string Cultura { get; private set; }

        public byte Tamanho { get; set; }

        public string Mascara { get; set; }

        public Regex Expressao { get; set; }

        public string ExpressaoDevExpress { get; set; }

        public BaseIdioma(string cultura)
        {
            this.Cultura = cultura;
        }
    }
}
