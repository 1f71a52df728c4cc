/*
 * Holds a filter for classified financial movements: a period, a set of company ids, their display
 * names and a flag. Each setter stores the value and raises PropertyChanged only when it differs
 * from the current one. Copia writes all four values into an existing instance through those
 * setters, so listeners on the destination are notified for each value that changes. Clona builds
 * a fresh instance and fills it through Copia.
 */
#region código

using System.CodeDom.Compiler;
using System.ComponentModel;
#pragma warning disable 168
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.Linq;

// ReSharper disable once CheckNamespace
namespace DataTransfer.DTO
{
    public class FiltroDaMovimentacaoFinanceiraClassificadaDTO : INotifyPropertyChanged
    {
        private BasicPeriodoDTO periodo;
        public BasicPeriodoDTO Periodo
        {
            get => periodo;
            set
            {
                // Equals(object, object) uses whatever equality BasicPeriodoDTO defines; assigning
                // the same reference again never raises the event.
                if (Equals(periodo, value))
                {
                    return;
                }

                periodo = value;
                RaisePropertyChanged(nameof(Periodo));
            }
        }

        private IEnumerable<int> idsEmpresas;
        public IEnumerable<int> IdsEmpresas
        {
            get => idsEmpresas;
            set
            {
                // Sequences compare with object equality, so a new List holding the same ids still
                // counts as a change and raises the event.
                if (Equals(idsEmpresas, value))
                {
                    return;
                }

                idsEmpresas = value;
                RaisePropertyChanged(nameof(IdsEmpresas));
            }
        }
        private string nomesDasEmpresas;
        public string NomesDasEmpresas
        {
            get => nomesDasEmpresas;
            set
            {
                // Ordinal, case-sensitive comparison; null and an empty string count as different
                // values.
                if (string.Equals(nomesDasEmpresas, value))
                {
                    return;
                }

                nomesDasEmpresas = value;
                RaisePropertyChanged(nameof(NomesDasEmpresas));
            }
        }
        private bool isIncluirQualquerEmpresa;
        public bool IsIncluirQualquerEmpresa
        {
            get => isIncluirQualquerEmpresa;
            set
            {
                if (isIncluirQualquerEmpresa == value)
                {
                    return;
                }

                isIncluirQualquerEmpresa = value;
                RaisePropertyChanged(nameof(IsIncluirQualquerEmpresa));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public static void Copia(FiltroDaMovimentacaoFinanceiraClassificadaDTO origem, FiltroDaMovimentacaoFinanceiraClassificadaDTO destino)
        {
            // Throws NullReferenceException if origem.Periodo is null, since Clone is called on it
            // directly.
            destino.Periodo = origem.Periodo.Clone();
            // ToList gives the destination its own list, so later changes to the source's list do
            // not reach the copy; a null source sequence throws ArgumentNullException.
            destino.IdsEmpresas = System.Linq.Enumerable.ToList(origem.IdsEmpresas);
            destino.IsIncluirQualquerEmpresa = origem.IsIncluirQualquerEmpresa;
            destino.NomesDasEmpresas = origem.NomesDasEmpresas;
        }

        public FiltroDaMovimentacaoFinanceiraClassificadaDTO Clona()
        {
            var clone = new FiltroDaMovimentacaoFinanceiraClassificadaDTO();
            Copia(this, clone);
            return clone;
        }
    }
}
#endregion
