    /*
     * Holds a list of receivable items and exposes their principal total, recomputed from the list
     * on each read. Replacing Itens with a different list reference raises notifications for both
     * the total and the list. Each Item raises its own notifications through DTOBase, and these
     * never reach the outer object, so a bound total refreshes only when the list itself is
     * replaced. Item due dates are relabelled as UTC on assignment without shifting the time.
     */
    using System;
    using System.Collections.Generic;
    using System.Linq;

    namespace DataTransfer.DTO
    {
        public class ContasAReceberDeOrigemIdentificadaDTO : DTOBase
        {
            /// <summary>
            /// Null until assigned; ValorPrincipal treats a null list as a total of zero.
            /// </summary>
            private List<Item> itens;

            public List<Item> Itens
            {
                get
                {
                    return itens;
                }
                set
                {
                    // Reference equality: assigning a new list with the same items still notifies,
                    // while in-place changes to the current list never pass through here.
                    if (Equals(itens, value))
                    {
                        return;
                    }
                    itens = value;
                    // ValorPrincipal has no field or setter, so this is the only place its change
                    // is announced, and it is raised before Itens.
                    notifyPropertyChanged(PropertyNames.ValorPrincipal);
                    notifyPropertyChanged(PropertyNames.Itens);
                }
            }

            public decimal ValorPrincipal
            {
                get
                {
                    if (Itens != null)
                    {
                        // Example: items of 100.50 and 49.50 give 150.00; an empty list gives 0, a
                        // total beyond decimal.MaxValue makes Sum throw OverflowException, and a
                        // null entry throws inside the lambda.
                        return Itens.Sum(i => i.ValorPrincipal);
                    }
                    return 0;
                }
            }

            /// <summary>
            /// Item carries no data contract attributes here and uses the same compare-then-notify
            /// setters as the outer class.
            /// </summary>
            public class Item : DTOBase
            {
                private DateTime dataDeVencimento;
                private int idContaAReceber;
                private string tipo;
                private decimal valorPrincipal;
                private decimal saldoPrincipalAReceber;

                public int IdContaAReceber
                {
                    get
                    {
                        return idContaAReceber;
                    }
                    set
                    {
                        if (idContaAReceber == value)
                        {
                            return;
                        }
                        idContaAReceber = value;
                        notifyPropertyChanged(PropertyNames.IdContaAReceber);
                    }
                }

                public DateTime DataDeVencimento
                {
                    get
                    {
                        return dataDeVencimento;
                    }
                    set
                    {
                        if (DateTime.Equals(dataDeVencimento, value))
                        {
                            return;
                        }
                        // The time is kept and only the Kind becomes Utc; an equal tick value
                        // returns early above, leaving the old Kind.
                        dataDeVencimento = DateTime.SpecifyKind(value, DateTimeKind.Utc);
                        notifyPropertyChanged(PropertyNames.DataDeVencimento);
                    }
                }

                public string Tipo
                {
                    get
                    {
                        return tipo;
                    }
                    set
                    {
                        // Ordinal comparison, so a change of letter case counts as a change and
                        // notifies.
                        if (string.Equals(tipo, value, StringComparison.Ordinal))
                        {
                            return;
                        }
                        tipo = value;
                        notifyPropertyChanged(PropertyNames.Tipo);
                    }
                }

                public decimal ValorPrincipal
                {
                    get
                    {
                        return valorPrincipal;
                    }
                    set
                    {
                        if (decimal.Equals(valorPrincipal, value))
                        {
                            return;
                        }
                        valorPrincipal = value;
                        // Notifies only this Item; the outer ValorPrincipal total is not
                        // re-announced.
                        notifyPropertyChanged(PropertyNames.ValorPrincipal);
                    }
                }

                /// <summary>
                /// Stored independently of ValorPrincipal; nothing here keeps the balance at or
                /// below the principal.
                /// </summary>
                public decimal SaldoPrincipalAReceber
                {
                    get
                    {
                        return saldoPrincipalAReceber;
                    }
                    set
                    {
                        if (decimal.Equals(saldoPrincipalAReceber, value))
                        {
                            return;
                        }
                        saldoPrincipalAReceber = value;
                        notifyPropertyChanged(PropertyNames.SaldoPrincipalAReceber);
                    }
                }

                /// <summary>
                /// Forwards to OnPropertyChanged on this Item only.
                /// </summary>
                protected void notifyPropertyChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs) => OnPropertyChanged(eventArgs);
            }

            /// <summary>
            /// Outer wrapper; raises ValorPrincipal and Itens on the container, never on an Item.
            /// </summary>
            protected void notifyPropertyChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs) => OnPropertyChanged(eventArgs);
        }
    }
