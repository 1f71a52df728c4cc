/*
 * Carries a list of rural property items together with a lookup of municipalities keyed by id.
 * Each item's municipality name, state and code are excluded from data contract serialization.
 * Normaliza gathers them from the items into Municipios, and Denormaliza copies them back onto
 * each item by IdMunicipio, so the ignored fields can be rebuilt on items restored without them.
 * The property setters report changes through the inherited OnPropertyChanged.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace DataTransfer.DTO
{
    public class ImoveisRuraisDTO : DTOBase
    {
        private List<Item> m_itens;
        private Dictionary<int, Municipio> m_municipios;

        public List<Item> Itens
        {
            get { return m_itens; }
            set
            {
                // This is a reference comparison, so reassigning the same list instance after
                // editing it in place raises no change.
                if (Equals(m_itens, value)) return;
                m_itens = value;
                onChanged(ks.Itens);
            }
        }

        public Dictionary<int, Municipio> Municipios
        {
            get { return m_municipios; }
            set
            {
                if (Equals(m_municipios, value)) return;
                m_municipios = value;
                onChanged(ks.Municipios);
            }
        }

        /// <summary>
        /// With EmitDefaultValue off, null, zero and false members are left out of the output and
        /// read back as those defaults; for example, IsHabilitadoParaLancamentos set to false is
        /// simply not written.
        /// </summary>
        [DataContract(Name = "DC250a",Namespace = "")]
        public class Item
        {
            [DataMember(Name="A", EmitDefaultValue = false)]
            public int Id { get; set; }

            [DataMember(Name = "E", EmitDefaultValue = false)]
            public string Matricula { get; set; }

            [DataMember(Name = "F", EmitDefaultValue = false)]
            public string Nirf { get; set; }

            [DataMember(Name = "G", EmitDefaultValue = false)]
            public string Caepf { get; set; }

            [DataMember(Name = "H", EmitDefaultValue = false)]
            public int? IdInscricaoEstadual { get; set; }

            [DataMember(Name = "I", EmitDefaultValue = false)]
            public string NumeroDaInscricaoEstadual { get; set; }

            [DataMember(Name = "J", EmitDefaultValue = false)]
            public bool IsImovelPrincipalDaInscricao { get; set; }

            [DataMember(Name = "K", EmitDefaultValue = false)]
            public bool IsHabilitadoParaLancamentos { get; set; }

            [DataMember(Name = "L", EmitDefaultValue = false)]
            public string Nome { get; set; }

            [DataMember(Name = "M", EmitDefaultValue = false)]
            public string Endereco { get; set; }

            [DataMember(Name = "N", EmitDefaultValue = false)]
            public string Numero { get; set; }

            [DataMember(Name = "O", EmitDefaultValue = false)]
            public string Complemento { get; set; }

            [DataMember(Name = "P", EmitDefaultValue = false)]
            public string Bairro { get; set; }

            [DataMember(Name = "Q", EmitDefaultValue = false)]
            public int IdMunicipio { get; set; }

            [DataMember(Name = "R", EmitDefaultValue = false)]
            public string Cep { get; set; }

            /// <summary>
            /// Not serialized. Denormaliza fills it from Municipios, and Normaliza reads it to
            /// build that dictionary.
            /// </summary>
            [IgnoreDataMember]
            public string NomeDoMunicipio { get; set; }

            [IgnoreDataMember]
            public string CodigoIbgeDoMunicipio { get; set; }

            [IgnoreDataMember]
            public string SiglaDoEstado { get; set; }

            /// <summary>
            /// Not marked as a data member, so it is not serialized. Null parts concatenate as
            /// empty: Matricula "12" with Nome null gives "12 - ".
            /// </summary>
            public string Descricao
            {
                get { return Matricula + " - " + Nome; }
            }
        }

        [DataContract(Name = "DC250b", Namespace = "")]
        public class Municipio
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Nome { get; set; }

            [DataMember(Name = "C", EmitDefaultValue = false)]
            public string SiglaDoEstado { get; set; }

            [DataMember(Name = "D", EmitDefaultValue = false)]
            public string CodigoIbge { get; set; }
        }

        public void Normaliza()
        {
            normalizaMunicipios();
        }

        /// <summary>
        /// Itens and Municipios must both be set, or the loop or the lookup throws. Items whose
        /// IdMunicipio has no entry keep their current municipality fields.
        /// </summary>
        public void Denormaliza()
        {
            foreach (var item in Itens)
            {
                if (Municipios.ContainsKey(item.IdMunicipio))
                {
                    Municipio municipio = Municipios[item.IdMunicipio];
                    item.NomeDoMunicipio = municipio.Nome;
                    item.SiglaDoEstado = municipio.SiglaDoEstado;
                    item.CodigoIbgeDoMunicipio = municipio.CodigoIbge;
                }
            }
        }

        /// <summary>
        /// Groups by all four municipality fields, then keys the groups by id. Two items with
        /// IdMunicipio 7 and equal fields collapse into one entry. If one item says name X and
        /// another says Y for id 7, two groups share key 7 and ToDictionary throws
        /// ArgumentException. The result replaces Municipios with a new dictionary.
        /// </summary>
        private void normalizaMunicipios()
        {
            IEnumerable<Municipio> municipios = Itens
                .GroupBy(item => new { item.IdMunicipio, item.NomeDoMunicipio, item.SiglaDoEstado, item.CodigoIbgeDoMunicipio })
                .Select(grupo => new Municipio { Id = grupo.Key.IdMunicipio, Nome = grupo.Key.NomeDoMunicipio, SiglaDoEstado = grupo.Key.SiglaDoEstado, CodigoIbge = grupo.Key.CodigoIbgeDoMunicipio });

            Municipios = municipios.ToDictionary(i => i.Id);
        }

        protected void onChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs) => OnPropertyChanged(eventArgs);
    }
}
