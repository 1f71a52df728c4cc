/*
 * Holds IRPF account balances in two forms: a bindable debit and credit row per company and
 * account, and a container with a tree of account balances for a company on a reference date.
 * Calcula walks the tree and fills each parent's debit and credit with the sums of its children,
 * deepest level first. The flattening methods list every node in depth-first order so that a node
 * can be found by account id.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DataTransfer.DTO
{
    /// <summary>
    /// Every setter returns early on an equal value and otherwise passes its argument to
    /// NotifyPropertyChanged, which forwards it to the base OnPropertyChanged.
    /// </summary>
    public class SaldoIRPFDTO : DTOBase
    {
        private int    idEmpresa;
        private DateTime   dataDeReferencia;
        private int    idConta;
        private decimal? valorDebito;
        private decimal? valorCredito;

        public int IdEmpresa {
            get { return idEmpresa; }
            set {
                if( idEmpresa == value )
                    return;

                idEmpresa = value;
                NotifyPropertyChanged( ks.IdEmpresa );
            }
        }

        public DateTime DataDeReferencia {
            get { return dataDeReferencia; }
            set {
                if( DateTime.Equals( dataDeReferencia , value ) )
                    return;

                dataDeReferencia = value;
                NotifyPropertyChanged( ks.DataDeReferencia );
            }
        }

        public int IdConta {
            get { return idConta; }
            set {
                if( idConta == value )
                    return;

                idConta = value;
                NotifyPropertyChanged( ks.IdConta );
            }
        }

        public decimal? ValorDebito {
            get { return valorDebito; }
            set {
                // The nullable arguments bind to the object-based Equals, so null over null counts
                // as no change while null over 0 does not.
                if( decimal.Equals( valorDebito , value ) )
                    return;

                valorDebito = value;
                NotifyPropertyChanged( ks.ValorDebito );
            }
        }

        public decimal? ValorCredito {
            get { return valorCredito; }
            set {
                if( decimal.Equals( valorCredito , value ) )
                    return;

                valorCredito = value;
                NotifyPropertyChanged( ks.ValorCredito );
            }
        }

        protected void NotifyPropertyChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs) => OnPropertyChanged(eventArgs);
    }

    public class SaldosIniciaisIRPFContainerDTO {

        private DateTime dataDeReferencia;

        public int      IdEmpresa       { get; set; }
        public string   NomeDaEmpresa   { get; set; }

        public DateTime DataDeReferencia {
            get { return dataDeReferencia; }
            set { dataDeReferencia = DateTime.SpecifyKind(value, DateTimeKind.Utc); }
        }

        public List<Saldo> Saldos { get; set; }

        public List<Saldo> SaldosSemHierarquia {
            get {
                // Requires the top-level Saldos to be non-null; nodes whose Saldos is null or
                // empty are treated as leaves.
                var saldos = new List<Saldo>();
                foreach( var s in Saldos ) {
                    saldos.Add( s );
                    if( s.Saldos != null && s.Saldos.Any() )
                        saldos.AddRange( s.SaldosSemHierarquia() );
                }

                return saldos;
            }
        }

        /// <summary>
        /// Only nodes with children get new values; a leaf keeps its loaded debit and credit. Sum
        /// skips nulls, so children with debits 10, null and 5 give 15, and all-null children give
        /// 0 rather than null.
        /// </summary>
        public void Calcula() {
            foreach( var s in Saldos ) {
                if( s.Saldos != null && s.Saldos.Any() ) {
                    s.Calcula();
                    s.ValorDebito = s.Saldos != null && s.Saldos.Any() ? s.Saldos.Sum( s2 => s2.ValorDebito ) : null;
                    s.ValorCredito = s.Saldos != null && s.Saldos.Any() ? s.Saldos.Sum( s2 => s2.ValorCredito ) : null;
                }
            }
        }

        /// <summary>
        /// Rebuilds the flat list on every call and returns the first node with that account id in
        /// depth-first order, or null.
        /// </summary>
        public Saldo SaldoDaConta(int idConta) {
            return SaldosSemHierarquia.FirstOrDefault( s => s.IdConta == idConta );
        }

        public class Saldo {
            public int IdConta {get; set;}
            public int Grau {get; set;}
            public int CodigoReduzido {get; set;}
            public string Classificacao {get; set;}
            public string Nome {get; set;}
            public bool ContaAtiva { get; set; }
            public decimal? ValorDebito { get; set; }
            public decimal? ValorCredito { get; set; }

            public List<Saldo> Saldos { get; set; }

            public List<Saldo> SaldosSemHierarquia() {
                var saldos = new List<Saldo>();
                foreach( var s in Saldos ) {
                    saldos.Add( s );
                    if( s.Saldos != null && s.Saldos.Any() )
                        saldos.AddRange( s.SaldosSemHierarquia() );
                }

                return saldos;
            }

            /// <summary>
            /// Recurses into each child before summing that child's own children, so lower
            /// subtotals are settled before a level adds them; this node's own values are set by
            /// its parent's call.
            /// </summary>
            public void Calcula() {
                foreach( var s in Saldos ) {
                    if( s.Saldos != null && s.Saldos.Any() ) {
                        s.Calcula();
                        s.ValorDebito = s.Saldos != null && s.Saldos.Any() ? s.Saldos.Sum( s2 => s2.ValorDebito ) : null;
                        s.ValorCredito = s.Saldos != null && s.Saldos.Any() ? s.Saldos.Sum( s2 => s2.ValorCredito ) : null;
                    }
                }
            }
        }
    }            
}
