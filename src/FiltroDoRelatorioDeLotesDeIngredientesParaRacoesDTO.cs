using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;

namespace DataTransfer.DTO
{
    public class FiltroDoRelatorioDeLotesDeIngredientesParaRacoesDTO : INotifyPropertyChanged
    {
        private DateTime _DataInicial;
        private DateTime _DataFinal;

        public DateTime DataInicial { get { return _DataInicial; } set { if (Equals(_DataInicial, value)) return; _DataInicial = value; OnPropertyChanged(ks.DataInicial); } }
        public DateTime DataFinal { get { return _DataFinal; } set { if (Equals(_DataFinal, value)) return; _DataFinal = value; OnPropertyChanged(ks.DataFinal); } }

        /// <summary>
        /// Copia os valores da origem para o destino.
        /// </summary>
        /// <param name="origem">O FiltroDoRelatorioDeLotesDeIngredientesParaRacoesDTO que é fonte dos valores</param>
        /// <param name="destino">O FiltroDoRelatorioDeLotesDeIngredientesParaRacoesDTO que será alterado</param>
        public static void Copia(FiltroDoRelatorioDeLotesDeIngredientesParaRacoesDTO origem, FiltroDoRelatorioDeLotesDeIngredientesParaRacoesDTO destino)
        {
            destino.DataFinal = origem.DataFinal;
            destino.DataInicial = origem.DataInicial;
        }

        /// <summary>
        /// Retorna uma cópia desse FiltroDoRelatorioDeLotesDeIngredientesParaRacoesDTO
        /// </summary>
        public FiltroDoRelatorioDeLotesDeIngredientesParaRacoesDTO Clona()
        {
            var copia = new FiltroDoRelatorioDeLotesDeIngredientesParaRacoesDTO();
            Copia(this, copia);
            return copia;
        }

        #region INotifyPropertyChanged

        #pragma warning disable 0067 //dishabilita o aviso de evento jamais disparado

        [field: NonSerialized]
        [GeneratedCode("PropertyChanged.Fody", "4.1.0.0")]
        public event PropertyChangedEventHandler PropertyChanged;

        #pragma warning restore 0067

        [GeneratedCode("PropertyChanged.Fody", "4.1.0.0"), DebuggerNonUserCode]
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            var handler = PropertyChanged;

            handler?.Invoke(this, eventArgs);
        }

        #endregion INotifyPropertyChanged
    }
}
