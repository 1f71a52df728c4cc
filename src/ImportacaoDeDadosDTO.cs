/*
 * Describes one data import: its header, the imported content as Item records and any problems
 * found as Erro records. Both nested types serialize with short DataContract names and omit
 * default values. Header properties go through the inherited SetField.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace DataTransfer.DTO
{
    public class ImportacaoDeDadosDTO : DTOBase
    {
        /// <summary>
        /// The suffixes a and b give Item and Erro distinct contract names, since both use the same
        /// empty namespace.
        /// </summary>
        [DataContract(Name = "DC268a", Namespace = "")]
        public class Item
        {
            /// <summary>
            /// A zero Id or IdImportacao, or a null Dados, is omitted from the output and comes
            /// back as the same default when read.
            /// </summary>
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }
            [DataMember(Name = "B", EmitDefaultValue = false)]
            public int IdImportacao { get; set; }
            [DataMember(Name = "C", EmitDefaultValue = false)]
            public int Sequencia { get; set; }
            [DataMember(Name = "D", EmitDefaultValue = false)]
            public string Dados { get; set; }
        }
        
        [DataContract(Name = "DC268b", Namespace = "")]
        public class Erro
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }
            [DataMember(Name = "B", EmitDefaultValue = false)]
            public int IdImportacao { get; set; }
            [DataMember(Name = "C", EmitDefaultValue = false)]
            public int Sequencia { get; set; }
            /// <summary>
            /// Because it is nullable, an error can stand without referring to any item; when null
            /// it is not written at all. A value of 0 is still emitted, since for int? only null
            /// counts as the default.
            /// </summary>
            [DataMember(Name = "D", EmitDefaultValue = false)]
            public int? SequenciaDoItem { get; set; }
            [DataMember(Name = "E", EmitDefaultValue = false)]
            public string DescricaoDoErro { get; set; }
        }

        private int _id;
        private string _tipo;
        private DateTime _dataEHora;
        private int _idUsuario;
        private string _nomeDoUsuario;
        /// <summary>
        /// Nullable here, unlike the int in the export DTO, so an import can have no business unit.
        /// </summary>
        private int? _idUnidadeDeNegocio;
        private int _idContaContabil;
        private DateTime _dataDaTransacao;
        private string _sumario;
        private List<Item> _itens;
        /// <summary>
        /// Errors are a separate list from Itens and are linked to them only through
        /// SequenciaDoItem.
        /// </summary>
        private List<Erro> _erros;

        public int Id 
        { 
            get { return _id; } 
            set { SetField(ref _id, value); } 
        }

        public string Tipo 
        { 
            get { return _tipo; } 
            set { SetField(ref _tipo, value); } 
        }
        
        public DateTime DataEHora 
        { 
            get { return _dataEHora; } 
            set { SetField(ref _dataEHora, value); } 
        }
        
        public int IdUsuario 
        { 
            get { return _idUsuario; } 
            set { SetField(ref _idUsuario, value); } 
        }
        
        public string NomeDoUsuario 
        { 
            get { return _nomeDoUsuario; } 
            set { SetField(ref _nomeDoUsuario, value); } 
        }

        public int? IdUnidadeDeNegocio 
        { 
            get { return _idUnidadeDeNegocio; } 
            set { SetField(ref _idUnidadeDeNegocio, value); } 
        }
        
        public int IdContaContabil 
        { 
            get { return _idContaContabil; } 
            set { SetField(ref _idContaContabil, value); } 
        }
        
        public DateTime DataDaTransacao 
        { 
            get { return _dataDaTransacao; } 
            set { SetField(ref _dataDaTransacao, value); } 
        }

        public string Sumario 
        { 
            get { return _sumario; } 
            set { SetField(ref _sumario, value); } 
        }
        
        public List<Item> Itens 
        { 
            get { return _itens; } 
            set { SetField(ref _itens, value); } 
        }
        
        public List<Erro> Erros 
        { 
            get { return _erros; } 
            set { SetField(ref _erros, value); } 
        }
    }
}
