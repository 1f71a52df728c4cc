/*
 * Holds a billable item's original due date, status and material and service values, plus a list
 * of segments that split it, and raises change notifications as they change. Every setter first
 * compares the new value with the stored one and returns if they match. Otherwise it stores the
 * value and calls Update, which forwards the Properties event args to the inherited
 * OnPropertyChanged. Setters whose values feed a computed total also raise that total's
 * notification, because computed properties have no setter of their own to do it. The segment
 * totals read only the first two segments.
 */
using System;
using System.Collections.Generic;

namespace DataTransfer.DTO
{
    public class SegmentosDeFaturavelDTO : DTOBase
    {
        /// <summary>
        /// Backs DataDeVencimentoOriginal, not a current due date.
        /// </summary>
        private DateTime dataDeVencimento;
        private Int32 idFaturavel;
        private Byte[] timeStamp;
        private String situacaoOriginal;
		private Decimal valorMateriaisOriginal;
		private Decimal valorServicosOriginal;
		private List<Segmento> segmentos;

        public Int32 IdFaturavel
        {
            get { return this.idFaturavel; }
            set
            {
                // Skipping equal values avoids raising PropertyChanged when nothing changed.
                if (this.idFaturavel == value)
                    return;

                this.idFaturavel = value;

                this.Update(Properties.IdFaturavel);
            }
        }

        public Byte[] TimeStamp
        {
            get { return this.timeStamp; }
            set
            {
                // Object.Equals compares byte arrays by reference, so a new array with the same
                // bytes still counts as a change and notifies.
                if (Object.Equals(this.timeStamp, value))
                    return;

                this.timeStamp = value;

                this.Update(Properties.TimeStamp);
            }
        }

        public DateTime DataDeVencimentoOriginal
        {
            get { return this.dataDeVencimento; }
            set
            {
                // DateTime.Equals compares ticks only and ignores Kind, so a Local value with the
                // same ticks is treated as unchanged and keeps the stored Utc kind.
                if (DateTime.Equals(this.dataDeVencimento, value))
                    return;

                // SpecifyKind relabels the value as UTC without shifting its clock time.
                this.dataDeVencimento = DateTime.SpecifyKind(value, DateTimeKind.Utc);

                this.Update(Properties.DataDeVencimentoOriginal);
            }
        }

        public String SituacaoOriginal
        {
            get { return this.situacaoOriginal; }
            set
            {
                // String.Equals is ordinal here, and two nulls count as equal.
                if (String.Equals(this.situacaoOriginal, value))
                    return;

                this.situacaoOriginal = value;

                this.Update(Properties.SituacaoOriginal);

            }
        }

        public Decimal ValorMateriaisOriginal
        {
            get { return this.valorMateriaisOriginal; }
            set
            {
                if (Decimal.Equals(this.valorMateriaisOriginal, value))
                    return;

                this.valorMateriaisOriginal = value;

                // ValorTotalOriginal is computed from this field, so listeners must hear about it
                // too.
                this.Update(Properties.ValorTotalOriginal);
                this.Update(Properties.ValorMateriaisOriginal);
            }
        }

        public Decimal ValorServicosOriginal
        {
            get { return this.valorServicosOriginal; }
            set
            {
                if (Decimal.Equals(this.valorServicosOriginal, value))
                    return;

                this.valorServicosOriginal = value;

                this.Update(Properties.ValorTotalOriginal);
                this.Update(Properties.ValorServicosOriginal);
            }
        }

        public Decimal ValorTotalOriginal
        {
            get {
                // With 100 in materials and 50 in services, this returns 150.
                return this.ValorMateriaisOriginal + this.ValorServicosOriginal;
            }
        }

