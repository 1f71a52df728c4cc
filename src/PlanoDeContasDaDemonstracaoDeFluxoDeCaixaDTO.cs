/*
 * Holds a list of Grupo objects, each owning a list of Conta entries, and raises PropertyChanged
 * when the Grupos list is replaced. ConsultaConta searches every group for an account by id.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;

namespace DataTransfer.DTO
{

    public class PlanoDeContasDaDemonstracaoDeFluxoDeCaixaDTO : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            var handler = this.PropertyChanged;
            if (null != handler)
                handler(this, eventArgs);
        }

        private List<Grupo> grupos;

        /// <summary>
        /// Equality here is by reference, so adding or removing groups inside the same list raises
        /// no event.
        /// </summary>
        public List<Grupo> Grupos { get { return grupos; } set { if (System.Object.Equals(grupos, value)) return; grupos = value; OnPropertyChanged(new PropertyChangedEventArgs("Grupos")); } }

        /// <summary>
        /// Walks the groups in list order and returns the first Conta with a matching Id, or null
        /// if none matches. Grupos and each group's Contas must be non-null, or a
        /// NullReferenceException is thrown. IdGrupo is not consulted.
        /// </summary>
        public Conta ConsultaConta(int idConta)
        {
            foreach (var g in Grupos)
            {
                Conta conta = g.Contas.FirstOrDefault(c => c.Id == idConta);
                if (conta != null)
                    return conta;
            }

            return null;
        }

        public class Grupo
        {
            public int Id { get; set; }
            public string Nome { get; set; }
            public List<Conta> Contas { get; set; }
        }

        public class Conta
        {
            public int Id { get; set; }
            public int IdGrupo { get; set; }
            public string Nome { get; set; }
        }

    }

}
