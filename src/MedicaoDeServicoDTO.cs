/*
 * Carries one service measurement against a purchase-order item: ids and TimeStamp, supplier and
 * service text, unit price, contracted, measured and other-measurement quantities, a total, an
 * approval code with justification, and linked invoice items. Both dates are stored through the
 * ToUtc extension, and four read-only flags interpret the approval code.
 */
using Constants.VO;
using Infra.TypeExtension;
using PropertyChanged;
using System;
using System.Collections.Generic;

namespace DataTransfer.DTO
{
    [AddINotifyPropertyChangedInterface]
    public class MedicaoDeServicoDTO
    {

        public int Id
        {
            get;
            set;
        }

        public byte[] TimeStamp
        {
            get;
            set;
        }

        public int IdOrdemDeCompra
        {
            get;
            set;
        }

        public int IdItemDeOrdemDeCompra
        {
            get;
            set;
        }

        /// <summary>
        /// Each date has a backing field so its setter can convert the value before storing it; the
        /// getters return only converted values.
        /// </summary>
        DateTime dataDeElaboracaoDaOrdemDeCompra;
        public DateTime DataDeElaboracaoDaOrdemDeCompra
        {
            get
            {
                return dataDeElaboracaoDaOrdemDeCompra;
            }
            set
            {
                dataDeElaboracaoDaOrdemDeCompra = value.ToUtc();
            }
        }

        DateTime dataDeRealizacao;
        public DateTime DataDeRealizacao
        {
            get
            {
                return dataDeRealizacao;
            }
            set
            {
                dataDeRealizacao = value.ToUtc();
            }
        }

        public string NumeroDoPedido
        {
            get;
            set;
        }

        public string NomeDoFornecedor
        {
            get;
            set;
        }

        public string DiscriminacaoDoServico
        {
            get;
            set;
        }

        public string AbreviaturaDaUnidadeDeMedida
        {
            get;
            set;
        }

        public decimal PrecoUnitario
        {
            get;
            set;
        }

        public decimal QuantidadeContratada
        {
            get;
            set;
        }

        public decimal QuantidadeMedida
        {
            get;
            set;
        }

        public decimal QuantidadeDemaisMedicoes
        {
            get;
            set;
        }

        /// <summary>
        /// Stored as given; nothing in this class derives it from PrecoUnitario and the quantities.
        /// </summary>
        public decimal ValorTotal
        {
            get;
            set;
        }

        /// <summary>
        /// Holds a SituacaoDeAprovacaoVO code, which the flags below read.
        /// </summary>
        public int Aprovacao
        {
            get;
            set;
        }

        public string Justificativa
        {
            get;
            set;
        }

        /// <summary>
        /// Stays null until assigned, since nothing here creates the list.
        /// </summary>
        public List<ItemDeNotaFiscalDTO> ItensDeNotasFiscais
        {
            get;
            set;
        }

        /// <summary>
        /// Each flag compares Aprovacao with one SituacaoDeAprovacaoVO code on every read; a value
        /// matching none of the four codes leaves all of them false.
        /// </summary>
        public bool IsPendente => Aprovacao == SituacaoDeAprovacaoVO.Pendente.Codigo;
        public bool IsAprovada => Aprovacao == SituacaoDeAprovacaoVO.Aprovada.Codigo;
        public bool IsIndeferida => Aprovacao == SituacaoDeAprovacaoVO.Indeferida.Codigo;
        public bool IsCancelada => Aprovacao == SituacaoDeAprovacaoVO.Cancelada.Codigo;

        /// <summary>
        /// A plain nested class without the notification attribute; its ids link an invoice line to
        /// the invoice, the purchase-order item and the measurement, along with the quantity and
        /// value it covers.
        /// </summary>
        public class ItemDeNotaFiscalDTO
        {

            public int Id { get; set; }
            public int IdNota { get; set; }
            public int IdItemDeOrdemDeCompra { get; set; }
            public int IdMedicao { get; set; }
            public int NumeroDaNota { get; set; }
            public decimal Quantidade { get; set; }
            public decimal Valor { get; set; }
        }
    }
}
