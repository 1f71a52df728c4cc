/*
 * Carries one service item waiting to be invoiced: a source label and id, company and client ids
 * and names, issue and due dates, a document number and the amount. Each setter stores a value
 * only when it differs from the current one, then calls the inherited OnPropertyChanged with the
 * matching ks entry. The two date setters also relabel the incoming value as UTC without shifting
 * its clock time.
 */
using System;

namespace DataTransfer.DTO
{
 /// <summary>
    /// Dto que representa uma Nota de Serviço a ser Faturado
    /// </summary>
    public class ServicoAFaturarDTO : DTOBase
    {
        #region Atributos

        /// <summary>
        /// Backing fields; the two DateTime fields start as DateTime.MinValue with Unspecified kind
        /// until a setter replaces them.
        /// </summary>
        private string _Origem;
        private Int32 _IdOrigem;
        private Int32 _IdEmpresa;
        private Int32 _IdCliente;
        private DateTime _dataDeEmissao;
        private DateTime _dataDeVencimento;
        private Int32 _NumeroDoDocumento;
        private String _NomeDaEmpresa;
        private String _NomeDoCliente;
        private Decimal _ValorAFaturar;

        #endregion Atributos

        #region Propriedades

        public String Origem
        {
            get { return _Origem; }
            set
            {
                // Ordinal comparison is case-sensitive: assigning "ABC" over "abc" stores it and
                // notifies, while null over null does nothing.
                if (!String.Equals(_Origem, value, StringComparison.Ordinal))
                {
                    _Origem = value;
                    this.OnPropertyChanged(ks.Origem);
                }
            }
        }
    
        /// <summary>
        /// FK para Ordem de Serviço, Nota de Residuo ou Nota de Serviço
        /// </summary>
        public Int32 IdOrigem
        {
            get { return _IdOrigem; }
            set
            {
                if (_IdOrigem != value)
                {
                    _IdOrigem = value;
                    this.OnPropertyChanged(ks.IdOrigem);
                }
            }
        }
    
        /// <summary>
        /// FK Empresa
        /// </summary>
        public Int32 IdEmpresa
        {
            get { return _IdEmpresa; }
            set
            {
                if (_IdEmpresa != value)
                {
                    _IdEmpresa = value;
                    this.OnPropertyChanged(ks.IdEmpresa);
                }
            }
        }
    
        /// <summary>
        /// FK Cliente
        /// </summary>
        public Int32 IdCliente
        {
            get { return _IdCliente; }
            set
            {
                if (_IdCliente != value)
                {
                    _IdCliente = value;
                    this.OnPropertyChanged(ks.IdCliente);
                }
            }
        }
    
        /// <summary>
        /// Data de Emissão
        /// </summary>
        public DateTime DataDeEmissao
        {
            get { return _dataDeEmissao; }
            set
            {
                // DateTime.Equals compares ticks only, not Kind: setting 10:00 Local over a stored
                // 10:00 Utc is no change, and assigning DateTime.MinValue to a fresh object leaves
                // the field Unspecified because the ticks already match.
                if (!DateTime.Equals(_dataDeEmissao, value))
                {
                    // SpecifyKind relabels without converting: a value of 10:00 Local is stored as
                    // 10:00 Utc with the same ticks, so a local time passed in keeps its clock
                    // reading and is then treated as UTC.
                    _dataDeEmissao = DateTime.SpecifyKind(value, DateTimeKind.Utc);
                    this.OnPropertyChanged(ks.DataDeEmissao);
                }
            }
        }

        /// <summary>
        /// Data de Vencimento
        /// </summary>
        public DateTime DataDeVencimento
        {
            get { return _dataDeVencimento; }
            set
            {
                if (!DateTime.Equals(_dataDeVencimento, value))
                {
                    // Same relabelling as DataDeEmissao; nothing here ties the due date to the
                    // issue date, so either may be set first or hold an earlier value.
                    _dataDeVencimento = DateTime.SpecifyKind(value, DateTimeKind.Utc);
                    this.OnPropertyChanged(ks.DataDeVencimento);
                }
            }
        }
    
        /// <summary>
        /// Número do Documento
        /// </summary>
        public Int32 NumeroDoDocumento
        {
            get { return _NumeroDoDocumento; }
            set
            {
                if (_NumeroDoDocumento != value)
                {
                    _NumeroDoDocumento = value;
                    this.OnPropertyChanged(ks.NumeroDoDocumento);
                }
            }
        }
    
        public String NomeDaEmpresa
        {
            get { return _NomeDaEmpresa; }
            set
            {
                if (!String.Equals(_NomeDaEmpresa, value, StringComparison.Ordinal))
                {
                    _NomeDaEmpresa = value;
                    this.OnPropertyChanged(ks.NomeDaEmpresa);
                }
            }
        }
    
        public String NomeDoCliente
        {
            get { return _NomeDoCliente; }
            set
            {
                if (!String.Equals(_NomeDoCliente, value, StringComparison.Ordinal))
                {
                    _NomeDoCliente = value;
                    this.OnPropertyChanged(ks.NomeDoCliente);
                }
            }
        }
    
        public Decimal ValorAFaturar
        {
            get { return _ValorAFaturar; }
            set
            {
                // Decimal.Equals compares numeric value, so setting 1.00m over a stored 1.0m
                // counts as no change: nothing is raised and the field keeps its one-digit scale.
                if (!Decimal.Equals(_ValorAFaturar, value))
                {
                    _ValorAFaturar = value;
                    this.OnPropertyChanged(ks.ValorAFaturar);
                }
            }
        }

        #endregion Propriedades

    }
}
