/*
 * Carries the identity and address of a fiscal-note issuer as plain strings: the CnpjCpf number,
 * names, street, number, district, municipality, state, postal code, phone and the state and
 * municipal registrations. Each setter compares the old and new text ordinally. Only when they
 * differ does it store the new text and report the change through the inherited OnPropertyChanged.
 * No setter trims, validates or formats its value, so callers decide the shape of each string.
 */
using System;

namespace DataTransfer.DTO
{
    public class EmitenteDeNotaFiscalDTO:DTOBase
    {
        private string cnpjcpf;
        /// <summary>
        /// Ordinal comparison is case- and accent-sensitive, so a change of letter case alone still
        /// counts as a change and raises the event. Null and an empty string count as different
        /// values, while null replaced by null returns early.
        /// </summary>
        public string CnpjCpf { get => cnpjcpf; set { if (string.Equals(cnpjcpf, value, StringComparison.Ordinal)) return; cnpjcpf = value; DispararAEventoDeMudanaDePropriedade(ks.CnpjCpf); } }

        private string nome;
        public string Nome { get => nome; set { if (string.Equals(nome, value, StringComparison.Ordinal)) return; nome = value; DispararAEventoDeMudanaDePropriedade(ks.Nome); } }

        private string nomeFantasia;
        public string NomeFantasia { get => nomeFantasia; set { if (string.Equals(nomeFantasia, value, StringComparison.Ordinal)) return; nomeFantasia = value; DispararAEventoDeMudanaDePropriedade(ks.NomeFantasia); } }

        private string logradouro;
        public string Logradouro { get => logradouro; set { if (string.Equals(logradouro, value, StringComparison.Ordinal)) return; logradouro = value; DispararAEventoDeMudanaDePropriedade(ks.Logradouro); } }

        private string numero;
        public string Numero { get => numero; set { if (string.Equals(numero, value, StringComparison.Ordinal)) return; numero = value; DispararAEventoDeMudanaDePropriedade(ks.Numero); } }

        private string complemento;
        public string Complemento { get => complemento; set { if (string.Equals(complemento, value, StringComparison.Ordinal)) return; complemento = value; DispararAEventoDeMudanaDePropriedade(ks.Complemento); } }

        private string bairro;
        public string Bairro { get => bairro; set { if (string.Equals(bairro, value, StringComparison.Ordinal)) return; bairro = value; DispararAEventoDeMudanaDePropriedade(ks.Bairro); } }

        private string codigoDoMunicipio;
        /// <summary>
        /// The municipality code and the postal code are kept as strings, not numbers, so leading
        /// zeros survive and no numeric range is enforced.
        /// </summary>
        public string CodigoDoMunicipio { get => codigoDoMunicipio; set { if (string.Equals(codigoDoMunicipio, value, StringComparison.Ordinal)) return; codigoDoMunicipio = value; DispararAEventoDeMudanaDePropriedade(ks.CodigoDoMunicipio); } }

        private string nomeDoMunicipio;
        public string NomeDoMunicipio { get => nomeDoMunicipio; set { if (string.Equals(nomeDoMunicipio, value, StringComparison.Ordinal)) return; nomeDoMunicipio = value; DispararAEventoDeMudanaDePropriedade(ks.NomeDoMunicipio); } }

        private string siglaDoEstado;
        public string SiglaDoEstado { get => siglaDoEstado; set { if (string.Equals(siglaDoEstado, value, StringComparison.Ordinal)) return; siglaDoEstado = value; DispararAEventoDeMudanaDePropriedade(ks.SiglaDoEstado); } }

        private string cep;
        public string Cep { get => cep; set { if (string.Equals(cep, value, StringComparison.Ordinal)) return; cep = value; DispararAEventoDeMudanaDePropriedade(ks.Cep); } }

        private string telefone;
        public string Telefone { get => telefone; set { if (string.Equals(telefone, value, StringComparison.Ordinal)) return; telefone = value; DispararAEventoDeMudanaDePropriedade(ks.Telefone); } }

        private string inscricaoEstadual;
        public string InscricaoEstadual { get => inscricaoEstadual; set { if (string.Equals(inscricaoEstadual, value, StringComparison.Ordinal)) return; inscricaoEstadual = value; DispararAEventoDeMudanaDePropriedade(ks.InscricaoEstadual); } }

        private string inscricaoMunicipal;
        public string InscricaoMunicipal { get => inscricaoMunicipal; set { if (string.Equals(inscricaoMunicipal, value, StringComparison.Ordinal)) return; inscricaoMunicipal = value; DispararAEventoDeMudanaDePropriedade(ks.InscricaoMunicipal); } }

        /// <summary>
        /// Forwards the prepared event arguments to the base class. Every setter in this class goes
        /// through this helper, so any change to how notifications are raised belongs in
        /// OnPropertyChanged.
        /// </summary>
        protected void DispararAEventoDeMudanaDePropriedade(System.ComponentModel.PropertyChangedEventArgs eventArgs) => OnPropertyChanged(eventArgs);
    }
}
