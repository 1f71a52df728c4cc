/*
 * Carries production data as a list of Tipo entries, each with a sequence number and a stock item,
 * and a list of Item rows for plots with their farm, variety and an array of production figures.
 * Both lists raise change events through DTOBase, but only when they are replaced by a different
 * instance.
 */
namespace DataTransfer.DTO
{
    using Infra.TypeExtension;

    public class ProducaoPorTipoDTO : DTOBase
    {
        public class Tipo
        {
            public int Sequencia { get; set; }
            public int IdItemDeEstoque { get; set; }
            public string NomeDoItemDeEstoque { get; set; }
        }

        public class Item
        {
            public int IdLavoura { get; set; }
            public int IdAnoAgricola { get; set; }
            public int IdFazenda { get; set; }
            public int IdTalhao { get; set; }
            /// <summary>
            /// IdVariedade is nullable, so a row may have no variety; NomeDaVariedade is a separate
            /// string, and nothing here keeps the two consistent.
            /// </summary>
            public int? IdVariedade { get; set; }
            public string AnoFormatado { get; set; }
            public string NomeDaFazenda { get; set; }
            public string CodigoDoTalhao { get; set; }
            public string NomeDoTalhao { get; set; }
            public string NomeDaVariedade { get; set; }
            /// <summary>
            /// Producoes is a plain int array whose length and order are not checked here.
            /// </summary>
            public int[] Producoes { get; set; }
        }

        private System.Collections.Generic.List<Tipo> _tipos;
        private System.Collections.Generic.List<Item> _itens;

        public System.Collections.Generic.List<Tipo> Tipos
        {
            get { return this._tipos; }
            set
            {
                if (System.Object.Equals(this._tipos, value)) return;
                this._tipos = value;
                this.RaisePropertyChanged(NomeDaPropriedade.Tipos);
            }
        }

        public System.Collections.Generic.List<Item> Itens
        {
            get { return this._itens; }
            set
            {
                if (System.Object.Equals(this._itens, value)) return;
                this._itens = value;
                this.RaisePropertyChanged(NomeDaPropriedade.Itens);
            }
        }

        protected void RaisePropertyChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs) => OnPropertyChanged(eventArgs);
    }
}
