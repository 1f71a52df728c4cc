/*
 * Holds a check waiting to be issued, serialized as data contract "DC200" with one-letter member
 * names. Zero, false and null members are left out of the output. Copia copies every property from
 * one instance onto another.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace DataTransfer.DTO
{    
    [Serializable]
    [DataContract(Namespace="", Name="DC200")]
    public class ChequeAEmitirDTO
	{
        [DataMember(Name = "A", EmitDefaultValue = false)]
		public int Id { get; set; }
        [DataMember(Name = "B", EmitDefaultValue = false)]
        public byte[] TimeStamp { get; set; }
        [DataMember(Name = "C", EmitDefaultValue = false)]
        public int IdContaCorrente { get; set; }
        [DataMember(Name = "D", EmitDefaultValue = false)]
        public DateTime Data { get { return data; } set { data = DateTime.SpecifyKind(value, DateTimeKind.Utc); } }
        [DataMember(Name = "E", EmitDefaultValue = false)]
        public int? IdClienteFornecedor { get; set; }
        [DataMember(Name = "F", EmitDefaultValue = false)]
        public string NomeDoFavorecido { get; set; }
        [DataMember(Name = "G", EmitDefaultValue = false)]
        public decimal Valor { get; set; }
        [DataMember(Name = "H", EmitDefaultValue = false)]
        public List<int> IdsContasAPagar { get; set; }
        
        /// <summary>
        /// Starts as today's date marked UTC, matching what the setter would store.
        /// </summary>
        private DateTime data = DateTime.SpecifyKind(DateTime.Today, DateTimeKind.Utc);

        public static void Copia(ChequeAEmitirDTO origem, ChequeAEmitirDTO destino)
        {
            destino.Data = origem.Data;
            destino.Id = origem.Id;
            destino.IdClienteFornecedor = origem.IdClienteFornecedor;
            destino.IdContaCorrente = origem.IdContaCorrente;
            destino.NomeDoFavorecido = origem.NomeDoFavorecido;
            // Copies the array reference, so both instances share one byte array.
            destino.TimeStamp = origem.TimeStamp;
            destino.Valor = origem.Valor;
            // A new list is built so later edits to either list stay separate; when the source
            // list is null, the destination keeps whatever list it already had.
            if (origem.IdsContasAPagar != null)
                destino.IdsContasAPagar = origem.IdsContasAPagar.ToList();
        }
	}
}
