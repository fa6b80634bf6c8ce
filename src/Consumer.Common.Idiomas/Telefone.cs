/*
 * Phone-number rule entry; adds nothing to the shared base fields.
 */
namespace Consumer.Common.Idiomas
{
    public class Telefone : BaseIdioma
    {
        public Telefone(string cultura)
            : base(cultura)
        {
        }
    }
}
