/*
 * Data contract for a reception cost table. It holds the table's identity, a byte-array timestamp,
 * the linked stock item, a name and an active flag, plus a list of bands. Each band gives a
 * moisture value with its cost per tonne and retention percentage. Serialized member names are
 * single letters, so renaming a C# property keeps the wire format, but changing a Name value
 * breaks it.
 */
namespace DataTransfer.DTO
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using PropertyChanged;

    /// <summary>
    /// The contract name is fixed here and the namespace is empty, so the serialized shape does not
    /// depend on the C# class name or namespace.
    /// </summary>
    [DataContract(Namespace = "", Name = "DC075")]
	[AddINotifyPropertyChangedInterface]
    public class TabelaDeCustosDeRecepcaoDTO
    {
        [DataMember( Name = "A")]
        public int Id { get; set; }

        [DataMember( Name = "B")]
        public byte[] TimeStamp { get; set; }

        [DataMember( Name = "C")]
        public int IdItemDeEstoque { get; set; }

        [DataMember( Name = "D")]
        public string Nome { get; set; }

        [DataMember( Name = "E")]
        public bool Ativa { get; set; }

        /// <summary>
        /// The list carries no ordering or range rule in this class; any band lookup by moisture
        /// has to be done by the code that consumes the list.
        /// </summary>
        [DataMember( Name = "F")]
        public List<Faixa> Faixas { get; set; }
		
		/// <summary>
		/// Nested band contract; IdTabela refers back to the owning table's Id.
		/// </summary>
		[DataContract(Namespace = "", Name = "DC076")]
        [AddINotifyPropertyChangedInterface]
		public class Faixa
        {
            [DataMember( Name = "A")]
            public int Id { get; set; }

            [DataMember( Name = "B")]
            public int IdTabela { get; set; }

            [DataMember( Name = "C")]
            public decimal Umidade { get; set; }

            [DataMember( Name = "D")]
            public decimal CustoPorTonelada { get; set; }
			
            [DataMember( Name = "E")]
            public decimal PercDeRetencao { get; set; }
		}
	}
}
