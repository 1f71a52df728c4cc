/*
 * Carries the data of one bank payment slip as plain settable properties, with no change
 * notification and no validation. Only the two dates are normalized on assignment, and the payer
 * document number is derived from the CNPJ and CPF fields.
 */
namespace DataTransfer.DTO
{
    using System;

    public class BoletoBancarioDTO
    {
        private DateTime dataDoDocumento;
        private DateTime dataDeVencimento;

        public int Id { get; set; }
        public int IdContaCorrente { get; set; }
        public int IdNotaFiscal { get; set; }
        /// <summary>
        /// The only nullable id here; every other id defaults to 0 when unset.
        /// </summary>
        public int? IdFatura { get; set; }        
        public int IdEmpresa { get; set; }        
        public string CodigoDoBanco { get; set; }        
        public string CodigoDaAgencia { get; set; }        
        public string NumeroDaContaCorrente { get; set; }        
        public int Posto { get; set; }        
        public string CodigoDoCedente { get; set; }        
        public string NossoNumero { get; set; }        
        public string NossoNumeroCompleto { get; set; }        
        public int IdContaAReceber { get; set; }        
        public string NumeroDocumento { get; set; }        
        public string NumeroParcela { get; set; }        
        public string Demonstrativo { get; set; }        
        public string NomeDoSacado { get; set; }        
        public string CNPJDoSacado { get; set; }        
        public string CPFDoSacado { get; set; }
        /// <summary>
        /// Returns the CNPJ whenever it is non-null, else the CPF. An empty CNPJ string still wins,
        /// so CNPJ "" with a CPF set yields "" rather than the CPF.
        /// </summary>
        public string CNPJCPFDoSacado { get { return (CNPJDoSacado ?? CPFDoSacado); } }
        public string EnderecoDoSacado { get; set; }        
        public string BairroDoSacado { get; set; }        
        public string CidadeDoSacado { get; set; }        
        public string EstadoDoSacado { get; set; }        
        public string CepDoSacado { get; set; }

        public DateTime DataDoDocumento
        {
            get { return dataDoDocumento; }
            set
            {
                // Marks the value as UTC without shifting it, so a local midnight stays midnight
                // and is only flagged as UTC; every assignment rewrites the field, even with an
                // equal value.
                dataDoDocumento = DateTime.SpecifyKind(value, DateTimeKind.Utc);
            }
        }

        public DateTime DataDeVencimento
        {
            get { return dataDeVencimento; }
            set
            {
                // Same relabelling as the document date: the clock time is kept and only the Kind
                // changes to UTC.
                dataDeVencimento = DateTime.SpecifyKind(value, DateTimeKind.Utc);
            }
        }

        public decimal Valor { get; set; }
        public decimal ValorAbatimento { get; set; }
        public decimal ValorDesconto { get; set; }
        public decimal ValorMulta { get; set; }
        public decimal ValorJuros { get; set; }
        public decimal ValorOutrosAcrescimos { get; set; }
        /// <summary>
        /// Stored as assigned; nothing in this class computes it from Valor and the discount, fine,
        /// interest or other amounts.
        /// </summary>
        public decimal ValorFinal { get; set; }
        public string Aceite { get; set; }        
        public string TipoDeDocumento { get; set; }        
        public string InstrucoesCaixa { get; set; }        
        public string NomeLogotipo { get; set; }        
        public string SituacaoDeRegistro { get; set; }        
        public bool IsProtestar { get; set; }        
        public int DiasProtesto { get; set; }        
        public string CodigoDaCarteiraDeCobranca { get; set; }        
        public string LogradouroDoSacado { get; set; }        
        public string NumeroDoEnderecoDoSacado { get; set; }        
        public string ComplementoDoEnderecoDoSacado { get; set; }        
        public string NomeDoMunicipioDoSacado { get; set; }        
        public string SiglaDoEstadoDoSacado { get; set; }        
        public string EmailDoSacado { get; set; }
        /// <summary>
        /// Held by reference, so a member-wise copy of this DTO shares the same beneficiary object.
        /// </summary>
        public BeneficiarioFinalDTO BeneficiarioFinal { get; set; }
    }
}
