/*
 * Keeps a flat list of obligation assignments, each linking an obligation, a client and an
 * optional user by id, and converts between two forms. Normaliza collects the distinct id and name
 * pairs from the items into three lookup dictionaries. Denormaliza copies names back onto each
 * item from those dictionaries. Only the four ids on Item are data members, and the name fields
 * are marked ignored. So Normaliza must run while the items still carry their names, and
 * Denormaliza needs Itens and all three dictionaries set first.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace DataTransfer.DTO
{
    public class AtribuicoesDeObrigacoesDTO : DTOBase
    {
        private List<Item> _itens;
        private Dictionary<int, Obrigacao> _obrigacoes;
        private Dictionary<int, Cliente> _clientes;
        private Dictionary<int, Usuario> _usuarios;

        public List<Item> Itens
        {
            get { return _itens; }
            set
            {
                // Equals(object, object) compares the list and dictionaries by reference here, so
                // assigning a different instance with the same contents still raises the
                // notification.
                if (Equals(_itens, value))
                    return;

                _itens = value;
                OnPropertyChanged(Constants.ks.Itens);
            }
        }

        public Dictionary<int, Obrigacao> Obrigacoes
        {
            get { return _obrigacoes; }
            set
            {
                if (Equals(_obrigacoes, value))
                    return;

                _obrigacoes = value;
                OnPropertyChanged(Constants.ks.Obrigacoes);
            }
        }

        public Dictionary<int, Cliente> Clientes
        {
            get { return _clientes; }
            set
            {
                if (Equals(_clientes, value))
                    return;

                _clientes = value;
                OnPropertyChanged(Constants.ks.Clientes);
            }
        }

        public Dictionary<int, Usuario> Usuarios
        {
            get { return _usuarios; }
            set
            {
                if (Equals(_usuarios, value))
                    return;

                _usuarios = value;
                OnPropertyChanged(Constants.ks.Usuarios);
            }
        }

        /// <summary>
        /// Each helper rebuilds its dictionary from scratch through the notifying setter. An
        /// earlier dictionary is replaced, not merged.
        /// </summary>
        public void Normaliza()
        {
            normalizaObrigacoes();
            normalizaClientes();
            normalizaUsuarios();
        }

        public void Denormaliza()
        {
            // A missing obligation or client id gives string.Empty. A null IdUsuario or an unknown
            // user id gives null.
            foreach (Item item in Itens)
            {
                item.NomeDaObrigacao = Obrigacoes.ContainsKey(item.IdObrigacao) ? Obrigacoes[item.IdObrigacao].Nome : string.Empty;
                item.NomeDoCliente = Clientes.ContainsKey(item.IdCliente) ? Clientes[item.IdCliente].Nome : string.Empty;
                item.CnpjCpfDoCliente = Clientes.ContainsKey(item.IdCliente) ? Clientes[item.IdCliente].CnpjCpf : string.Empty;
                item.NomeDoUsuario = (!item.IdUsuario.HasValue) ? null : Usuarios.ContainsKey(item.IdUsuario.Value) ? Usuarios[item.IdUsuario.Value].Nome : null;
            }
        }

        private void normalizaObrigacoes()
        {
            // Grouping is by the id and name pair, not by id alone. Items (5, "A") and (5, "B")
            // form two groups with key 5, and ToDictionary then throws ArgumentException for the
            // duplicate key. The same holds for clients and users.
            var consulta = from item in Itens
                           group item by new { item.IdObrigacao, item.NomeDaObrigacao } into grupo
                           select new Obrigacao { Id = grupo.Key.IdObrigacao, Nome = grupo.Key.NomeDaObrigacao };

            Obrigacoes = consulta.ToDictionary(o => o.Id);
        }

        private void normalizaClientes()
        {
            // The CNPJ/CPF is part of the key too, so one client id with two different documents
            // also gives a duplicate key.
            var consulta = from item in Itens
                           group item by new { item.IdCliente, item.NomeDoCliente, item.CnpjCpfDoCliente } into grupo
                           select new Cliente { Id = grupo.Key.IdCliente, Nome = grupo.Key.NomeDoCliente, CnpjCpf = grupo.Key.CnpjCpfDoCliente };

            Clientes = consulta.ToDictionary(c => c.Id);
        }

        private void normalizaUsuarios()
        {
            // Items without a user are left out, so Usuarios holds only the users actually
            // referenced.
            var consulta = from item in Itens
                           where item.IdUsuario.HasValue
                           group item by new { IdUsuario = item.IdUsuario.Value, item.NomeDoUsuario } into grupo
                           select new Usuario { Id = grupo.Key.IdUsuario, Nome = grupo.Key.NomeDoUsuario };

            Usuarios = consulta.ToDictionary(u => u.Id);
        }

        /// <summary>
        /// The contract name and the one-letter member names are what appear on the wire.
        /// EmitDefaultValue = false leaves out ids equal to 0, and a null IdUsuario.
        /// </summary>
        [DataContract(Name = "DC216", Namespace = "")]
        public class Item
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int IdClienteObrigacao { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public int IdObrigacao { get; set; }

            [DataMember(Name = "C", EmitDefaultValue = false)]
            public int IdCliente { get; set; }

            [DataMember(Name = "D", EmitDefaultValue = false)]
            public int? IdUsuario { get; set; }

            /// <summary>
            /// Like the name fields below, this flag is not serialized and must be set again on the
            /// receiving side.
            /// </summary>
            [IgnoreDataMember]
            public bool IsObrigacaoRecorrente { get; set; }
            [IgnoreDataMember]
            public string NomeDaObrigacao { get; set; }

            [IgnoreDataMember]
            public string NomeDoCliente { get; set; }

            [IgnoreDataMember]
            public string CnpjCpfDoCliente { get; set; }

            [IgnoreDataMember]
            public string NomeDoUsuario { get; set; }
        }

        public class Obrigacao
        {
            public int Id { get; set; }
            public string Nome { get; set; }
        }

        public class Cliente
        {
            public int Id { get; set; }
            public string Nome { get; set; }
            public string CnpjCpf { get; set; }
        }

        public class Usuario
        {
            public int Id { get; set; }
            public string Nome { get; set; }
        }
    }
}
