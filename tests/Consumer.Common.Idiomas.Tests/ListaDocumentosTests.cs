/*
 * Checks the document, phone and postal-code entries that ListaDocumentos picks by culture name
 * and person type. Known cultures get their own acronym, mask and regular expression. Any other
 * culture falls back to an entry whose Cultura is "*".
 */
using Xunit;

namespace Consumer.Common.Idiomas.Tests
{
    public class ListaDocumentosTests
    {
        /// <summary>
        /// es-MX gives the same RFC entry for both person types, so those two rows expect identical
        /// values.
        /// </summary>
        [Theory]
        [InlineData("pt-BR", TiposPessoa.Fisica, "CPF", "000.000.000-00", "123.456.789-09")]
        [InlineData("pt-BR", TiposPessoa.Juridica, "CNPJ", "00.000.000/0000-00", "12.345.678/0001-95")]
        [InlineData("en-US", TiposPessoa.Fisica, "SSN", "000-00-0000", "123-45-6789")]
        [InlineData("en-US", TiposPessoa.Juridica, "EIN", "00-0000000", "12-3456789")]
        [InlineData("es-MX", TiposPessoa.Fisica, "RFC", "?LLL-000000-AAA", "ABCD-123456-XY1")]
        [InlineData("es-MX", TiposPessoa.Juridica, "RFC", "?LLL-000000-AAA", "ABCD-123456-XY1")]
        public void SelecionarDocumento_DaCulturaAceitaNumeroPelaMascara(string cultura, TiposPessoa tipo, string sigla, string mascara, string numero)
        {
            Documento documento = ListaDocumentos.SelecionarDocumento(cultura, tipo);

            Assert.Equal(sigla, documento.Sigla);
            Assert.Equal(mascara, documento.Mascara);
            Assert.Matches(documento.Expressao, numero);
            // Dropping the last character must make the match fail, so the expression needs the
            // whole number rather than accepting a prefix. For example, "123.456.789-0" must not
            // match the CPF pattern.
            Assert.DoesNotMatch(documento.Expressao, numero.Substring(0, numero.Length - 1));
        }

        [Fact]
        public void SelecionarDocumento_OutraCulturaDaPadrao()
        {
            Documento documento = ListaDocumentos.SelecionarDocumento("fr-FR", TiposPessoa.Juridica);

            // fr-FR has no entry of its own, so the default entry is expected, with Cultura "*"
            // and Sigla "Padrão".
            Assert.Equal("*", documento.Cultura);
            Assert.Equal("Padrão", documento.Sigla);
        }

        [Fact]
        public void SelecionarDocumento_CpfRecusaOutroSeparador()
        {
            Documento documento = ListaDocumentos.SelecionarDocumento("pt-BR", TiposPessoa.Fisica);

            // Commas in place of the dots must be rejected, so the CPF expression does not accept
            // just any separator.
            Assert.DoesNotMatch(documento.Expressao, "123,456,789-09");
        }

        [Fact]
        public void SelecionarTelefone_PtBROuPadrao()
        {
            Assert.Equal("(99) 9000-0000", ListaDocumentos.SelecionarTelefone("pt-BR").Mascara);
            Assert.Equal("*", ListaDocumentos.SelecionarTelefone("en-US").Cultura);
        }

        [Fact]
        public void SelecionarCep_PtBROuPadrao()
        {
            Cep cep = ListaDocumentos.SelecionarCep("pt-BR");
            Assert.Equal("00000-000", cep.Mascara);
            // Tamanho is 9 for pt-BR, the length of the "00000-000" mask. The default entry
            // checked below expects 10.
            Assert.Equal(9, cep.Tamanho);
            Assert.Matches(cep.ExpressaoDevExpress, "01310-100");

            cep = ListaDocumentos.SelecionarCep("en-US");
            Assert.Equal("*", cep.Cultura);
            Assert.Equal(10, cep.Tamanho);
        }
    }
}