        public Decimal ValorTotalMateriais
        {
            get {
                // Fewer than two segments gives 0, even when one exists. From a third segment on,
                // values are ignored: with segment materials of 10, 20 and 30, this returns 30.
                if (this.Segmentos != null && this.Segmentos.Count >= 2) {
                    return this.Segmentos[0].ValorMateriais + this.Segmentos[1].ValorMateriais;
                }

                return 0m;
            }
        }

        public Decimal ValorTotalServicos
        {
            get
            {
                if (this.Segmentos != null && this.Segmentos.Count >= 2)
                {
                    return this.Segmentos[0].ValorServicos + this.Segmentos[1].ValorServicos;
                }

                return 0m;
            }
        }

        public Decimal ValorTotal
        {
            get
            {
                if (this.Segmentos != null && this.Segmentos.Count >= 2)
                {
                    return this.Segmentos[0].ValorTotal + this.Segmentos[1].ValorTotal;
                }

                return 0m;
            }
        }

        public List<Segmento> Segmentos
        {
            get { return this.segmentos; }
            set
            {
                // This compares by reference, so adding to or editing the same list raises
                // nothing. Only assigning a different list notifies.
                if (Object.Equals(this.segmentos, value))
                    return;

                this.segmentos = value;

                // The three totals read this list, so all three are announced along with the list
                // itself.
                this.Update(Properties.ValorTotalMateriais);
                this.Update(Properties.ValorTotalServicos);
                this.Update(Properties.ValorTotal);
                this.Update(Properties.Segmentos);
            }
        }

        /// <summary>
        /// One part of the billable item with its own due date, status and values. It raises
        /// notifications on itself, not on the parent, so the parent's totals are not re-announced
        /// when a segment's value changes.
        /// </summary>
        public class Segmento : DTOBase
        {
            private DateTime dataDeVencimento;
            private String situacao;
            private Decimal valorMateriais;
            private Decimal valorServicos;

            public DateTime DataDeVencimento
            {
                get { return this.dataDeVencimento; }
                set
                {
                    if (DateTime.Equals(this.dataDeVencimento, value))
                        return;

                    // As in the parent, the value is relabelled as UTC without conversion, after a
                    // tick-only equality check.
                    this.dataDeVencimento = DateTime.SpecifyKind(value, DateTimeKind.Utc);

                    this.Update(Properties.DataDeVencimento);
                }
            }

            public String Situacao
            {
                get { return this.situacao; }
                set
                {
                    if (String.Equals(this.situacao, value))
                        return;

                    this.situacao = value;

                    this.Update(Properties.Situacao);

                }
            }

            public Decimal ValorMateriais
            {
                get { return this.valorMateriais; }
                set
                {
                    if (Decimal.Equals(this.valorMateriais, value))
                        return;

                    this.valorMateriais = value;

                    // ValorTotal is derived from this value, so its notification is raised first,
                    // followed by this property's own.
                    this.Update(Properties.ValorTotal);

                    this.Update(Properties.ValorMateriais);
                }
            }

            public Decimal ValorServicos
            {
                get { return this.valorServicos; }
                set
                {
                    if (Decimal.Equals(this.valorServicos, value))
                        return;

                    this.valorServicos = value;

                    this.Update(Properties.ValorTotal);

                    this.Update(Properties.ValorServicos);
                }
            }

            public Decimal ValorTotal
            {
                get {
                    // The sum of the two values; for example, 40 + 60 gives 100.
                    return this.ValorMateriais + this.ValorServicos;
                }
            }

            /// <summary>
            /// Each class routes through its own Update to its inherited OnPropertyChanged, so the
            /// event carries the segment as sender.
            /// </summary>
            protected void Update(System.ComponentModel.PropertyChangedEventArgs eventArgs) => OnPropertyChanged(eventArgs);
        }

        /// <summary>
        /// Raises the event with the outer object as sender. The Properties entries are passed in
        /// as ready-made event args.
        /// </summary>
        protected void Update(System.ComponentModel.PropertyChangedEventArgs eventArgs) => OnPropertyChanged(eventArgs);
    }
}
