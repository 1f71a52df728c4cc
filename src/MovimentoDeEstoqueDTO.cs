/*
 * Carries a stock movement record and its lot between layers. Each date property is written
 * through the ToUtc extension in its setter, so the private backing fields are only filled after
 * that conversion. The nested lot type can copy its values into another lot or into a new one.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using Infra.TypeExtension;
namespace DataTransfer.DTO
{
    public class MovimentoDeEstoqueDTO : INotifyPropertyChanged
    {
        public int Id {get;set;}

        public byte[] TimeStamp {get;set;}

        public int IdItem { get; set; }
        public int IdLocal { get; set; }
        public LoteDTO Lote { get; set; }
        public int IdUsuario { get; set; }
        public DateTime? DataReferencia
        {
            get { return dataReferencia; }
            // Assignment runs through ToUtc before reaching the backing field; the getter returns
            // the stored value unchanged.
            set { dataReferencia = value.ToUtc(); }
        }
        public DateTime DataEHora
        {
            get { return dataEHora; }
            set { dataEHora = value.ToUtc(); }
        }
        public string Natureza { get; set; }
        public string Historico { get; set; }
        public string NumeroDocumento { get; set; }
        public decimal Quantidade { get; set; }
        public decimal Valor { get; set; }
        public decimal CustoMedio { get; set; }
        public string Origem { get; set; }
        public int IdOrigem { get; set; }
        public int IdUnidadeDeMedida { get; set; }

        public decimal Multiplo { get; set; }
        public decimal NumeroDeVolumes { get; set; }
        public int IdUnidadeDeVolume { get; set; }
        public int? IdPesagem { get; set; }

        /// <summary>
        /// IgnoreDataMember keeps the linked item out of data-contract serialization; only IdItem
        /// travels with the movement.
        /// </summary>
        [IgnoreDataMember]
        public ItemDeEstoqueDTO ItemDeEstoque { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// In the DTO this is set to private to force use of initialization with UTC date
        /// </summary>
        private DateTime? dataReferencia;

        /// <summary>
        /// In the DTO this is set to private to force use of initialization with UTC date
        /// </summary>
        private DateTime dataEHora;
        
        public class LoteDTO : INotifyPropertyChanged
        {

            public int Id { get; set; }

            public byte[] TimeStamp { get; set; }
 
            public string Numero { get; set; }
            public DateTime? DataDeValidade
            {
                get { return dataDeValidade; }
                set { dataDeValidade = value.ToUtc(); }
            }

            public event PropertyChangedEventHandler PropertyChanged;

            /// <summary>
            /// In the DTO this is set to private to force use of initialization with UTC date
            /// </summary>
            private DateTime? dataDeValidade;


            /// <summary>
            /// Overwrites Id, Numero, DataDeValidade and TimeStamp of destino with those of origem.
            /// Both arguments must be non-null, or a NullReferenceException is thrown. The validity
            /// date is assigned through the setter, so it passes ToUtc again.
            /// </summary>
            public static void Copia(LoteDTO origem, LoteDTO destino)
            {
                destino.DataDeValidade = origem.DataDeValidade;
                destino.Id = origem.Id;
                destino.Numero = origem.Numero;
                // ToArray builds a new array, so the two lots never share one TimeStamp buffer; a
                // null TimeStamp stays null.
                destino.TimeStamp = origem.TimeStamp?.ToArray();
            }

            /// <summary>
            /// Returns a separate lot with equal values, filled by Copia.
            /// </summary>
            public LoteDTO Clona()
            {
                LoteDTO ret = new LoteDTO();
                LoteDTO.Copia(this, ret);
                return ret;
            }
        }
    }
}
