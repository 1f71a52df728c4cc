/*
 * Describes one data export: who ran it and when, the business unit and date range it covered, a
 * summary, and the exported content as a list of Item records. Header properties are assigned
 * through the inherited SetField. Only Item is marked for DataContract serialization, with short
 * names.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace DataTransfer.DTO
{
    public class ExportacaoDeDadosDTO : DTOBase
    {
        /// <summary>
        /// The contract and member names are what appear in serialized output, so renaming them
        /// changes the format that both sides must share.
        /// </summary>
        [DataContract(Name = "DC269", Namespace = "")]
        public class Item
        {
            /// <summary>
            /// With EmitDefaultValue false, a zero int or null string is left out of the output,
            /// and reading it back yields the same default. For example, an item with Id 0
            /// serializes only B, C and D.
            /// </summary>
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }
            [DataMember(Name = "B", EmitDefaultValue = false)]
            public int IdExportacao { get; set; }
            /// <summary>
            /// Nothing here sorts Itens; any ordering of the chunks depends on the Sequencia values
            /// the producer assigns.
            /// </summary>
            [DataMember(Name = "C", EmitDefaultValue = false)]
            public int Sequencia { get; set; }
            [DataMember(Name = "D", EmitDefaultValue = false)]
            public string Dados { get; set; }
        }

        private int _id;
        private string _tipo;
        /// <summary>
        /// Unassigned DateTime fields hold DateTime.MinValue, not null.
        /// </summary>
        private DateTime _dataEHora;
        private int _idUsuario;
        private string _nomeDoUsuario;
        private int _idUnidadeDeNegocio;
        /// <summary>
        /// No check keeps DataInicial at or before DataFinal.
        /// </summary>
        private DateTime _dataInicial;
        private DateTime _dataFinal;
        private string _sumario;
        /// <summary>
        /// Stays null until a list is assigned.
        /// </summary>
        private List<Item> _itens;
        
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
        
        public int IdUnidadeDeNegocio 
        { 
            get { return _idUnidadeDeNegocio; } 
            set { SetField(ref _idUnidadeDeNegocio, value); } 
        }
        
        public DateTime DataInicial 
        { 
            get { return _dataInicial; } 
            set { SetField(ref _dataInicial, value); } 
        }
        
        public DateTime DataFinal 
        { 
            get { return _dataFinal; } 
            set { SetField(ref _dataFinal, value); } 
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
    }
}
