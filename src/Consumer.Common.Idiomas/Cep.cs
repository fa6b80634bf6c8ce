/*
 * Postal-code rule entry; adds nothing to the shared base fields.
 */
namespace Consumer.Common.Idiomas
{
    public class Cep : BaseIdioma
    {
        public Cep(string cultura)
            : base(cultura)
        {
        }
    }
}
