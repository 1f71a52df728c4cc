/*
 * Models a ration order as a bindable object: header values such as the id, a byte-array
 * TimeStamp, issue and cancellation dates, the farm's id and name and a note, plus a list of
 * ItemDTO lines. Each header setter returns early on an equal value, and otherwise stores the
 * value and raises PropertyChanged. The two dates are normalized through ToUtc before they are
 * stored. Item lines are plain records without notifications, and each line computes its remaining
 * balance on read.
 */
using Infra.TypeExtension;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DataTransfer.DTO
{
    public class PedidoDeRacaoDTO : INotifyPropertyChanged
    {
        public int Id
        {
            get => id;
            set
            {
                if (id == value) return;

                id = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Id)));
            }
        }
        private int id;
        public Byte[] TimeStamp
        {
            get => timeStamp;
            set
            {
                // Compares array references, so an equal-content array in a new instance still
                // raises the event.
                if (object.Equals(timeStamp, value)) return;

                timeStamp = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(TimeStamp)));
            }
        }
        private byte[] timeStamp;
        public DateTime DataDeEmissao
        {
            get => dataDeEmissao;
            set
            {
                // The check compares the incoming value before ToUtc with the stored value after
                // it. DateTime equality ignores Kind, so only a change in ticks gets past the
                // check.
                if (DateTime.Equals(dataDeEmissao, value)) return;

                dataDeEmissao = value.ToUtc();
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DataDeEmissao)));
            }
        }
        private DateTime dataDeEmissao;
        public DateTime? DataDeCancelamento
        {
            get => dataDeCancelamento;
            set
            {
                // Nullable.Equals treats two nulls as equal and a null against a value as
                // different, so both clearing the date and setting it for the first time raise the
                // event.
                if (Nullable.Equals(dataDeCancelamento, value)) return;

                // A null value is stored without calling ToUtc.
                dataDeCancelamento = value?.ToUtc();
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DataDeCancelamento)));
            }
        }
        private DateTime? dataDeCancelamento;
        public int IdGranja
        {
            get => idGranja;
            set
            {
                if (idGranja == value) return;

                idGranja = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdGranja)));
            }
        }
        private int idGranja;
        public string Observacao
        {
            get => observacao;
            set
            {
                if (string.Equals(observacao, value, StringComparison.Ordinal)) return;

                observacao = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Observacao)));
            }
        }
        private string observacao;
        public string NomeDaGranja
        {
            get => nomeDaGranja;
            set
            {
                if (string.Equals(nomeDaGranja, value, StringComparison.Ordinal)) return;

                nomeDaGranja = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NomeDaGranja)));
            }
        }
        private string nomeDaGranja;
        public List<ItemDTO> Itens
        {
            get => itens;
            set
            {
                // Compares references: replacing the list raises the event, but editing the items
                // of the current list does not.
                if (object.Equals(itens, value)) return;

                itens = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Itens)));
            }
        }
        private List<ItemDTO> itens;

        #region Constructors
        public PedidoDeRacaoDTO() { }
        #endregion

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }

        public class ItemDTO
        {
            public int Id { get; set; }
            /// <summary>
            /// No code here ties IdPedidoDeRacao to the Id of the enclosing order.
            /// </summary>
            public int IdPedidoDeRacao { get; set; }
            public int IdItemDeEstoque { get; set; }
            public int Numero { get; set; }
            public int Quantidade { get; set; }
            public decimal QuantidadePorBatelada { get; set; }
            public decimal QuantidadeAjustada { get; set; }
            public string NomeDoItemDeEstoque { get; set; }
            public decimal QuantidadeProgramada { get; set; }
            public decimal QuantidadeEmbarcada { get; set; }
            public decimal QuantidadeEntregue { get; set; }
            /// <summary>
            /// Computed on each read, with no setter or notification. For example,
            /// QuantidadeAjustada 12.5 and QuantidadeProgramada 4 give 8.5, and the result goes
            /// negative when more is programmed than adjusted.
            /// </summary>
            public decimal SaldoAProduzir => QuantidadeAjustada - QuantidadeProgramada;
            public bool IsSummary { get; set; }
        }
    }
}
