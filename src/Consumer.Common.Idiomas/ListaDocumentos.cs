/*
 * Keeps per-culture input rules for identity documents, phone numbers and postal codes, and
 * answers lookups by culture name. Each of the three lists stays null until its Selecionar method
 * first runs; that call fills the list through its Carregar method, which adds a "*" default entry
 * followed by the culture-specific ones. Lookups compare culture names by exact string equality. A
 * culture with no entry falls back to the "*" default, so callers get a usable length even with no
 * mask. The culture constants come from Localizacao.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Consumer.CommonObjects;

namespace Consumer.Common.Idiomas
{
    public static class ListaDocumentos
    {

        /// <summary>
        /// Null until SelecionarDocumento first runs, then holds every document rule; the null
        /// check there is the only trigger for loading.
        /// </summary>
        static List<Documento> listadocumento;

        static List<Telefone> listatelefone;

        static List<Cep> listacep;

        /// <summary>
        /// Culture key of the fallback entries; it never matches a real culture name, so those
        /// entries are reached only through the explicit fallback step.
        /// </summary>
        private const string Cultura_Padrao = "*";

        /// <summary>
        /// Replaces the list and adds the default entry first, then the culture entries; lookups
        /// use FirstOrDefault, so insertion order decides ties.
        /// </summary>
        static void CarregarDocumentos()
        {
            listadocumento = new List<Documento>();
            AdicionarDocumento();
            AdicionarDocumentoPtBR();
            AdicionarDocumentoEnUS();
            AdicionarDocumentoEsMX();
        }

        /// <summary>
        /// Fallback document with no mask and no pattern, valid for both person types.
        /// </summary>
        static void AdicionarDocumento()
        {
            Documento documento = new Documento(Cultura_Padrao);
            documento.Tipo = TiposPessoa.Ambos;
            documento.Sigla = "Padrão";
            documento.Descricao = "Padrão";
            // Equals the formatted CNPJ length, the longest mask below.
            documento.Tamanho = 18;
            documento.Mascara = "";
            documento.Expressao = null;
            documento.ExpressaoDevExpress = "";
            listadocumento.Add(documento);
        }

        static void AdicionarDocumentoPtBR()
        {
            Documento documento = new Documento(Localizacao.PT_BR);
            documento.Tipo = TiposPessoa.Fisica;
            documento.Sigla = "CPF";
            documento.Descricao = "Cadastro de Pessoa Física";
            // Tamanho counts mask separators: "000.000.000-00" is 14 characters.
            documento.Tamanho = 14;
            documento.Mascara = "000.000.000-00";
            // Dots and dash are optional here, so both "12345678901" and "123.456.789-01" match;
            // the DevExpress form below requires every separator.
            documento.Expressao = new Regex(@"^\d{3}\.?\d{3}\.?\d{3}-?\d{2}$");
            documento.ExpressaoDevExpress = @"\d{3}\.\d{3}\.\d{3}-\d{2}";
            listadocumento.Add(documento);

            documento = new Documento(Localizacao.PT_BR);
            documento.Tipo = TiposPessoa.Juridica;
            documento.Sigla = "CNPJ";
            documento.Descricao = "Cadastro Nacional de Pessoa Jurídica";
            // "00.000.000/0000-00" is 18 characters.
            documento.Tamanho = 18;
            documento.Mascara = "00.000.000/0000-00";
            documento.Expressao = new Regex(@"^\d{2}\.?\d{3}\.?\d{3}/?\d{4}\-?\d{2}$");
            documento.ExpressaoDevExpress = @"\d{2}\.\d{3}\.\d{3}/\d{4}\-\d{2}";
            listadocumento.Add(documento);
        }


        static void AdicionarDocumentoEnUS()
        {
            Documento documento = new Documento(Localizacao.EN_US);
            documento.Tipo = TiposPessoa.Fisica;
            documento.Sigla = "SSN";
            documento.Descricao = "Social Security Number";
            // "000-00-0000" is 11 characters, and the regex accepts the digits with or without
            // hyphens.
            documento.Tamanho = 11;
            documento.Mascara = "000-00-0000";
            documento.Expressao = new Regex(@"^\d{3}-?\d{2}-?\d{4}$");
            documento.ExpressaoDevExpress = @"\d{3}-\d{2}-\d{4}";
            listadocumento.Add(documento);

            documento = new Documento(Localizacao.EN_US);
            documento.Tipo = TiposPessoa.Juridica;
            documento.Sigla = "EIN";
            documento.Descricao = "Employer Identification Number";
            // "00-0000000" is 10 characters.
            documento.Tamanho = 10;
            documento.Mascara = "00-0000000";
            documento.Expressao = new Regex(@"^\d{2}-?\d{7}$");
            documento.ExpressaoDevExpress = @"\d{2}-\d{7}";

            listadocumento.Add(documento);
        }
        /// <summary>
        /// Mexico has one entry marked Ambos, so it answers both person types through the second
        /// lookup step.
        /// </summary>
        static void AdicionarDocumentoEsMX()
        {
            Documento documento = new Documento(Localizacao.ES_MX);
            documento.Tipo = TiposPessoa.Ambos;
            documento.Sigla = "RFC";
            documento.Descricao = "Registro Federal de Contribuyentes";
            documento.Tamanho = 15;
            documento.Mascara = "?LLL-000000-AAA";
            // Four letters, six digits and three word characters, with the hyphens optional.
            documento.Expressao = new Regex(@"^[a-zA-Z]{4}-?\d{6}-?\w{3}$");
            documento.ExpressaoDevExpress = @"[a-zA-Z]{4}-\d{6}-\w{3}";
            listadocumento.Add(documento);
        }




        /// <summary>
        /// Finds the entry for a culture and person type in three steps: same culture and type,
        /// then same culture with type Ambos, then the "*" default. For example, es-MX with Fisica
        /// finds no Fisica entry and returns RFC, while pt-PT has no entries at all and gets the
        /// default with Tamanho 18.
        /// </summary>
        public static Documento SelecionarDocumento(string cultura, TiposPessoa tipo)
        {

            if (listadocumento == null)
            {
                CarregarDocumentos();
            }

            Documento documento;

            // Filtered once so the two following steps search only this culture's entries.
            List<Documento> documentosCultura = listadocumento
            .Where(r => r.Cultura == cultura)
            .ToList();

            documento = documentosCultura
                .Where(r => r.Tipo == tipo)
                .FirstOrDefault();

            if (documento != null)
            {
                return documento;
            }

            documento = documentosCultura
                .Where(r => r.Tipo == TiposPessoa.Ambos)
                .FirstOrDefault();

            if (documento != null)
            {
                return documento;
            }

            // The default entry is taken regardless of the requested type.
            documento = listadocumento.Where(r => r.Cultura == Cultura_Padrao).FirstOrDefault();

            if (documento == null)
            {
                // Reached only when the list has no "*" entry.
                throw new RuleValidationException(string.Format(@"Documento não encontrado para a cultura {0}, tipo {1}.", cultura, tipo.ToString()));
            }

            return documento;
        }


        /// <summary>
        /// Same lazy load as documents: default first, then pt-BR.
        /// </summary>
        static void CarregarTelefones()
        {
            listatelefone = new List<Telefone>();
            AdicionarTelefone();
            AdicionarTelefonePtBR();
        }

        static void AdicionarTelefone()
        {
            Telefone telefone = new Telefone(Cultura_Padrao);
            telefone.Tamanho = 15;
            telefone.Mascara = "";
            telefone.Expressao = null;
            telefone.ExpressaoDevExpress = "";
            listatelefone.Add(telefone);
        }

        static void AdicionarTelefonePtBR()
        {
            Telefone telefone = new Telefone(Localizacao.PT_BR);
            // 15 fits "(99) 90000-0000" with a five-digit prefix; the regex below accepts four or
            // five digits, while the mask shows the four-digit form.
            telefone.Tamanho = 15;
            telefone.Mascara = "(99) 9000-0000";
            // Only the DevExpress pattern is set; Expressao stays null for phones, as it does for
            // postal codes.
            telefone.Expressao = null;
            // The area code in parentheses and its trailing space are optional, as is the hyphen.
            telefone.ExpressaoDevExpress = @"(\(?\d{2}\)?\s)?(\d{4,5}\-?\d{4})";
            listatelefone.Add(telefone);
        }


        /// <summary>
        /// Returns the entry whose culture matches exactly, otherwise the "*" default; there is no
        /// person-type step.
        /// </summary>
        public static Telefone SelecionarTelefone(string cultura)
        {

            if (listatelefone == null)
            {
                CarregarTelefones();
            }

            Telefone telefone;

            telefone = listatelefone
                .Where(r => r.Cultura == cultura)
                .FirstOrDefault();

            if (telefone != null)
            {
                return telefone;
            }

            telefone = listatelefone.Where(r => r.Cultura == Cultura_Padrao).FirstOrDefault();

            if (telefone == null)
            {
                throw new RuleValidationException(string.Format(@"Telefone não encontrado para a cultura {0}.", cultura));
            }

            return telefone;
        }

        static void CarregarCeps()
        {
            listacep = new List<Cep>();
            AdicionarCep();
            AdicionarCepPtBR();
        }

        static void AdicionarCep()
        {
            Cep cep = new Cep(Cultura_Padrao);
            cep.Tamanho = 10;
            cep.Mascara = "";
            cep.Expressao = null;
            cep.ExpressaoDevExpress = "";
            listacep.Add(cep);
        }

        static void AdicionarCepPtBR()
        {
            Cep cep = new Cep(Localizacao.PT_BR);
            // "00000-000" is 9 characters, against 10 for the default.
            cep.Tamanho = 9;
            cep.Mascara = "00000-000";
            cep.Expressao = null;
            cep.ExpressaoDevExpress = @"\d{5}-\d{3}";
            listacep.Add(cep);
        }


        /// <summary>
        /// Same two-step lookup as SelecionarTelefone, over the postal-code list.
        /// </summary>
        public static Cep SelecionarCep(string cultura)
        {
            if (listacep == null)
            {
                CarregarCeps();
            }

            Cep cep;

            cep = listacep.Where(r => r.Cultura == cultura)
                .FirstOrDefault();

            if (cep != null)
            {
                return cep;
            }

            cep = listacep.Where(r => r.Cultura == Cultura_Padrao).FirstOrDefault();

            if (cep == null)
            {
                throw new RuleValidationException(string.Format(@"CEP não encontrado para a cultura {0}.", cultura));
            }

            return cep;
        }

    }
}
