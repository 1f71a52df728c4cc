/*
 * Describes a note attached to an object, serialized under short member names, with its creation
 * and optional change dates labelled as UTC. Copia transfers every member from one instance to
 * another.
 */
using System;
using System.Runtime.Serialization;

namespace DataTransfer.DTO
{
    /// <summary>
    /// Members A, F, G, H and J use the default EmitDefaultValue and are always written. The others
    /// are omitted at their default, so an IdVinculo of 0 or a null IdMotivo does not appear.
    /// </summary>
    [DataContract(Name = "DC179", Namespace = "")]
    public class AnotacaoDTO
    {
        [DataMember(Name = "A")]
        public int Id { get; set; }
        [DataMember(Name = "B", EmitDefaultValue = false)]
        public Byte[] Timestamp { get; set; }
        [DataMember(Name = "C", EmitDefaultValue = false)]
        public int? IdMotivo { get; set; }
        [DataMember(Name = "D", EmitDefaultValue = false)]
        public int IdVinculo { get; set; }
        [DataMember(Name = "E", EmitDefaultValue = false)]
        public int IdObjeto { get; set; }
        private DateTime dataDeCriacao;
        [DataMember(Name = "F")]
        public DateTime DataDeCriacao { get { return dataDeCriacao; } set { dataDeCriacao = DateTime.SpecifyKind(value, DateTimeKind.Utc); ; } }
        [DataMember(Name = "G")]
        public int IdUsuario { get; set; }
        [DataMember(Name = "H")]
        public string Texto { get; set; }
        private DateTime? dataDeAlteracao;
        [DataMember(Name = "I", EmitDefaultValue = false)]
        public DateTime? DataDeAlteracao { get { return dataDeAlteracao; } set { dataDeAlteracao = value == null ? (DateTime?)null : DateTime.SpecifyKind(value.Value, DateTimeKind.Utc); } }
        [DataMember(Name = "J")]
        public string NomeDoUsuario { get; set; }

        /// <summary>
        /// Copies all ten members. Timestamp ends up as the same array in both objects, and the
        /// dates run through the setters again.
        /// </summary>
        public static void Copia(AnotacaoDTO origem, AnotacaoDTO destino)
        {
            destino.DataDeAlteracao = origem.DataDeAlteracao;
            destino.DataDeCriacao = origem.DataDeCriacao;
            destino.Id = origem.Id;
            destino.IdMotivo = origem.IdMotivo;
            destino.IdObjeto = origem.IdObjeto;
            destino.IdUsuario = origem.IdUsuario;
            destino.IdVinculo = origem.IdVinculo;
            destino.NomeDoUsuario = origem.NomeDoUsuario;
            destino.Texto = origem.Texto;
            destino.Timestamp = origem.Timestamp;
        }
    }
}
