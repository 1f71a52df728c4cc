/*
 * Defines two bindable DTOs: a settings object holding an on/off flag, server address, user name,
 * password, nested ContaContabilDTO and CentroDeCustoDTO objects, an optional frequency and an
 * optional date and time, and a tree of year, month and day nodes. Both top-level classes raise
 * PropertyChanged only from their own setters, and only when the new value differs from the stored
 * one. The nested classes are plain auto-property holders, so changes made inside them raise no
 * notification on their parent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DataTransfer.DTO
{
    public class ParametrosDeIntegracaoNuntecDTO : INotifyPropertyChanged
    {
        private bool _isIntegracaoAtiva;
        private string _enderecoDoServidor;
        private string _nomeDoUsuario;
        private string _senha;
        private ContaContabilDTO _contaContabilConsumo;
        private CentroDeCustoDTO _centroDeCustosConsumo;
        private int? _frequenciaSincronizacao;
        private DateTime? _dataEHoraDoUltimoAbastecimento;

        /// <summary>
        /// The attribute applies to the delegate field behind the event, so serialization that
        /// honors NonSerialized leaves the handlers out.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        public bool IsIntegracaoAtiva
        {
            get => _isIntegracaoAtiva;
            set
            {
                if (_isIntegracaoAtiva == value) return;
                _isIntegracaoAtiva = value;
                OnPropertyChanged(nameof(IsIntegracaoAtiva));
            }
        }

        public string EnderecoDoServidor
        {
            get => _enderecoDoServidor;
            set
            {
                // Ordinal comparison is case-sensitive, so a value differing only in letter case
                // counts as a change; the same holds for the user name and password setters.
                if (string.Equals(_enderecoDoServidor, value, StringComparison.Ordinal)) return;
                _enderecoDoServidor = value;
                OnPropertyChanged(nameof(EnderecoDoServidor));
            }
        }

        public string NomeDoUsuario
        {
            get => _nomeDoUsuario;
            set
            {
                if (string.Equals(_nomeDoUsuario, value, StringComparison.Ordinal)) return;
                _nomeDoUsuario = value;
                OnPropertyChanged(nameof(NomeDoUsuario));
            }
        }

        public string Senha
        {
            get => _senha;
            set
            {
                if (string.Equals(_senha, value, StringComparison.Ordinal)) return;
                _senha = value;
                OnPropertyChanged(nameof(Senha));
            }
        }

        public ContaContabilDTO ContaContabilConsumo
        {
            get => _contaContabilConsumo;
            set
            {
                // ContaContabilDTO does not override Equals, so this compares references: a new
                // instance with identical fields raises the event, while editing fields of the
                // held instance raises nothing.
                if (Equals(_contaContabilConsumo, value)) return;
                _contaContabilConsumo = value;
                OnPropertyChanged(nameof(ContaContabilConsumo));
            }
        }

        public CentroDeCustoDTO CentroDeCustosConsumo
        {
            get => _centroDeCustosConsumo;
            set
            {
                if (Equals(_centroDeCustosConsumo, value)) return;
                _centroDeCustosConsumo = value;
                OnPropertyChanged(nameof(CentroDeCustosConsumo));
            }
        }

        public int? FrequenciaSincronizacao
        {
            get => _frequenciaSincronizacao;
            set
            {
                // Lifted equality on int? treats null == null as equal and null against any number
                // as a change, so clearing the value from 5 to null raises the event.
                if (_frequenciaSincronizacao == value) return;
                _frequenciaSincronizacao = value;
                OnPropertyChanged(nameof(FrequenciaSincronizacao));
            }
        }

        public DateTime? DataEHoraDoUltimoAbastecimento
        {
            get => _dataEHoraDoUltimoAbastecimento;
            set
            {
                if (_dataEHoraDoUltimoAbastecimento == value) return;
                _dataEHoraDoUltimoAbastecimento = value;
                OnPropertyChanged(nameof(DataEHoraDoUltimoAbastecimento));
            }
        }

        /// <summary>
        /// With no subscribers the null-conditional call does nothing.
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// No notification here; bindings see a change only when the whole object is replaced
        /// through ContaContabilConsumo.
        /// </summary>
        public class ContaContabilDTO
        {
            public int Id { get; set; }
            public int CodigoReduzido { get; set; }
            public string Classificacao { get; set; }
            public string Nome { get; set; }
            public bool IsExigeCentroDeCustos { get; set; }
        }

        public class CentroDeCustoDTO
        {
            public int Id { get; set; }
            public string Nome { get; set; }
        }
    }

    public class ArvoreDeEventosNuntecDTO : INotifyPropertyChanged
    {
        private List<NodeAno> _anos;

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        public List<NodeAno> Anos
        {
            get => _anos;
            set
            {
                // Only replacing the list raises the event; adding or removing nodes in the
                // current list raises nothing.
                if (Equals(_anos, value)) return;
                _anos = value;
                OnPropertyChanged(nameof(Anos));
            }
        }

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public class NodeAno
        {
            public int Ano { get; set; }
            public List<NodeMes> Meses { get; set; }
        }

        /// <summary>
        /// Ano is repeated here rather than read from the parent NodeAno, so callers must keep the
        /// two in step for Descricao to match the tree.
        /// </summary>
        public class NodeMes
        {
            public int Mes { get; set; }
            public int Ano { get; set; }
            public List<NodeDia> Dias { get; set; }

            /// <summary>
            /// Pads month to two digits and year to four, e.g. Mes 7 and Ano 12 give "07/0012".
            /// </summary>
            public string Descricao => $"{Mes:00}/{Ano:0000}";
        }

        public class NodeDia
        {
            public int Dia { get; set; }
            public int Mes { get; set; }
            public int Ano { get; set; }

            /// <summary>
            /// Same padding with the day first, e.g. Dia 4, Mes 7, Ano 12 give "04/07/0012"; Dia,
            /// Mes and Ano are stored separately from the parent nodes.
            /// </summary>
            public string Descricao => $"{Dia:00}/{Mes:00}/{Ano:0000}";
        }
    }
}
