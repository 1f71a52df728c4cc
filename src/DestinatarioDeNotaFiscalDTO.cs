/*
 * Holds a set of recipient identity and address strings (tax number, name, street, number,
 * complement, district, municipality code and name, state abbreviation, postal code, state
 * registration) for binding. Each property stores its string and calls OnPropertyChanged from
 * DTOBase only when the new value differs from the stored one by ordinal comparison. No setter
 * validates or formats its input.
 */
using System;
namespace DataTransfer.DTO
{
    /// <summary>
    /// Every property below follows the same pattern, so a new field needs a backing field, the
    /// ordinal check and a notification naming that property.
    /// </summary>
    public class DestinatarioDeNotaFiscalDTO : DTOBase
    {
        /// <summary>
        /// Raw values are kept exactly as assigned; masks, spacing and case are whatever the caller
        /// passes.
        /// </summary>
        private string cnpjCpf;
        private string nome;
        private string logradouro;
        private string numero;
        private string complemento;
        private string bairro;
        private string codigoDoMunicipio;
        private string nomeDoMunicipio;
        private string siglaDoEstado;
        private string cep;
        private string inscricaoEstadual;
        /// <summary>
        /// One string holds either kind of tax number, and nothing here distinguishes them.
        /// </summary>
        public string CnpjCpf
        {
            get => cnpjCpf;
            set
            {
                // Ordinal comparison is case-sensitive and culture-independent, so "abc" to "ABC"
                // counts as a change and raises the event, while null to null does not.
                if (string.Equals(cnpjCpf, value, StringComparison.Ordinal))
                    return;
                cnpjCpf = value;
                OnPropertyChanged(nameof(CnpjCpf));
            }
        }
        public string Nome
        {
            get => nome;
            set
            {
                if (string.Equals(nome, value, StringComparison.Ordinal))
                    return;
                nome = value;
                OnPropertyChanged(nameof(Nome));
            }
        }
        public string Logradouro
        {
            get => logradouro;
            set
            {
                if (string.Equals(logradouro, value, StringComparison.Ordinal))
                    return;
                logradouro = value;
                OnPropertyChanged(nameof(Logradouro));
            }
        }
        public string Numero
        {
            get => numero;
            set
            {
                if (string.Equals(numero, value, StringComparison.Ordinal))
                    return;
                numero = value;
                OnPropertyChanged(nameof(Numero));
            }
        }
        public string Complemento
        {
            get => complemento;
            set
            {
                if (string.Equals(complemento, value, StringComparison.Ordinal))
                    return;
                complemento = value;
                OnPropertyChanged(nameof(Complemento));
            }
        }
        public string Bairro
        {
            get => bairro;
            set
            {
                if (string.Equals(bairro, value, StringComparison.Ordinal))
                    return;
                bairro = value;
                OnPropertyChanged(nameof(Bairro));
            }
        }
        /// <summary>
        /// Kept as a string, so any leading zeros survive round trips.
        /// </summary>
        public string CodigoDoMunicipio
        {
            get => codigoDoMunicipio;
            set
            {
                if (string.Equals(codigoDoMunicipio, value, StringComparison.Ordinal))
                    return;
                codigoDoMunicipio = value;
                OnPropertyChanged(nameof(CodigoDoMunicipio));
            }
        }
        public string NomeDoMunicipio
        {
            get => nomeDoMunicipio;
            set
            {
                if (string.Equals(nomeDoMunicipio, value, StringComparison.Ordinal))
                    return;
                nomeDoMunicipio = value;
                OnPropertyChanged(nameof(NomeDoMunicipio));
            }
        }
        public string SiglaDoEstado
        {
            get => siglaDoEstado;
            set
            {
                if (string.Equals(siglaDoEstado, value, StringComparison.Ordinal))
                    return;
                siglaDoEstado = value;
                OnPropertyChanged(nameof(SiglaDoEstado));
            }
        }
        /// <summary>
        /// A postal code with or without a hyphen is stored and compared as given, so the two forms
        /// count as different values.
        /// </summary>
        public string Cep
        {
            get => cep;
            set
            {
                if (string.Equals(cep, value, StringComparison.Ordinal))
                    return;
                cep = value;
                OnPropertyChanged(nameof(Cep));
            }
        }
        /// <summary>
        /// Same pattern as above; a case-only change still notifies.
        /// </summary>
        public string InscricaoEstadual
        {
            get => inscricaoEstadual;
            set
            {
                if (string.Equals(inscricaoEstadual, value, StringComparison.Ordinal))
                    return;
                inscricaoEstadual = value;
                OnPropertyChanged(nameof(InscricaoEstadual));
            }
        }
    }
}
