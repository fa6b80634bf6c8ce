/*
 * Person kinds for document lookup; Ambos marks an entry valid for both.
 */
namespace Consumer.Common.Idiomas
{
    public enum TiposPessoa
    {
        Fisica,
        Juridica,
        Ambos
    }
}
