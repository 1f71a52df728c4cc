/*
 * Carries an animal's identifying fields plus a list of dated money movements. Only the nested
 * Item is a data contract, so Itens entries serialize under one-letter member names while the
 * outer properties carry no contract attributes.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Constants.VO;
using Infra.TypeExtension;

namespace DataTransfer.DTO
{
    public class CustosDeAnimalDTO
    {
        public int IdAnimal { get; set; }
        public string CodigoDoAnimal { get; set; }
        public string CategoriaDoAnimal { get; set; }
        public string RacaDoAnimal { get; set; }
        public string ProcedenciaDoAnimal { get; set; }

        [DataContract(Name = "DC245", Namespace = "")]
        public class Item
        {
            /// <summary>
            /// This is a backing field so that the setter can run every assigned date through ToUtc
            /// before storing it.
            /// </summary>
            DateTime data;
            [DataMember(Name = "A")]
            public int IdMovimento { get; set; }
            [DataMember(Name = "B")]
            public DateTime Data { get { return data; } set { data = value.ToUtc(); } }
            [DataMember(Name = "C")]
            public int IdTipoDeMovimento { get; set; }
            [DataMember(Name = "D")]
            public string Historico { get; set; }
            [DataMember(Name = "E")]
            public string NomeDoLocal { get; set; }
            [DataMember(Name = "F")]
            public decimal Valor { get; set; }
            /// <summary>
            /// Looked up from IdTipoDeMovimento on each read and not marked DataMember, so it is
            /// never serialized and always follows the current id.
            /// </summary>
            public TipoDeMovimentoDeRebanhoVO TipoDeMovimento { get { return TipoDeMovimentoDeRebanhoVO.Tipo(IdTipoDeMovimento); }}
         }

        public List<Item> Itens { get; set; }
    }
}
