/*
 * Holds a client/supplier category with an id, a timestamp, a name and an active flag, serialized
 * under short data-contract names. It offers a name check and can copy its values into another
 * instance or into a new one.
 */
using System;
using System.Runtime.Serialization;
using DataTransfer.DTO;
using System.Text;

namespace DataTransfer.DTO
{
    /// <summary>
    /// The contract and member names (DC072, A to D) form the wire format. Renaming the C#
    /// properties leaves it unchanged, but changing these strings alters it.
    /// </summary>
    [DataContract(Name = "DC072", Namespace = "")]
    public class CategoriaDeClienteFornecedorDTO : DTOBase
    {
        private System.Int32 id;
        [DataMember(Name = "A")]
        public System.Int32 Id { get { return id; } set { if (id == value) { return; } id = value; OnPropertyChanged(Constants.NomesDasPropriedades.Id); } }
        private byte[] timeStamp;
        [DataMember(Name = "B")]
        public byte[] TimeStamp { get { return timeStamp; } set { if (object.Equals(timeStamp, value)) { return; } timeStamp = value; OnPropertyChanged(Constants.NomesDasPropriedades.TimeStamp); } }
        private System.String nome;        
        [DataMember(Name = "C")]
        public System.String Nome { get { return nome; } set { if (string.Equals(nome, value, StringComparison.Ordinal)) { return; } nome = value; OnPropertyChanged(Constants.NomesDasPropriedades.Nome); } }
        private bool ativa;
        [DataMember(Name = "D")]
        public bool Ativa { get { return ativa; } set { if (ativa == value) { return; } ativa = value; OnPropertyChanged(Constants.NomesDasPropriedades.Ativa); } }

        /// <summary>
        /// Gathers messages into one text and throws a single Exception. Only a null or empty name
        /// fails, so a name made of spaces passes.
        /// </summary>
        public void Valida()
        {
            var erros = new StringBuilder();

            if (string.IsNullOrEmpty(Nome))
            {
                erros.AppendLine("Nome não informado!");
            }

            if (erros.Length > 0)
            {
                throw new Exception(erros.ToString());
            }
        }

        /// <summary>
        /// Copies through the setters, so the destination raises PropertyChanged for each differing
        /// field in this order. Both objects then share one TimeStamp array.
        /// </summary>
        public static void Copia(CategoriaDeClienteFornecedorDTO origem, CategoriaDeClienteFornecedorDTO destino)
        {
            destino.Ativa = origem.Ativa;
            destino.Id = origem.Id;
            destino.Nome = origem.Nome;
            destino.TimeStamp = origem.TimeStamp;
        }

        /// <summary>
        /// The clone is built by Copia, so it shares the source's TimeStamp array.
        /// </summary>
        public CategoriaDeClienteFornecedorDTO Clona()
        {
            var novoDto = new CategoriaDeClienteFornecedorDTO();

            Copia(this, novoDto);

            return novoDto;
        }        
    }
}
