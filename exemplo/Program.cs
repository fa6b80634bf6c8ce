/*
 * Sets the process cultures from the optional command-line arguments, the first for formatting and
 * the second for the interface, with null when one is missing. It then prints the resulting
 * cultures, the document masks for each person type, the phone and postal-code masks, and a
 * decimal formatted for the local culture.
 */
using System;
using Consumer.Common.Idiomas;
using Consumer.Common.Idiomas.Extensions;
using Consumer.CommonObjects.Responses;

namespace Exemplo
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            IdiomaModel model = new IdiomaModel()
            {
                Formato = args.Length > 0 ? args[0] : null,
                Interface = args.Length > 1 ? args[1] : null
            };

            IExecutionResponse resposta = Localizacao.DefinirCulturaAtual(model);
            // A failure is only reported and the program keeps going. The tests show that a failed
            // call leaves both cultures at pt-BR, so the output below still has a culture to work
            // with.
            if (!resposta.Success)
            {
                Console.WriteLine("Falha ao definir a cultura: {0}", resposta.Exception.Message);
            }

            string cultura = Localizacao.RetornarCultura();
            Console.WriteLine("Cultura: {0}, interface: {1}", cultura, Localizacao.RetornarCulturaUI());

            foreach (TiposPessoa tipo in new[] { TiposPessoa.Fisica, TiposPessoa.Juridica })
            {
                Documento documento = ListaDocumentos.SelecionarDocumento(cultura, tipo);
                Console.WriteLine("Documento {0}: {1} ({2}) {3}", tipo, documento.Sigla, documento.Descricao, documento.Mascara);
            }

            Console.WriteLine("Telefone: {0}", ListaDocumentos.SelecionarTelefone(cultura).Mascara);
            Console.WriteLine("CEP: {0}", ListaDocumentos.SelecionarCep(cultura).Mascara);
            // The tests expect ToStringLocal to cut the value to the culture's decimal digits
            // rather than round it.
            Console.WriteLine("Valor: {0}", 1234567.8915m.ToStringLocal());
        }
    }
}
