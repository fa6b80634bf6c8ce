/*
 * Identity-document rule entry that adds the person type it applies to, an abbreviation and a
 * description.
 */
namespace Consumer.Common.Idiomas
{
    public class Documento : BaseIdioma
    {
        public TiposPessoa Tipo { get; set; }

        public string Sigla { get; set; }

        public string Descricao { get; set; }

        public Documento(string cultura)
            : base(cultura)
        {
        }
    }
}
