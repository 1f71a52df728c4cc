/*
 * Carries accounts payable and receivable rows as a BindingList of items, each with document,
 * parcel, parties, due date, amounts in local and foreign currency, and an IsSaldo flag.
 */
using System;
using System.ComponentModel;

namespace DataTransfer.DTO
{
    /// <summary>
    /// DTO que representa as Contas à pagar e Receber. Pode ser utilizada em qualquer tela que precise por Contas à pagar e Receber
    /// </summary>
    public class RelatorioDeContasAPagareReceberDTO
    {

        /// <summary>
        /// Item do retorno, para cada linha existente.
        /// </summary>
        public class Item
        {
            public string Documento
            {
                get; set;
            }

            public string NumeroParcela
            {
                get; set;
            }

            public string NomeEmpresa
            {
                get; set;
            }

            public string NomeFornecedor
            {
                get; set;
            }

            public string Observacao
            {
                get; set;
            }

            public DateTime? DataVencimento
            {
                get; set;
            }

            /// <summary>
            /// Payable and receivable amounts are separate nullable fields, so either one can be
            /// null on its own.
            /// </summary>
            public decimal? ValorPagar
            {
                get; set;
            }

            public decimal? ValorReceber
            {
                get; set;
            }

            public string NomeDaMoeda
            {
                get; set;
            }

            public decimal? ValorPagarEmMoedaEstrangeira
            {
                get; set;
            }
            
            public decimal? ValorReceberEmMoedaEstrangeira
            {
                get; set;
            }

            public bool IsSaldo
            {
                get; set;
            }


        }

        /// <summary>
        /// The setter stores any value, including null, without any notification; replacing the
        /// list does not carry the old items over.
        /// </summary>
        public BindingList<Item> Itens
        {
            get
            {
                return this.itens;
            }

            set
            {
                this.itens = value;
            }
        }
        /// <summary>
        /// Initialised here so that Itens is non-null on a new object and rows can be added
        /// straight away.
        /// </summary>
        private BindingList<Item> itens = new BindingList<Item>();

    }

}
