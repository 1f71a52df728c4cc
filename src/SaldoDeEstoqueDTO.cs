/*
 * Holds a stock balance for a location, an item and an optional lot on a reference date, keeping
 * the average unit cost in step with quantity and total value. Nested types add a lot record that
 * can be copied or cloned, and a location-item-lot key with a comparer for grouping balances.
 */
using System;
using Infra.TypeExtension;

namespace DataTransfer.DTO
{
    public class SaldoDeEstoqueDTO {

        private decimal quantidade;
        private decimal valor;

        private DateTime dataReferencia;
        
        public int		     IdLocal						{get;set;}
        public int		     IdItem							{get;set;}
        public int?          IdLote                         {get;set;}
        public DateTime      DataReferencia                 {
            get { return dataReferencia; }
            set { dataReferencia = DateTime.SpecifyKind(value, DateTimeKind.Utc); }
        }
        public decimal       Quantidade					    {
            get { return quantidade; }
            // Both the Quantidade and Valor setters recompute CustoMedio, so they can be set in
            // either order; a zero quantity yields zero instead of dividing. Valor 10 and
            // Quantidade 3 give 3.3333, rounded to four places with the default midpoint-to-even
            // rule.
            set {
                quantidade = value;
                CustoMedio = (quantidade == 0 ? 0 : Math.Round(valor / quantidade, 4));
            }
        }
        public decimal       Valor							{
            get { return valor; }
            set
            {
                valor = value;
                CustoMedio = (quantidade == 0 ? 0 : Math.Round(valor / quantidade, 4));
            }
        }
        /// <summary>
        /// Can be set directly, but the next change to Quantidade or Valor overwrites it.
        /// </summary>
        public decimal       CustoMedio                     { get; set; }
        public LoteDTO       Lote                           { get; set; }

        public SaldoDeEstoqueDTO() { }

        public class ChaveLocalItem {

            private readonly int idLocal;
            private readonly int idItem;
            private readonly int? idLote;

            public ChaveLocalItem(int idLocal, int idItem, int? idLote)
            {
                this.idLocal = idLocal;
                this.idItem = idItem;
                this.idLote = idLote;
            }

            /// <summary>
            /// Two null lots compare equal and a null lot differs from lot 0, yet the hash maps
            /// both to 0, so those keys share a bucket but stay distinct.
            /// </summary>
            public class EqualityComparer : System.Collections.Generic.IEqualityComparer<ChaveLocalItem> {
                public bool Equals(ChaveLocalItem x, ChaveLocalItem y) {
                    return x.idLocal == y.idLocal && x.idItem == y.idItem && (!x.idLote.HasValue && !y.idLote.HasValue || x.idLote == y.idLote);
                }

                public int GetHashCode(ChaveLocalItem x) {
                    return x.idLocal ^ x.idItem ^ x.idLote.GetValueOrDefault().GetHashCode();
                }
            }
        }

        public SaldoDeEstoqueDTO(int idLocal, int idItem, DateTime dataReferencia) {
            IdLocal = idLocal;
            IdItem = idItem;
            DataReferencia = dataReferencia;
        }

        public class LoteDTO
        {
            private DateTime? dataDeValidade;
            
            public int      Id                { get; set; }
	        public string   Numero            { get; set; }

            public DateTime? DataDeValidade
	        {
		        get { return dataDeValidade; }
		        set { dataDeValidade = value.ToUtc(); }
	        }

            /// <summary>
            /// Copies field by field; the validity date passes through the destination's setter
            /// again.
            /// </summary>
            public static void Copia(LoteDTO origem, LoteDTO destino)
            {
                destino.DataDeValidade = origem.DataDeValidade;
                destino.Id = origem.Id;
                destino.Numero = origem.Numero;
            }

            public LoteDTO Clona()
            {
                var lote = new LoteDTO();
                Copia(this, lote);
                return lote;
            }
        }
    }
}
