/*
 * Carries a batch of animals together with a breed lookup and converts between two forms.
 * Normaliza recomputes each animal's category id from its category name and rebuilds Racas from
 * the breed id and name pairs found in Animais. Denormaliza goes the other way and fills each
 * animal's names from the category constants and from Racas. Because only ids travel in the
 * serialized Animal, Racas must hold an entry for every IdRaca present before Denormaliza runs.
 */
using PropertyChanged;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Infra.TypeExtension;
using CategoriasAnimais = Constants.Constants.CategoriasAnimais;

namespace DataTransfer.DTO
{
    [AddINotifyPropertyChangedInterface]
    public class AnimaisDTO
    {
        /// <summary>
        /// Serialized with one-letter member names, and EmitDefaultValue false leaves out members
        /// at their default, so an Id of 0 or a null Codigo is not written at all.
        /// </summary>
        [DataContract(Name = "DC256a", Namespace = "")]
        public class Animal
        {
            /// <summary>
            /// The three date fields are only assigned through their property setters, which pass
            /// each value through ToUtc.
            /// </summary>
            private DateTime dataDaEntrada;
            private DateTime? dataDaSaida;
            private DateTime? dataDaPesagem;

            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }
            [DataMember(Name = "B", EmitDefaultValue = false)]
            public int IdLocal { get; set; }
            [DataMember(Name = "C", EmitDefaultValue = false)]
            public Int32? IdLote { get; set; }
            [DataMember(Name = "D", EmitDefaultValue = false)]
            public string Codigo { get; set; }
            [DataMember(Name = "E", EmitDefaultValue = false)]
            public string Codigo2 { get; set; }
            [DataMember(Name = "F", EmitDefaultValue = false)]
            public string Codigo3 { get; set; }
            [DataMember(Name = "G", EmitDefaultValue = false)]
            public string CodigoAntigo { get; set; }
            [DataMember(Name = "H", EmitDefaultValue = false)]
            public int IdCategoria { get; set; }
            [DataMember(Name = "I", EmitDefaultValue = false)]
            public int IdRaca { get; set; }
            [DataMember(Name = "J", EmitDefaultValue = false)]
            public string Procedencia { get; set; }
            [DataMember(Name = "K", EmitDefaultValue = false)]
            public DateTime DataDaEntrada { get { return dataDaEntrada; } set { dataDaEntrada = value.ToUtc(); } }
            [DataMember(Name = "L", EmitDefaultValue = false)]
            public DateTime? DataDaSaida { get { return dataDaSaida; } set { dataDaSaida = value.ToUtc(); } }
            [DataMember(Name = "M", EmitDefaultValue = false)]
            public DateTime? DataDaPesagem { get { return dataDaPesagem; } set { dataDaPesagem = value.ToUtc(); } }
            [DataMember(Name = "N", EmitDefaultValue = false)]
            public decimal Peso { get; set; }
            [DataMember(Name = "O", EmitDefaultValue = false)]
            public decimal Valor { get; set; }
            /// <summary>
            /// Neither name is serialized. Normaliza reads them on the sending side, and
            /// Denormaliza rebuilds them on the receiving side.
            /// </summary>
            [IgnoreDataMember]
            public string NomeDaCategoria { get; set; }
            [IgnoreDataMember]
            public string NomeDaRaca { get; set; }
        };

        public class Raca
        {
            public int Id { get; set; }
            public string Nome { get; set; }
        };

        /// <summary>
        /// Keyed by breed Id, matching Animal.IdRaca.
        /// </summary>
        public Dictionary<int, Raca> Racas { get; set; }

        public List<Animal> Animais { get; set; }


        public void Normaliza() {
            normalizaCategorias();
            normalizaRacas();
        }
        /// <summary>
        /// Requires Animais and Racas to be set. The indexer throws KeyNotFoundException for any
        /// IdRaca missing from Racas.
        /// </summary>
        public void Denormaliza() {
            foreach (var animal in Animais)
            {
                animal.NomeDaCategoria = CategoriasAnimais.Nome(animal.IdCategoria);
                animal.NomeDaRaca = Racas[animal.IdRaca].Nome;
            }
        }

        private void normalizaCategorias() {
            foreach (var animal in Animais)
            {
                // Overwrites any existing IdCategoria with the id looked up from the name.
                animal.IdCategoria = CategoriasAnimais.Id(animal.NomeDaCategoria);
            }
        }
        private void normalizaRacas()
        {
            // The anonymous key compares both fields, so animals sharing IdRaca 3 and the name
            // "Nelore" collapse into one Raca. The same id paired with two different names gives
            // two groups, and ToDictionary then throws ArgumentException on the duplicate key.
            var lista = Animais.GroupBy(animal => new { IdRaca = animal.IdRaca, NomeDaRaca = animal.NomeDaRaca })
                .Select(grupo => new Raca { Id = grupo.Key.IdRaca, Nome = grupo.Key.NomeDaRaca });
            Racas = lista.ToDictionary(r => r.Id);
        }
    }
}
