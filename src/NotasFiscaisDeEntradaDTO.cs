/*
 * Keeps a list of Nota records next to Id-keyed dictionaries of the Empresa, Fornecedor, Municipio
 * and other objects those records point to. Normaliza walks Notas and rebuilds six of those
 * dictionaries from each record's attached objects, collapsing repeats into one entry per Id.
 * Denormaliza goes the other way and reattaches objects to each record by looking its Id fields up
 * in the dictionaries. Only a Nota's Id and scalar fields are data members, while its object
 * references are ignored by the serializer, so the dictionaries carry the shared objects. Every
 * property setter raises PropertyChanged when a different instance is assigned.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;

namespace DataTransfer.DTO
{
    /// <summary>
    /// A round trip depends on each Nota's Id fields matching the Id of the object it points to.
    /// Normaliza reads only the attached objects and keys the dictionaries by their Id, while
    /// Denormaliza reads only the Id fields. A record whose IdEmpresa differs from Empresa.Id would
    /// therefore come back linked to a different entry.
    /// </summary>
    public class NotasFiscaisDeEntradaDTO : INotifyPropertyChanged
    {
        /// <summary>
        /// Both Normaliza and Denormaliza iterate this list. It must be non-null when either is
        /// called: LINQ throws ArgumentNullException in Normaliza, and the foreach in Denormaliza
        /// throws NullReferenceException.
        /// </summary>
        private List<Nota> notas;
        private Dictionary<int, Empresa> empresas;
        private Dictionary<int, Fornecedor> fornecedores;
        private Dictionary<int, Municipio> municipios;
        private Dictionary<int, InscricaoEstadual> inscricoesEstaduais;
        /// <summary>
        /// No step in Normaliza fills this dictionary. It has to be assigned through
        /// LocaisDeArmazenagem before Denormaliza reaches a record whose IdsLocaisDeArmazenagem has
        /// entries.
        /// </summary>
        private Dictionary<int, LocalDeArmazenagem> locaisDeArmazenagem;
        private Dictionary<int, UnidadeDeNegocio> unidadesDeNegocios;
        private Dictionary<int, Cliente> clientes;

        /// <summary>
        /// Targets the event's backing field, so subscribed handlers are not written out by
        /// serializers that honour NonSerialized.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        public List<Nota> Notas
        {
            get { return notas; }
            set
            {
                // List and Dictionary do not override Equals, so this compares references.
                // Assigning the same instance again raises no event, while a new instance with
                // identical contents does. The same check guards every setter below.
                if (Equals(notas, value)) return;
                notas = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Notas"));
            }
        }

        public Dictionary<int, Empresa> Empresas
        {
            get { return empresas; }
            set
            {
                if (Equals(empresas, value)) return;
                empresas = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Empresas"));
            }
        }

        public Dictionary<int, Fornecedor> Fornecedores
        {
            get { return fornecedores; }
            set
            {
                if (Equals(fornecedores, value)) return;
                fornecedores = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Fornecedores"));
            }
        }

        public Dictionary<int, Municipio> Municipios
        {
            get { return municipios; }
            set
            {
                if (Equals(municipios, value)) return;
                municipios = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Municipios"));
            }
        }

        public Dictionary<int, InscricaoEstadual> InscricoesEstaduais
        {
            get { return inscricoesEstaduais; }
            set
            {
                if (Equals(inscricoesEstaduais, value)) return;
                inscricoesEstaduais = value;
                OnPropertyChanged(new PropertyChangedEventArgs("InscricoesEstaduais"));
            }
        }

        public Dictionary<int, LocalDeArmazenagem> LocaisDeArmazenagem
        {
            get { return locaisDeArmazenagem; }
            set
            {
                if (Equals(locaisDeArmazenagem, value)) return;
                locaisDeArmazenagem = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LocaisDeArmazenagem"));
            }
        }

        public Dictionary<int, UnidadeDeNegocio> UnidadesDeNegocios
        {
            get { return unidadesDeNegocios; }
            set
            {
                if (Equals(unidadesDeNegocios, value)) return;
                unidadesDeNegocios = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UnidadesDeNegocios"));
            }
        }

        public Dictionary<int, Cliente> Clientes
        {
            get { return clientes; }
            set
            {
                if (Equals(clientes, value)) return;
                clientes = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Clientes"));
            }
        }

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copying the delegate first means a handler removed on another thread between the
            // null check and the call cannot leave a null to invoke.
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }

        /// <summary>
        /// Each step reads only Notas and writes its own dictionary, and ToDictionary always
        /// returns a new instance. Every call therefore replaces all six dictionaries and raises
        /// six PropertyChanged events. Empty Notas yields six empty dictionaries.
        /// </summary>
        public void Normaliza()
        {
            // Empresa, Fornecedor and MunicipioDoFornecedor are read without a null check, so
            // every record needs all three attached. Otherwise a NullReferenceException ends the
            // call partway, with the earlier dictionaries already replaced.
            normalizaEmpresas();
            normalizaFornecedores();
            normalizaMunicipiosDosFornecedores();
            normalizaInscricoesEstaduais();
            normalizaUnidadesDeNegocios();
            normalizaClientes();
        }

        /// <summary>
        /// Requires Notas and every dictionary it reads to be set. A missing key throws
        /// KeyNotFoundException and stops the loop, leaving earlier records already relinked. The
        /// attached objects are the dictionary values themselves, so records sharing an Id end up
        /// sharing one instance.
        /// </summary>
        public void Denormaliza()
        {
            foreach (var nota in Notas)
            {
                nota.Empresa = Empresas[nota.IdEmpresa];
                nota.Fornecedor = Fornecedores[nota.IdFornecedor];
                nota.MunicipioDoFornecedor = Municipios[nota.IdMunicipioDoFornecedor];
                // A null Id sets the reference to null, overwriting anything attached before,
                // without touching the dictionary. A non-null Id needs that dictionary to be
                // non-null and to contain the key.
                nota.InscricaoEstadual = nota.IdInscricaoEstadual == null ? null : InscricoesEstaduais[nota.IdInscricaoEstadual.Value];
                nota.UnidadeDeNegocio = nota.IdUnidadeDeNegocio == null ? null : UnidadesDeNegocios[nota.IdUnidadeDeNegocio.Value];
                nota.Cliente = nota.IdCliente == null ? null : Clientes[nota.IdCliente.Value];
                // When the Id list is null or empty, the record's LocaisDeArmazenagem is left as
                // it was rather than cleared. Otherwise a fresh list replaces it, in Id order, and
                // a repeated Id gives a repeated entry.
                if (nota.IdsLocaisDeArmazenagem != null && nota.IdsLocaisDeArmazenagem.Any())
                {
                    nota.LocaisDeArmazenagem = new List<LocalDeArmazenagem>();
                    foreach (var idLocalArmazenagem in nota.IdsLocaisDeArmazenagem)
                    {
                        nota.LocaisDeArmazenagem.Add(LocaisDeArmazenagem[idLocalArmazenagem]);
                    }
                }
            }
        }

        private void normalizaEmpresas()
        {
            // Grouping by an anonymous type compares the listed field values, not object identity,
            // so separate Empresa instances with equal Id and Nome merge. Example: records
            // carrying {1,"A"}, {1,"A"} and {2,"B"} give two groups, keyed 1 and 2. A further
            // record with {1,"C"} would add a group {1,"C"}, and ToDictionary would throw
            // ArgumentException on the second key 1.
            var empresasDaNota = from n in Notas
                                 group n by new { n.Empresa.Id, n.Empresa.Nome } into grupo
                                 select new Empresa
                                 {
                                     Id = grupo.Key.Id,
                                     Nome = grupo.Key.Nome
                                 };
            // Each value is a new Empresa built from the group key, not one of the records' own
            // objects.
            Empresas = empresasDaNota.ToDictionary(e => e.Id);
        }

        private void normalizaFornecedores()
        {
            // The key holds five fields, so the rebuilt Fornecedor leaves
            // NumeraDaInscricaoEstadual null whatever the records held. Two suppliers with the
            // same Id but a difference in any of the five fields cause a duplicate-key
            // ArgumentException.
            var fornecedoresDaNota = from n in Notas
                                     group n by new { n.Fornecedor.Cnpj, n.Fornecedor.Cpf, n.Fornecedor.Id, n.Fornecedor.Nome, n.Fornecedor.NomeFantasia } into grupo
                                     select new Fornecedor
                                     {
                                         Cnpj = grupo.Key.Cnpj,
                                         Cpf = grupo.Key.Cpf,
                                         Id = grupo.Key.Id,
                                         Nome = grupo.Key.Nome,
                                         NomeFantasia = grupo.Key.NomeFantasia
                                     };
            Fornecedores = fornecedoresDaNota.ToDictionary(f => f.Id);
        }

        private void normalizaMunicipiosDosFornecedores()
        {
            // Uses the same scheme keyed on all five Municipio fields. The resulting dictionary
            // serves the IdMunicipioDoFornecedor lookup in Denormaliza.
            var municipiosDosFornecedores = from n in Notas
                                            group n by new
                                            {
                                                n.MunicipioDoFornecedor.CodigoIbge,
                                                n.MunicipioDoFornecedor.Id,
                                                n.MunicipioDoFornecedor.IdEstado,
                                                n.MunicipioDoFornecedor.Nome,
                                                n.MunicipioDoFornecedor.SiglaDoEstado
                                            } into grupo
                                            select new Municipio
                                            {
                                                CodigoIbge = grupo.Key.CodigoIbge,
                                                Id = grupo.Key.Id,
                                                IdEstado = grupo.Key.IdEstado,
                                                Nome = grupo.Key.Nome,
                                                SiglaDoEstado = grupo.Key.SiglaDoEstado
                                            };
            Municipios = municipiosDosFornecedores.ToDictionary(f => f.Id);
        }

        private void normalizaInscricoesEstaduais()
        {
            // The filter tests the record's IdInscricaoEstadual, not the attached object. A record
            // with a non-null Id but no InscricaoEstadual attached throws NullReferenceException,
            // and one with a null Id is skipped even if an object is attached.
            var inscricoesEstaduaisDaNota = from n in Notas
                                            where n.IdInscricaoEstadual != null
                                            group n by new { n.InscricaoEstadual.Id, n.InscricaoEstadual.Numero } into grupo
                                            select new InscricaoEstadual
                                            {
                                                Id = grupo.Key.Id,
                                                Numero = grupo.Key.Numero
                                            };
            InscricoesEstaduais = inscricoesEstaduaisDaNota.ToDictionary(i => i.Id);
        }

        private void normalizaUnidadesDeNegocios()
        {
            // Filters on IdUnidadeDeNegocio the same way as normalizaInscricoesEstaduais, with the
            // same consequences for a missing UnidadeDeNegocio object.
            var unidadesDeNegociosDaNota = from n in Notas
                                           where n.IdUnidadeDeNegocio != null
                                           group n by new { n.UnidadeDeNegocio.Id, n.UnidadeDeNegocio.Nome } into grupo
                                           select new UnidadeDeNegocio
                                           {
                                               Id = grupo.Key.Id,
                                               Nome = grupo.Key.Nome
                                           };
            UnidadesDeNegocios = unidadesDeNegociosDaNota.ToDictionary(u => u.Id);
        }

        private void normalizaClientes()
        {
            // Filters on IdCliente in the same way, so a non-null IdCliente with no Cliente
            // attached throws NullReferenceException.
            var clientesDaNota = from n in Notas
                                 where n.IdCliente != null
                                 group n by new { n.Cliente.Id, n.Cliente.Nome } into grupo
                                 select new Cliente
                                 {
                                     Id = grupo.Key.Id,
                                     Nome = grupo.Key.Nome
                                 };
            Clientes = clientesDaNota.ToDictionary(u => u.Id);
        }

        /// <summary>
        /// The object references at the end are marked IgnoreDataMember, so a serialized record
        /// carries only Ids, which Denormaliza later resolves against the dictionaries.
        /// </summary>
        [DataContract(Name = "DC281", Namespace = "")]
        public class Nota
        {
            /// <summary>
            /// With EmitDefaultValue false, a member holding its type's default (0, null,
            /// DateTime.MinValue) is left out of the output and reads back as that default. A zero
            /// and an absent value cannot be told apart.
            /// </summary>
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public int IdEmpresa { get; set; }

            [DataMember(Name = "C", EmitDefaultValue = false)]
            public int IdFornecedor { get; set; }

            [DataMember(Name = "D", EmitDefaultValue = false)]
            public DateTime DataDeEmissao { get; set; }

            [DataMember(Name = "E", EmitDefaultValue = false)]
            public DateTime DataDeEntrada { get; set; }

            [DataMember(Name = "F", EmitDefaultValue = false)]
            public DateTime? DataDeVencimento { get; set; }

            [DataMember(Name = "G", EmitDefaultValue = false)]
            public int NumeroNotaFiscal { get; set; }

            [DataMember(Name = "H", EmitDefaultValue = false)]
            public string SerieNotaFiscal { get; set; }

            [DataMember(Name = "I", EmitDefaultValue = false)]
            public decimal ValorBruto { get; set; }

            [DataMember(Name = "J", EmitDefaultValue = false)]
            public decimal ValorLiquido { get; set; }

            [DataMember(Name = "K", EmitDefaultValue = false)]
            public List<int> NumerosDasOrdensDeCompra { get; set; }

            [DataMember(Name = "L", EmitDefaultValue = false)]
            public List<string> NumerosDosPedidos { get; set; }

            [DataMember(Name = "M", EmitDefaultValue = false)]
            public decimal ValorContasAPagar { get; set; }
            [DataMember(Name = "N", EmitDefaultValue = false)]
            public string Tag1 { get; set; }
            [DataMember(Name = "O", EmitDefaultValue = false)]
            public string CodigoDocumentoFiscalIcms { get; set; }

            [DataMember(Name = "P", EmitDefaultValue = false)]
            public int? ModalidadeFrete { get; set; }

            [DataMember(Name = "Q", EmitDefaultValue = false)]
            public int? IdConhecimentoDeTransporte { get; set; }

            [DataMember(Name = "R", EmitDefaultValue = false)]
            public string ChaveDeAcesso { get; set; }

            [DataMember(Name = "S", EmitDefaultValue = false)]
            public int? IdInscricaoEstadual { get; set; }

            [DataMember(Name = "T", EmitDefaultValue = false)]
            public int IdTipoDeEntrada { get; set; }

            [DataMember(Name = "U", EmitDefaultValue = false)]
            public int? IdUnidadeDeNegocio { get; set; }

            [DataMember(Name = "V", EmitDefaultValue = false)]
            public decimal? ValorTotalLiquidoFrete { get; set; }

            /// <summary>
            /// Denormaliza turns each Id here into an entry of LocaisDeArmazenagem, keeping list
            /// order.
            /// </summary>
            [DataMember(Name = "W", EmitDefaultValue = false)]
            public List<int> IdsLocaisDeArmazenagem { get; set; }

            [DataMember(Name = "X", EmitDefaultValue = false)]
            public int? IdCliente { get; set; }

            [DataMember(Name = "Y", EmitDefaultValue = false)]
            public int IdMunicipioDoFornecedor { get; set; }

            [DataMember(Name = "Z", EmitDefaultValue = false)]
            public int? IdMDFe { get; set; }

            [DataMember(Name = "a", EmitDefaultValue = false)]
            public int? SituacaoDeCompraSemOrdem { get; set; }

            /// <summary>
            /// Filled by Denormaliza from IdEmpresa and read by Normaliza to build Empresas. It is
            /// not serialized, so it is null after deserialization until Denormaliza runs.
            /// </summary>
            [IgnoreDataMember]
            public Empresa Empresa { get; set; }

            [IgnoreDataMember]
            public Fornecedor Fornecedor { get; set; }

            [IgnoreDataMember]
            public Municipio MunicipioDoFornecedor { get; set; }

            [IgnoreDataMember]
            public InscricaoEstadual InscricaoEstadual { get; set; }

            [IgnoreDataMember]
            public UnidadeDeNegocio UnidadeDeNegocio { get; set; }

            [IgnoreDataMember]
            public Cliente Cliente { get; set; }

            /// <summary>
            /// Set by Denormaliza only when IdsLocaisDeArmazenagem has entries.
            /// </summary>
            [IgnoreDataMember]
            public List<LocalDeArmazenagem> LocaisDeArmazenagem { get; set; }
        }

        /// <summary>
        /// The entity types below appear once per Id in their dictionary, and Denormaliza hands the
        /// same instance to every record that refers to that Id.
        /// </summary>
        [DataContract(Name = "DC281a", Namespace = "")]
        public class Empresa
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Nome { get; set; }
        }

        [DataContract(Name = "DC281b", Namespace = "")]
        public class Fornecedor
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Nome { get; set; }

            [DataMember(Name = "C", EmitDefaultValue = false)]
            public string NomeFantasia { get; set; }

            [DataMember(Name = "D", EmitDefaultValue = false)]
            public string Cnpj { get; set; }

            [DataMember(Name = "E", EmitDefaultValue = false)]
            public string Cpf { get; set; }

            /// <summary>
            /// Not part of the grouping key in normalizaFornecedores, so a Fornecedor rebuilt there
            /// does not carry it.
            /// </summary>
            [DataMember(Name = "F", EmitDefaultValue = false)]
            public string NumeraDaInscricaoEstadual { get; set; }
        }

        /// <summary>
        /// Built by normalizaMunicipiosDosFornecedores, which copies all five members from the
        /// grouping key.
        /// </summary>
        [DataContract(Name = "DC281c", Namespace = "")]
        public class Municipio
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Nome { get; set; }

            [DataMember(Name = "C", EmitDefaultValue = false)]
            public string CodigoIbge { get; set; }

            [DataMember(Name = "D", EmitDefaultValue = false)]
            public int IdEstado { get; set; }

            [DataMember(Name = "E", EmitDefaultValue = false)]
            public string SiglaDoEstado { get; set; }
        }

        [DataContract(Name = "DC281d", Namespace = "")]
        public class InscricaoEstadual
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Numero { get; set; }
        }

        /// <summary>
        /// The only entity type with no normalizing step. Instances reach LocaisDeArmazenagem only
        /// through that property's setter.
        /// </summary>
        [DataContract(Name = "DC281e", Namespace = "")]
        public class LocalDeArmazenagem
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Nome { get; set; }
        }

        [DataContract(Name = "DC281f", Namespace = "")]
        public class UnidadeDeNegocio
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Nome { get; set; }
        }

        [DataContract(Name = "DC281g", Namespace = "")]
        public class Cliente
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Nome { get; set; }
        }
    }
}
