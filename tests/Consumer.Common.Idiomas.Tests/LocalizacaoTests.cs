/*
 * Tests Localizacao's culture lists, culture switching, country checks and local number
 * formatting. Each test first sets the cultures it relies on through Definir, because none can
 * count on cultures left behind by another test.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Consumer.Common.Idiomas.Extensions;
using Consumer.CommonObjects.Responses;
using Xunit;

// DefinirCulturaAtual muda a cultura de todo o processo.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Consumer.Common.Idiomas.Tests
{
    public class LocalizacaoTests
    {
        /// <summary>
        /// Sets both cultures and fails the test at once if the call reports failure. A null
        /// argument leaves that culture unchanged.
        /// </summary>
        private static void Definir(string formato, string interfaceUI)
        {
            Assert.True(Localizacao.DefinirCulturaAtual(new IdiomaModel() { Formato = formato, Interface = interfaceUI }).Success);
        }

        [Fact]
        public void ListarIdiomasInterface_QuatroIdiomas()
        {
            List<KeyValuePair<string, string>> idiomas = Localizacao.ListarIdiomasInterface();

            // Assert.Equal compares the sequences element by element, so the languages must come
            // back in exactly this order.
            Assert.Equal(new[] { "pt-BR", "pt-PT", "en-US", "es-MX" }, idiomas.Select(r => r.Key));
            Assert.Equal("Português (Brasil)", idiomas[0].Value);
            Assert.Equal("Español", idiomas[3].Value);
        }

        [Fact]
        public void ListarIdiomasFormato_PtEnEsMaisAtual()
        {
            List<string> semAtual = Localizacao.ListarIdiomasFormato(null).Select(r => r.Key).ToList();

            Assert.Contains("pt-BR", semAtual);
            Assert.Contains("en-US", semAtual);
            Assert.Contains("es-MX", semAtual);
            // Each key must be a five-character name whose language part is pt, en or es, such as
            // "pt-BR". Neutral names like "pt" are not expected.
            Assert.All(semAtual, r => Assert.True(r.Length == 5 && new[] { "pt", "en", "es" }.Contains(r.Substring(0, 2)), r));
            // Passing a culture that is already listed adds nothing, so pt-BR yields the same keys
            // as null.
            Assert.Equal(semAtual, Localizacao.ListarIdiomasFormato(new CultureInfo("pt-BR")).Select(r => r.Key));

            // A culture outside the list is appended at the end, giving one extra entry with fr-FR
            // last.
            List<KeyValuePair<string, string>> comAtual = Localizacao.ListarIdiomasFormato(new CultureInfo("fr-FR"));
            Assert.Equal(semAtual.Count + 1, comAtual.Count);
            Assert.Equal("fr-FR", comAtual.Last().Key);
        }

        [Fact]
        public void CulturaEPaisCorrentes()
        {
            Definir("pt-BR", "en-US");

            Assert.Equal("pt-BR", Localizacao.RetornarCultura());
            Assert.Equal("en-US", Localizacao.RetornarCulturaUI());
            // The installed UI culture depends on the machine, so it is compared with
            // CultureInfo.InstalledUICulture rather than a literal.
            Assert.Equal(CultureInfo.InstalledUICulture.Name, Localizacao.RetornarCulturaUIInstalada());
            // The country is the region part of each culture name: BR from the formatting culture
            // and US from the interface culture. That is why only VerificarBrasil is true.
            Assert.Equal("BR", Localizacao.RetornarPais());
            Assert.Equal("US", Localizacao.RetornarPaisUI());
            Assert.True(Localizacao.VerificarBrasil());
            Assert.False(Localizacao.VerificarBrasilUI());
        }

        [Fact]
        public void DefinirCulturaAtual_CampoNuloMantemCultura()
        {
            Definir("es-MX", "pt-PT");
            Definir(null, "en-US");

            // The second call passed null for Formato, so es-MX must survive both on the current
            // thread and in the thread defaults, while the interface moves to en-US.
            Assert.Equal("es-MX", CultureInfo.CurrentCulture.Name);
            Assert.Equal("es-MX", CultureInfo.DefaultThreadCurrentCulture.Name);
            Assert.Equal("en-US", CultureInfo.CurrentUICulture.Name);
            Assert.Equal("en-US", CultureInfo.DefaultThreadCurrentUICulture.Name);
        }

        [Fact]
        public void DefinirCulturaAtual_NomeInvalidoFalhaEVoltaAoPtBR()
        {
            Definir("en-US", "en-US");

            // "@@" is not a valid culture name. The call must return the CultureNotFoundException
            // instead of throwing it, and both cultures end at pt-BR even though en-US was set
            // before and es-MX was requested for the interface.
            IExecutionResponse resposta = Localizacao.DefinirCulturaAtual(new IdiomaModel() { Formato = "@@", Interface = "es-MX" });

            Assert.False(resposta.Success);
            Assert.IsType<CultureNotFoundException>(resposta.Exception);
            Assert.Equal("pt-BR", CultureInfo.CurrentCulture.Name);
            Assert.Equal("pt-BR", CultureInfo.CurrentUICulture.Name);
        }

        [Fact]
        public void RetornarCulturaSuportada_PorIdioma()
        {
            Assert.Equal("pt-BR", Localizacao.RetornarCulturaSuportada(new CultureInfo("pt-BR")));
            // Cultures are mapped by language: other Portuguese regions go to pt-PT, other Spanish
            // ones to es-MX, and unrelated languages fall back to en-US.
            Assert.Equal("pt-PT", Localizacao.RetornarCulturaSuportada(new CultureInfo("pt-AO")));
            Assert.Equal("es-MX", Localizacao.RetornarCulturaSuportada(new CultureInfo("es-AR")));
            Assert.Equal("en-US", Localizacao.RetornarCulturaSuportada(new CultureInfo("fr-FR")));

            Definir("fr-FR", null);
            // Formato keeps the current culture name even though it is unsupported. Interface is
            // expected to come from the installed UI culture, not the current one.
            IdiomaModel idioma = Localizacao.RetornarIdiomaSuportado();
            Assert.Equal("fr-FR", idioma.Formato);
            Assert.Equal(Localizacao.RetornarCulturaSuportada(CultureInfo.InstalledUICulture), idioma.Interface);
        }

        [Fact]
        public void RetornarNroCasasDecimaisLocal_BrFixoEmDuas()
        {
            Definir("pt-BR", null);
            // With true, pt-BR is fixed at two decimals. With false, or under en-US, the culture's
            // NumberDecimalDigits is returned.
            Assert.Equal(2, Localizacao.RetornarNroCasasDecimaisLocal(true));
            Assert.Equal(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalDigits, Localizacao.RetornarNroCasasDecimaisLocal(false));
            Assert.Equal(",", Localizacao.RetornarFormatoLocal().NumberDecimalSeparator);

            Definir("en-US", null);
            Assert.Equal(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalDigits, Localizacao.RetornarNroCasasDecimaisLocal(true));
        }

        [Fact]
        public void ToStringLocal_TruncaSemArredondar()
        {
            Definir("pt-BR", null);
            // Builds the expected fraction from the culture's digit count. With two digits,
            // 1234.99999 must become "1.234,99" rather than round up to "1.235,00".
            string noves = new string('9', CultureInfo.CurrentCulture.NumberFormat.NumberDecimalDigits);

            Assert.Equal("1.234," + noves, 1234.99999m.ToStringLocal());
            // Negative nullable values are truncated toward zero as well. A null value returns the
            // given placeholder, or null when none is passed.
            Assert.Equal("-1," + noves, ((decimal?)-1.99999m).ToStringLocal());
            Assert.Equal("-", ((decimal?)null).ToStringLocal("-"));
            Assert.Null(((decimal?)null).ToStringLocal());
        }
    }
}
