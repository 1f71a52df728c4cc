/*
 * Models a financing category whose setters store a value and raise PropertyChanged only when the
 * new value differs from the old one, so bound listeners see real edits only. Copia pushes one
 * instance's values into another through those setters, and Clona builds a fresh instance and
 * fills it with Copia.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace DataTransfer.DTO
{
    public class CategoriaDeFinanciamentoDTO : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copying the delegate to a local before the null test means an unsubscribe between
            // test and call cannot lead to invoking null.
            var handler = this.PropertyChanged;
            if (null != handler)
                handler(this, eventArgs);
        }

        private int id;
        private byte[] timeStamp;
        private bool isAtiva;
        private string nome;

        public int Id { get { return id; } set { if (id == value) return; id = value; OnPropertyChanged(new PropertyChangedEventArgs("Id")); } }
        /// <summary>
        /// Object.Equals on arrays compares references, so assigning a new array with identical
        /// bytes still counts as a change and notifies.
        /// </summary>
        public byte[] TimeStamp { get { return timeStamp; } set { if (System.Object.Equals(timeStamp, value)) return; timeStamp = value; OnPropertyChanged(new PropertyChangedEventArgs("TimeStamp")); } }
        public bool IsAtiva { get { return isAtiva; } set { if (isAtiva == value) return; isAtiva = value; OnPropertyChanged(new PropertyChangedEventArgs("IsAtiva")); } }
        public string Nome { get { return nome; } set { if (string.Equals(nome, value, System.StringComparison.Ordinal)) return; nome = value; OnPropertyChanged(new PropertyChangedEventArgs("Nome")); } }

        /// <summary>
        /// Both arguments must be non-null; destino raises one event for each property whose value
        /// differs.
        /// </summary>
        public static void Copia(CategoriaDeFinanciamentoDTO origem, CategoriaDeFinanciamentoDTO destino)
        {
            destino.Id = origem.Id;
            destino.IsAtiva = origem.IsAtiva;
            destino.Nome = origem.Nome;
            // The array reference is shared, so a clone and its source point at the same TimeStamp
            // bytes.
            destino.TimeStamp = origem.TimeStamp;
        }

        public CategoriaDeFinanciamentoDTO Clona()
        {
            var retorno = new CategoriaDeFinanciamentoDTO();
            CategoriaDeFinanciamentoDTO.Copia(this, retorno);
            return retorno;
        }
    }
}
