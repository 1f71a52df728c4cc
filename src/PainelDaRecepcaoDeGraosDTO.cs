/*
 * Holds six tables of grain-reception figures, each a Quadro whose Item rows are grouped by a
 * different key, and adds a TOTAL row to every table. Callers fill each Quadro's Itens, assign the
 * six Quadro properties, then call Calcula. Each setter skips the assignment when it is given the
 * same Quadro instance again, and otherwise stores the value and calls OnPropertyChanged. Item
 * turns its interval in minutes into display text as soon as that interval is set.
 */
namespace DataTransfer.DTO
{
    using System.Collections.Generic;
    using System.Linq;


    public class PainelDaRecepcaoDeGraosDTO : DTOBase
    {
        private Quadro porData;

        private Quadro porProdutor;

        private Quadro porFazenda;

        private Quadro porTalhao;

        private Quadro porVeiculo;

        private Quadro porCadpro;

        /// <summary>
        /// Quadro has no Equals override here, so object.Equals compares references. Only a
        /// different instance, or null, triggers the change call. The other five Quadro properties
        /// follow the same pattern.
        /// </summary>
        public Quadro QuadroPorData
        {
            get
            {
                return this.porData;
            }

            set
            {
                if (object.Equals(this.porData, value))
                {
                    return;
                }

                this.porData = value;
                this.OnPropertyChanged(ks.QuadroPorData);
            }
        }

        public Quadro QuadroPorProdutor
        {
            get
            {
                return this.porProdutor;
            }

            set
            {
                if (object.Equals(this.porProdutor, value))
                {
                    return;
                }

                this.porProdutor = value;
                this.OnPropertyChanged(ks.QuadroPorProdutor);
            }
        }

        public Quadro QuadroPorFazenda
        {
            get
            {
                return this.porFazenda;
            }

            set
            {
                if (object.Equals(this.porFazenda, value))
                {
                    return;
                }

                this.porFazenda = value;
                this.OnPropertyChanged(ks.QuadroPorFazenda);
            }
        }

        public Quadro QuadroPorTalhao
        {
            get
            {
                return this.porTalhao;
            }

            set
            {
                if (object.Equals(this.porTalhao, value))
                {
                    return;
                }

                this.porTalhao = value;
                this.OnPropertyChanged(ks.QuadroPorTalhao);
            }
        }

        public Quadro QuadroPorVeiculo
        {
            get
            {
                return this.porVeiculo;
            }

            set
            {
                if (object.Equals(this.porVeiculo, value))
                {
                    return;
                }

                this.porVeiculo = value;
                this.OnPropertyChanged(ks.QuadroPorVeiculo);
            }
        }

        public Quadro QuadroPorCadpro
        {
            get
            {
                return this.porCadpro;
            }

            set
            {
                if (object.Equals(this.porCadpro, value))
                {
                    return;
                }

                this.porCadpro = value;
                this.OnPropertyChanged(ks.QuadroPorCadpro);
            }
        }

        /// <summary>
        /// All six Quadro properties and their Itens lists must be non-null before this runs.
        /// Otherwise a NullReferenceException stops it partway, with the earlier tables already
        /// totalled.
        /// </summary>
        public void Calcula()
        {
            this.QuadroPorData.CalculaTotais();
            this.QuadroPorProdutor.CalculaTotais();
            this.QuadroPorFazenda.CalculaTotais();
            this.QuadroPorTalhao.CalculaTotais();
            this.QuadroPorVeiculo.CalculaTotais();
            this.QuadroPorCadpro.CalculaTotais();
        }

        /// <summary>
        /// CalculaTotais appends its summary row to Itens and does not touch the Total property.
        /// </summary>
        public class Quadro
        {
            public List<Item> Itens { get; set; }

            public Item Total { get; set; }

            public void CalculaTotais()
            {
                // The sums are taken before the new row is added, so TOTAL covers only the
                // existing rows. A second call would also count the first TOTAL row, so each
                // Quadro should be totalled only once.
                var item = new Item
                {
                    Descricao = "TOTAL",
                    NumeroDeCargas = this.Itens.Sum(i => i.NumeroDeCargas),
                    IntervaloEntreCargas = this.calculaMediaPonderadaDoIntervaloEntreCargas(),
                    Peso = this.Itens.Sum(i => i.Peso)
                };
                this.Itens.Add(item);
            }

            /// <summary>
            /// Averages the intervals weighted by load count, using integer division, which
            /// truncates. Rows (10 min, 2 loads) and (40 min, 1 load) give (20+40)/3 = 20, while
            /// (10,1) and (15,1) give 25/2 = 12. When there are no loads at all it returns 0
            /// instead of dividing by zero.
            /// </summary>
            private int calculaMediaPonderadaDoIntervaloEntreCargas()
            {
                var totalCargas = this.Itens.Sum(i => i.NumeroDeCargas);
                if (totalCargas == 0)
                {
                    return 0;
                }

                return this.Itens.Sum(i => i.IntervaloEntreCargas * i.NumeroDeCargas) / totalCargas;
            }
        }

        public class Item
        {
            private int intervaloEntreCargas;

            public string Descricao { get; set; }

            public int NumeroDeCargas { get; set; }

            public int IntervaloEntreCargas 
            { 
                get
                {
                    return this.intervaloEntreCargas;
                }

                set
                {
                    this.intervaloEntreCargas = value;
                    // The value is read as minutes, and a TimeSpan splits it into days, hours and
                    // minutes.
                    var t = new System.TimeSpan(0, this.intervaloEntreCargas, 0);
                    // Days appear only when positive, followed by a dot, then two-digit hours and
                    // minutes: 75 gives 01:15 and 1530 gives 1.01:30.
                    this.IntervaloEntreCargasFormatado = string.Format("{0}{1:00}:{2:00}", t.Days > 0 ? t.Days + "." : string.Empty, t.Hours, t.Minutes);
                }
            
            }
            
            /// <summary>
            /// Only the IntervaloEntreCargas setter fills this, so it stays null until that setter
            /// runs, even while the interval reads 0.
            /// </summary>
            public string IntervaloEntreCargasFormatado { get; private set; }

            public int Peso { get; set; }
        }
    }
}
