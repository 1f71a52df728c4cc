/*
 * Holds a final beneficiary's identity, address and bank account data, and splits the stored
 * account number into its body and its check digit on each read. Copia assigns values field by
 * field from one instance onto another, and Clona builds a fresh instance and fills it through
 * Copia, so both produce the same set of copied values.
 */
using Infra.TypeExtension;

namespace DataTransfer.DTO
{
    public class BeneficiarioFinalDTO
    {
        public int Id { get; set; }
        public string CnpjCpf { get; set; }
        public string Nome { get; set; }
        public string Email { get; set; }
        public string Logradouro { get; set; }
        public string Numero { get; set; }
        public string Complemento { get; set; }
        public string Bairro { get; set; }
        public string Cep { get; set; }
        public string NomeDoMunicipio { get; set; }
        public string SiglaDoEstado { get; set; }
        public string CodigoAgencia { get; set; }
        public string NumeroConta { get; set; }

        public string NumeroContaSemDV
        {
            get
            {
                // Keeps only the digits, so punctuation such as a dash does not count as the check
                // digit; for example, "12345-6" becomes "123456".
                var s = NumeroConta.RemoveNonNumericChars();
                // Drops the last digit, which dvNumeroConta treats as the check digit; "123456"
                // gives "12345".
                return s.Left(s.Length - 1);
            }
        }

        /// <summary>
        /// Takes the last digit after the same digit-only cleanup, so "12345-6" gives "6", matching
        /// the character that NumeroContaSemDV removes.
        /// </summary>
        public string dvNumeroConta => NumeroConta.RemoveNonNumericChars().Right(1);

        /// <summary>
        /// Assigns each listed value from origem onto destino by plain assignment, so both end up
        /// holding the same string references; destino's derived account properties then follow the
        /// NumeroConta it received.
        /// </summary>
        public static void Copia(BeneficiarioFinalDTO origem, BeneficiarioFinalDTO destino)
        {
            destino.Bairro = origem.Bairro;
            destino.Cep = origem.Cep;
            destino.CnpjCpf = origem.CnpjCpf;
            destino.CodigoAgencia = origem.CodigoAgencia;
            destino.Complemento = origem.Complemento;
            destino.Id = origem.Id;
            destino.Logradouro = origem.Logradouro;
            destino.Nome = origem.Nome;
            destino.NomeDoMunicipio = origem.NomeDoMunicipio;
            destino.Numero = origem.Numero;
            destino.NumeroConta = origem.NumeroConta;
            destino.SiglaDoEstado = origem.SiglaDoEstado;
        }

        /// <summary>
        /// The clone is exactly as complete as Copia makes it, since Copia is the only thing that
        /// fills it.
        /// </summary>
        public BeneficiarioFinalDTO Clona()
        {
            var novoBeneficiario = new BeneficiarioFinalDTO();
            Copia(this, novoBeneficiario);
            return novoBeneficiario;
        }
    }
}
