/*
 * Moves the repeated granja and motorista names out of each order record into lookup dictionaries,
 * so that each name is serialized once. Normaliza runs after Itens holds names. It builds Granjas
 * keyed by IdGranja, and Motoristas keyed by a hash of the motorista name that is also written
 * into each item. Denormaliza runs once Itens and both dictionaries are present and writes the
 * names back into the items. A motorista is optional: a null name gives a null hash and no
 * dictionary entry. The three collection setters raise change notification through the base class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace DataTransfer.DTO
{
    public class OrdensDeCarregamentoDeRacoesDTO : DTOBase
    {

        [DataContract (Name = "DC224", Namespace = "")]
        public class Item
        {
            /// <summary>
            /// The backing fields hold dates labeled as UTC by the setters below.
            /// </summary>
            private DateTime dataDeEmissao;
            private DateTime? dataDeEmbarque;
            private DateTime? dataDeEntrega;

            [DataMember (Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }
            [DataMember (Name = "B", EmitDefaultValue = false)]
            public DateTime DataDeEmissao 
            {
                get { return dataDeEmissao; }
                // SpecifyKind only relabels the Kind and does not shift the clock time, so a local
                // 10:00 stays 10:00, now marked UTC.
                set { dataDeEmissao = DateTime.SpecifyKind(value, DateTimeKind.Utc); }
            }
            [DataMember (Name = "C", EmitDefaultValue = false)]
            public int IdGranja { get; set; }
            [DataMember (Name = "D", EmitDefaultValue = false)]
            public DateTime? DataDeEmbarque
            {
                get { return dataDeEmbarque; }
                // Null passes through unchanged, and a value is relabeled as UTC the same way as
                // DataDeEmissao.
                set { dataDeEmbarque = (value.HasValue) ? DateTime.SpecifyKind(value.Value, DateTimeKind.Utc) : value; }
            }
            [DataMember (Name = "E", EmitDefaultValue = false)]
            public DateTime? DataDeEntrega
            {
                get { return dataDeEntrega; }
                set { dataDeEntrega = (value.HasValue) ? DateTime.SpecifyKind(value.Value, DateTimeKind.Utc) : value; }
            }
            [DataMember (Name = "F", EmitDefaultValue = false)]
            public int? HashDoMotorista { get; set; }
            [DataMember (Name = "G", EmitDefaultValue = false)]
            public string PlacaDoVeiculo { get; set; }
            [DataMember (Name = "H", EmitDefaultValue = false)]
            public decimal QuantidadeTotal { get; set; }
            [DataMember (Name = "I", EmitDefaultValue = false)]
            public int? IdPesagem { get; set; }
            [DataMember (Name = "J", EmitDefaultValue = false)]
            public int? NumeroDoTicket { get; set; }
            [DataMember (Name = "K", EmitDefaultValue = false)]
            public int? PesoBalanca { get; set; }
            // Nao serializar 
            [IgnoreDataMember]
            public string NomeDaGranja { get; set; }

            [IgnoreDataMember]
            public string NomeDoMotorista { get; set; }

        }

        [DataContract (Name = "DC224a", Namespace = "")]
        public class Granja
        {
            [DataMember (Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }
            [DataMember (Name = "B", EmitDefaultValue = false)]
            public string Nome { get; set; }
        }

        [DataContract (Name = "DC224b", Namespace = "")]
        public class Motorista
        {
            [DataMember (Name = "A", EmitDefaultValue = false)]
            public int Hash { get; set; }
            [DataMember (Name = "B", EmitDefaultValue = false)]
            public string Nome { get; set; }
        }

        private List<Item> itens;
        private Dictionary<int, Granja> granjas;
        private Dictionary<int, Motorista> motoristas;

        public List<Item> Itens
        {
            get { return itens; }
            set
            {
                // object.Equals compares these collections by reference. Reassigning the same
                // instance raises nothing, while a new list with equal contents still raises a
                // notification.
                if (Equals(itens, value)) return;
                itens = value;
                RaisePropertyChanged(() => Itens);
            }
        }
        public Dictionary<int, Granja> Granjas
        {
            get { return granjas; }
            set
            {
                if (Equals(granjas, value)) return;
                granjas = value;
                RaisePropertyChanged(() => Granjas);
            }
        }
        public Dictionary<int, Motorista> Motoristas
        {
            get { return motoristas; }
            set
            {
                if (Equals(motoristas, value)) return;
                motoristas = value;
                RaisePropertyChanged(() => Motoristas);
            }
        }

        public void Normaliza()
        {
            normalizaGranjas();
            normalizaMotoristas();
        }

        public void Denormaliza()
        {
            foreach (var item in Itens)
            {
                item.NomeDaGranja = Granjas[item.IdGranja].Nome;
                // An item without a hash gets a null name and skips the lookup. Any other item
                // throws KeyNotFoundException if its hash is missing from Motoristas.
                item.NomeDoMotorista = (item.HashDoMotorista == null) ? null : Motoristas[item.HashDoMotorista.Value].Nome;
            }
        }

        private void normalizaGranjas()
        {
            // Produces one Granja per distinct (id, name) pair. An id paired with two different
            // names reaches ToDictionary twice and throws ArgumentException. Assigning through
            // Granjas raises a change notification.
            var codigosENomesGranjas = from item in Itens
                                       group item by new { Id = item.IdGranja, Nome = item.NomeDaGranja }
                                            into grupo
                                       select new Granja
                                       {
                                           Id = grupo.Key.Id,
                                           Nome = grupo.Key.Nome
                                       };

            Granjas = codigosENomesGranjas.ToDictionary(c => c.Id);
        }

        private void normalizaMotoristas()
        {
            // Items without a driver get a null HashDoMotorista.
            foreach (var item in Itens)
            {
                // The previous hash is always overwritten, so a renamed motorista gets a new key.
                // Two different names with equal hashes would make ToDictionary throw.
                item.HashDoMotorista = (item.NomeDoMotorista == null) ? (int?)null : item.NomeDoMotorista.GetHashCode();
            }

            var codigosENomesMotoristas = from item in Itens
                                          where item.HashDoMotorista != null
                                          group item by new { Hash = item.HashDoMotorista.Value, Nome = item.NomeDoMotorista }
                                       into grupo
                                          select new Motorista
                                          {
                                              Hash = grupo.Key.Hash,
                                              Nome = grupo.Key.Nome
                                          };

            Motoristas = codigosENomesMotoristas.ToDictionary(c => c.Hash);
        }

        /// <summary>
        /// Passes the property expression to the base class OnPropertyChanged, and is used by the
        /// three collection setters above.
        /// </summary>
        protected void RaisePropertyChanged<T>(System.Linq.Expressions.Expression<Func<T>> expression) => OnPropertyChanged(expression);
    }
}
