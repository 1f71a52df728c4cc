/*
 * Holds four independent flags choosing which stock-item registration processes to include:
 * pending, approved, rejected and cancelled. Each setter stores the value and raises
 * PropertyChanged only on a real change. Copia writes the four flags into another instance through
 * its setters, so the destination notifies only for flags that differed. Clona creates a new
 * instance, all flags false, and copies into it.
 */
#region código

using System.CodeDom.Compiler;
using System.ComponentModel;
#pragma warning disable 168

// ReSharper disable once CheckNamespace
namespace DataTransfer.DTO
{
    public class FiltroDeProcessosDeCadastroDeItensDeEstoqueDTO : INotifyPropertyChanged
    {
        private bool isConsiderarPendentes;
        public bool IsConsiderarPendentes
        {
            get => isConsiderarPendentes;
            set
            {
                // Comparing before assigning keeps repeated writes of the same value from firing
                // events, which matters when Copia targets an instance that already matches.
                if (isConsiderarPendentes == value)
                {
                    return;
                }

                isConsiderarPendentes = value;
                RaisePropertyChanged(nameof(IsConsiderarPendentes));
            }
        }

        private bool isConsiderarAprovados;
        public bool IsConsiderarAprovados
        {
            get => isConsiderarAprovados;
            set
            {
                if (isConsiderarAprovados == value)
                {
                    return;
                }

                isConsiderarAprovados = value;
                RaisePropertyChanged(nameof(IsConsiderarAprovados));
            }
        }

        private bool isConsiderarReprovados;
        public bool IsConsiderarReprovados
        {
            get => isConsiderarReprovados;
            set
            {
                if (isConsiderarReprovados == value)
                {
                    return;
                }

                isConsiderarReprovados = value;
                RaisePropertyChanged(nameof(IsConsiderarReprovados));
            }
        }

        private bool isConsiderarCancelados;
        public bool IsConsiderarCancelados
        {
            get => isConsiderarCancelados;
            set
            {
                if (isConsiderarCancelados == value)
                {
                    return;
                }

                isConsiderarCancelados = value;
                RaisePropertyChanged(nameof(IsConsiderarCancelados));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Both arguments must be non-null; copying an instance onto itself raises nothing, since
        /// every value already matches.
        /// </summary>
        public static void Copia(FiltroDeProcessosDeCadastroDeItensDeEstoqueDTO origem, FiltroDeProcessosDeCadastroDeItensDeEstoqueDTO destino)
        {
            destino.IsConsiderarPendentes = origem.IsConsiderarPendentes;
            destino.IsConsiderarAprovados = origem.IsConsiderarAprovados;
            destino.IsConsiderarReprovados = origem.IsConsiderarReprovados;
            destino.IsConsiderarCancelados = origem.IsConsiderarCancelados;
        }

        /// <summary>
        /// Example: a source with only IsConsiderarAprovados true makes one setter fire during the
        /// copy, for that flag, with no listener yet attached to the new clone.
        /// </summary>
        public FiltroDeProcessosDeCadastroDeItensDeEstoqueDTO Clona()
        {
            var clone = new FiltroDeProcessosDeCadastroDeItensDeEstoqueDTO();
            Copia(this, clone);
            return clone;
        }
    }
}
#endregion
