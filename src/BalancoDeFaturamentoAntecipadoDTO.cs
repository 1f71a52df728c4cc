namespace DataTransfer.DTO
{
    using System;
    using System.Collections.Generic;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Linq;

    public class BalancoDeFaturamentoAntecipadoDTO : DTOBase
    {
        private BindingList<Detalhe> detalhes;

        #region Constructor
        public BalancoDeFaturamentoAntecipadoDTO()
        {
            this.Detalhes = new BindingList<Detalhe>();
            this.Detalhes.Add(new Detalhe { NomeDaEmpresa = "TOTAL", IsTotal = true});
        } 
        #endregion

        #region Properties
        public BindingList<Detalhe> Detalhes
        {
            get
            {
                return this.detalhes;
            }
            set
            {
                if (object.Equals(this.detalhes, value))
                {
                    return;
                }
                this.detalhes = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.Detalhes)));
            }
        }
        #endregion

        #region Methods
        public void CarregaDetalhes(List<Detalhe> detalhes)
        {
            // Grava o total que está na lista
            Detalhe total = this.Detalhes.Last();

            this.Detalhes = new BindingList<Detalhe>(detalhes);
            
            // Insere o total no final da lista
            this.Detalhes.Add(total);
            
            calculaTotais();            
        }

        public void SubstituiDetalhes(IEnumerable<Detalhe> detalhes)
        {
            // Grava o total que está na lista
            Detalhe total = this.Detalhes.Last();

            this.Detalhes.Clear();

            foreach (Detalhe detalhe in detalhes)
            {
                this.Detalhes.Add(detalhe);
            }

            // Insere o total no final da lista
            this.Detalhes.Add(total);

            calculaTotais();
        }

        private void calculaTotais()
        {
            Detalhe total = this.Detalhes.Last();
            total.ValorCreditos = this.Detalhes.Where(d => !d.IsTotal).Select(d => d.ValorCreditos).Sum();
            total.ValorDebitos = this.Detalhes.Where(d => !d.IsTotal).Select(d => d.ValorDebitos).Sum();
        }
        #endregion

        public class Filtro : INotifyPropertyChanged
        {
            private List<int> idsEmpresas;
            private string nomesDasEmpresas;
            private bool considerarComSaldo;
            private bool considerarSemSaldo;
            [field: NonSerialized]
            [GeneratedCode("PropertyChanged.Fody", "4.1.0.0")]
            public event PropertyChangedEventHandler PropertyChanged;

            public List<int> IdsEmpresas
            {
                get
                {
                    return this.idsEmpresas;
                }
                set
                {
                    if (object.Equals(this.idsEmpresas, value))
                    {
                        return;
                    }
                    this.idsEmpresas = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.IdsEmpresas)));
                }
            }

            public string NomesDasEmpresas
            {
                get
                {
                    return this.nomesDasEmpresas;
                }
                set
                {
                    if (string.Equals(this.nomesDasEmpresas, value, StringComparison.Ordinal))
                    {
                        return;
                    }
                    this.nomesDasEmpresas = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.NomesDasEmpresas)));
                }
            }

            public bool ConsiderarComSaldo
            {
                get
                {
                    return this.considerarComSaldo;
                }
                set
                {
                    if (this.considerarComSaldo == value)
                    {
                        return;
                    }
                    this.considerarComSaldo = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.TextoSituacao)));
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.ConsiderarComSaldo)));
                }
            }

            public bool ConsiderarSemSaldo
            {
                get
                {
                    return this.considerarSemSaldo;
                }
                set
                {
                    if (this.considerarSemSaldo == value)
                    {
                        return;
                    }
                    this.considerarSemSaldo = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.TextoSituacao)));
                    this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.ConsiderarSemSaldo)));
                }
            }

            public string TextoSituacao
            {
                get
                {
                    string s = string.Empty;
                    if (this.ConsiderarComSaldo)
                    {
                        s += "Com saldo, ";
                    }
                    if (this.ConsiderarSemSaldo)
                    {
                        s += "Sem saldo, ";
                    }
                    if (s.Length > 0)
                    {
                        s = s.Substring(0, s.Length - 2);
                    }
                    return s;
                }
            }

            [GeneratedCode("PropertyChanged.Fody", "4.1.0.0")]
            [DebuggerNonUserCode]
            protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
            {
                PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
                if (propertyChanged != null)
                {
                    propertyChanged(this, eventArgs);
                }
            }
        }

        public class Detalhe
        {
            #region Properties
            public int IdEmpresa { get; set; }

            public int IdCliente { get; set; }

            public string NomeDaEmpresa { get; set; }

            public string NomeDoCliente { get; set; }

            public string NomeFantasiaDoCliente { get; set; }

            public decimal ValorCreditos { get; set; }

            public decimal ValorDebitos { get; set; }

            public bool IsTotal { get; set; }

            public decimal ValorSaldo
            {
                get
                {
                    return this.ValorCreditos - this.ValorDebitos;
                }
            }
            #endregion
        }
    }
}
