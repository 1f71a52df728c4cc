    /*
     * Carries a list of payable entries, each an Item with dates, document numbers, amounts and
     * nullable lookup keys, alongside five lists of GenericoVO values, as a change-notifying data
     * holder. Every setter compares the incoming value with the stored one and returns early on a
     * match, so PropertyChanged goes through DTOBase.OnPropertyChanged only for real changes. The
     * outer object and each Item raise notifications on themselves alone: editing an Item never
     * notifies the containing object, and lists are compared by reference, so adding or removing
     * entries raises nothing. Item is the data contract type, with short fixed member names; its
     * four name and CNPJ strings are excluded from serialization. Date setters relabel incoming
     * values as UTC without shifting their clock time.
     */
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using Constants.VO;

    namespace DataTransfer.DTO
    {
        /// <summary>
        /// Root holder whose five list properties share one pattern: compare the new reference with
        /// the stored one, store it, then raise that property's own name.
        /// </summary>
        public class ContasAPagarVinculadasAContasAReceberDTO : DTOBase
        {
            /// <summary>
            /// All five lists start as null and nothing in this class creates them, so code reading
            /// them must handle null.
            /// </summary>
            private List<Item> _Itens;
            /// <summary>
            /// Nothing in this class fills these GenericoVO lists or checks them against the Item
            /// key values.
            /// </summary>
            private List<GenericoVO> _Empresas;
            private List<GenericoVO> _Clientes;
            private List<GenericoVO> _NomesDeFornecedores;
            private List<GenericoVO> _CnpjsDeFornecedores;

            public List<Item> Itens
            {
                get
                {
                    return _Itens;
                }
                set
                {
                    // Equals(object, object) falls back to reference equality for List<T>, so a
                    // different list with identical contents still notifies, while assigning null
                    // over null or the same instance returns here.
                    if (Equals(_Itens, value))
                    {
                        return;
                    }
                    _Itens = value;
                    // PropertyNames.Itens is a PropertyChangedEventArgs handed to the local
                    // wrapper, which forwards it to DTOBase.OnPropertyChanged on this outer
                    // object.
                    notifyPropertyChanged(PropertyNames.Itens);
                }
            }

            /// <summary>
            /// Same reference check as Itens; only the Empresas name is raised.
            /// </summary>
            public List<GenericoVO> Empresas
            {
                get
                {
                    return _Empresas;
                }
                set
                {
                    if (Equals(_Empresas, value))
                    {
                        return;
                    }
                    _Empresas = value;
                    notifyPropertyChanged(PropertyNames.Empresas);
                }
            }

            public List<GenericoVO> Clientes
            {
                get
                {
                    return _Clientes;
                }
                set
                {
                    if (Equals(_Clientes, value))
                    {
                        return;
                    }
                    _Clientes = value;
                    notifyPropertyChanged(PropertyNames.Clientes);
                }
            }

            /// <summary>
            /// Same pattern as the other lists; each raises only its own property name, never
            /// Itens.
            /// </summary>
            public List<GenericoVO> NomesDeFornecedores
            {
                get
                {
                    return _NomesDeFornecedores;
                }
                set
                {
                    if (Equals(_NomesDeFornecedores, value))
                    {
                        return;
                    }
                    _NomesDeFornecedores = value;
                    notifyPropertyChanged(PropertyNames.NomesDeFornecedores);
                }
            }

            public List<GenericoVO> CnpjsDeFornecedores
            {
                get
                {
                    return _CnpjsDeFornecedores;
                }
                set
                {
                    if (Equals(_CnpjsDeFornecedores, value))
                    {
                        return;
                    }
                    _CnpjsDeFornecedores = value;
                    notifyPropertyChanged(PropertyNames.CnpjsDeFornecedores);
                }
            }

            /// <summary>
            /// The contract name, empty namespace and the one-letter DataMember names below fix the
            /// serialized form: renaming a C# property leaves the payload unchanged, but editing a
            /// Name string changes what is written and what can be read back.
            /// </summary>
            [DataContract(Name = "DC180", Namespace = "")]
            public class Item : DTOBase
            {
                /// <summary>
                /// The DateTime fields start at DateTime.MinValue with Unspecified kind and keep
                /// that kind until a setter receives a different time, because the equality check
                /// returns before the UTC relabelling.
                /// </summary>
                private DateTime dataEmissao;
                private DateTime dataVencimento;
                private DateTime? dataDoUltimoPagamento;
                private int idContaAPagar;
                private int idEmpresa;
                private int idCliente;
                private string numeroDocumento;
                private string numeroDoPedido;
                private string numeroParcela;
                private decimal valorPrincipal;
                private decimal valorPago;
                private decimal valorRecebido;
                private decimal valorFaturado;
                private decimal valorRecebidoPorAdiantamento;
                private decimal valorFaturamentoAutorizado;
                private decimal valorAguardandoAutorizacao;
                private decimal valorAguardandoEncaminhamento;
                private decimal valorBrutoNotasFiscais;
                private decimal valorLiquidoNotasFiscais;
                /// <summary>
                /// The four Key fields are serialized and nullable; the matching name and CNPJ
                /// strings below are not serialized at all.
                /// </summary>
                private int? nomeDaEmpresaKey;
                private int? nomeDoClienteKey;
                private int? nomeDoFornecedorKey;
                private int? cnpjDoFornecedorKey;
                private string nomeDaEmpresa;
                private string nomeDoCliente;
                private string nomeDoFornecedor;
                private string cnpjDoFornecedor;

                /// <summary>
                /// Integers compare with ==, so assigning the current id again returns before any
                /// notification.
                /// </summary>
                [DataMember(Name = "A")]
                public int IdContaAPagar
                {
                    get
                    {
                        return idContaAPagar;
                    }
                    set
                    {
                        if (idContaAPagar == value)
                        {
                            return;
                        }
                        idContaAPagar = value;
                        notifyPropertyChanged(PropertyNames.IdContaAPagar);
                    }
                }

                /// <summary>
                /// Serialized as B; same early-return pattern as IdContaAPagar.
                /// </summary>
                [DataMember(Name = "B")]
                public int IdEmpresa
                {
                    get
                    {
                        return idEmpresa;
                    }
                    set
                    {
                        if (idEmpresa == value)
                        {
                            return;
                        }
                        idEmpresa = value;
                        notifyPropertyChanged(PropertyNames.IdEmpresa);
                    }
                }

                /// <summary>
                /// Serialized as D; id 0 is the default and is stored and emitted like any other
                /// value.
                /// </summary>
                [DataMember(Name = "D")]
                public int IdCliente
                {
                    get
                    {
                        return idCliente;
                    }
                    set
                    {
                        if (idCliente == value)
                        {
                            return;
                        }
                        idCliente = value;
                        notifyPropertyChanged(PropertyNames.IdCliente);
                    }
                }

                /// <summary>
                /// Serialized as H; compared ordinally below.
                /// </summary>
                [DataMember(Name = "H")]
                public string NumeroDocumento
                {
                    get
                    {
                        return numeroDocumento;
                    }
                    set
                    {
                        // Ordinal comparison is by exact characters: changing "ab" to "AB"
                        // notifies, null over null returns early, and null versus the empty string
                        // counts as a change.
                        if (string.Equals(numeroDocumento, value, StringComparison.Ordinal))
                        {
                            return;
                        }
                        numeroDocumento = value;
                        notifyPropertyChanged(PropertyNames.NumeroDocumento);
                    }
                }

                /// <summary>
                /// Serialized as I; same ordinal string pattern as NumeroDocumento.
                /// </summary>
                [DataMember(Name = "I")]
                public string NumeroDoPedido
                {
                    get
                    {
                        return numeroDoPedido;
                    }
                    set
                    {
                        if (string.Equals(numeroDoPedido, value, StringComparison.Ordinal))
                        {
                            return;
                        }
                        numeroDoPedido = value;
                        notifyPropertyChanged(PropertyNames.NumeroDoPedido);
                    }
                }

                /// <summary>
                /// Serialized as J; the stored value is always labelled UTC once a differing value
                /// has been set.
                /// </summary>
                [DataMember(Name = "J")]
                public DateTime DataEmissao
                {
                    get
                    {
                        return dataEmissao;
                    }
                    set
                    {
                        // DateTime.Equals compares ticks only, not Kind, so a value with the same
                        // clock time but Local kind returns here and the stored Kind is left
                        // unchanged.
                        if (DateTime.Equals(dataEmissao, value))
                        {
                            return;
                        }
                        // SpecifyKind relabels without converting: 10:00 with Local kind is stored
                        // as 10:00 UTC, not shifted by the local offset, so the label is only as
                        // accurate as the incoming time.
                        dataEmissao = DateTime.SpecifyKind(value, DateTimeKind.Utc);
                        notifyPropertyChanged(PropertyNames.DataEmissao);
                    }
                }

                [DataMember(Name = "K")]
                public DateTime DataVencimento
                {
                    get
                    {
                        return dataVencimento;
                    }
                    set
                    {
                        if (DateTime.Equals(dataVencimento, value))
                        {
                            return;
                        }
                        // Same relabelling as DataEmissao: the time is kept and only the Kind
                        // becomes Utc.
                        dataVencimento = DateTime.SpecifyKind(value, DateTimeKind.Utc);
                        notifyPropertyChanged(PropertyNames.DataVencimento);
                    }
                }

                /// <summary>
                /// Serialized as L and kept as text, so no numeric format or range is checked.
                /// </summary>
                [DataMember(Name = "L")]
                public string NumeroParcela
                {
                    get
                    {
                        return numeroParcela;
                    }
                    set
                    {
                        if (string.Equals(numeroParcela, value, StringComparison.Ordinal))
                        {
                            return;
                        }
                        numeroParcela = value;
                        notifyPropertyChanged(PropertyNames.NumeroParcela);
                    }
                }

                /// <summary>
                /// Serialized as M; amounts are not range-checked, so negative values are stored
                /// and notified like any other.
                /// </summary>
                [DataMember(Name = "M")]
                public decimal ValorPrincipal
                {
                    get
                    {
                        return valorPrincipal;
                    }
                    set
                    {
                        // decimal.Equals compares numeric value, not scale: with 1.0m stored,
                        // assigning 1.00m returns here and the field keeps 1.0m.
                        if (decimal.Equals(valorPrincipal, value))
                        {
                            return;
                        }
                        valorPrincipal = value;
                        notifyPropertyChanged(PropertyNames.ValorPrincipal);
                    }
                }

                /// <summary>
                /// Serialized as N; stored independently, with no check against ValorPrincipal.
                /// </summary>
                [DataMember(Name = "N")]
                public decimal ValorPago
                {
                    get
                    {
                        return valorPago;
                    }
                    set
                    {
                        if (decimal.Equals(valorPago, value))
                        {
                            return;
                        }
                        valorPago = value;
                        notifyPropertyChanged(PropertyNames.ValorPago);
                    }
                }

                /// <summary>
                /// EmitDefaultValue = false leaves this member out of the payload while it is null,
                /// so a reader finds it absent and the field stays null after deserialization.
                /// </summary>
                [DataMember(Name = "O", EmitDefaultValue = false)]
                public DateTime? DataDoUltimoPagamento
                {
                    get
                    {
                        return dataDoUltimoPagamento;
                    }
                    set
                    {
                        // Nullable.Equals treats two nulls as equal, null versus a date as
                        // different, and two dates by ticks alone, as in the non-nullable setters.
                        if (Nullable.Equals(dataDoUltimoPagamento, value))
                        {
                            return;
                        }
                        // Null stays null; any other value is relabelled as UTC exactly as
                        // DataEmissao does.
                        dataDoUltimoPagamento = value == null ? default(DateTime?) : DateTime.SpecifyKind(value.Value, DateTimeKind.Utc);
                        notifyPropertyChanged(PropertyNames.DataDoUltimoPagamento);
                    }
                }

                /// <summary>
                /// Serialized as P; same decimal value-equality check as ValorPrincipal.
                /// </summary>
                [DataMember(Name = "P")]
                public decimal ValorRecebido
                {
                    get
                    {
                        return valorRecebido;
                    }
                    set
                    {
                        if (decimal.Equals(valorRecebido, value))
                        {
                            return;
                        }
                        valorRecebido = value;
                        notifyPropertyChanged(PropertyNames.ValorRecebido);
                    }
                }

                /// <summary>
                /// Serialized as Q; like every amount here it is set independently, with no totals
                /// derived from the others.
                /// </summary>
                [DataMember(Name = "Q")]
                public decimal ValorFaturado
                {
                    get
                    {
                        return valorFaturado;
                    }
                    set
                    {
                        if (decimal.Equals(valorFaturado, value))
                        {
                            return;
                        }
                        valorFaturado = value;
                        notifyPropertyChanged(PropertyNames.ValorFaturado);
                    }
                }

                /// <summary>
                /// Serialized as R; a zero amount is still written, since EmitDefaultValue is not
                /// turned off for the decimal members.
                /// </summary>
                [DataMember(Name = "R")]
                public decimal ValorRecebidoPorAdiantamento
                {
                    get
                    {
                        return valorRecebidoPorAdiantamento;
                    }
                    set
                    {
                        if (decimal.Equals(valorRecebidoPorAdiantamento, value))
                        {
                            return;
                        }
                        valorRecebidoPorAdiantamento = value;
                        notifyPropertyChanged(PropertyNames.ValorRecebidoPorAdiantamento);
                    }
                }

                /// <summary>
                /// Serialized as S; same value-equality early return.
                /// </summary>
                [DataMember(Name = "S")]
                public decimal ValorFaturamentoAutorizado
                {
                    get
                    {
                        return valorFaturamentoAutorizado;
                    }
                    set
                    {
                        if (decimal.Equals(valorFaturamentoAutorizado, value))
                        {
                            return;
                        }
                        valorFaturamentoAutorizado = value;
                        notifyPropertyChanged(PropertyNames.ValorFaturamentoAutorizado);
                    }
                }

                /// <summary>
                /// Serialized as T; no relation to ValorFaturamentoAutorizado is enforced here.
                /// </summary>
                [DataMember(Name = "T")]
                public decimal ValorAguardandoAutorizacao
                {
                    get
                    {
                        return valorAguardandoAutorizacao;
                    }
                    set
                    {
                        if (decimal.Equals(valorAguardandoAutorizacao, value))
                        {
                            return;
                        }
                        valorAguardandoAutorizacao = value;
                        notifyPropertyChanged(PropertyNames.ValorAguardandoAutorizacao);
                    }
                }

                /// <summary>
                /// Serialized as U; same pattern as the other amounts.
                /// </summary>
                [DataMember(Name = "U")]
                public decimal ValorAguardandoEncaminhamento
                {
                    get
                    {
                        return valorAguardandoEncaminhamento;
                    }
                    set
                    {
                        if (decimal.Equals(valorAguardandoEncaminhamento, value))
                        {
                            return;
                        }
                        valorAguardandoEncaminhamento = value;
                        notifyPropertyChanged(PropertyNames.ValorAguardandoEncaminhamento);
                    }
                }

                /// <summary>
                /// Gross and net amounts are stored independently, so nothing stops
                /// ValorLiquidoNotasFiscais from exceeding ValorBrutoNotasFiscais.
                /// </summary>
                [DataMember(Name = "V")]
                public decimal ValorBrutoNotasFiscais
                {
                    get
                    {
                        return valorBrutoNotasFiscais;
                    }
                    set
                    {
                        if (decimal.Equals(valorBrutoNotasFiscais, value))
                        {
                            return;
                        }
                        valorBrutoNotasFiscais = value;
                        notifyPropertyChanged(PropertyNames.ValorBrutoNotasFiscais);
                    }
                }

                /// <summary>
                /// Serialized as W; same decimal pattern as V.
                /// </summary>
                [DataMember(Name = "W")]
                public decimal ValorLiquidoNotasFiscais
                {
                    get
                    {
                        return valorLiquidoNotasFiscais;
                    }
                    set
                    {
                        if (decimal.Equals(valorLiquidoNotasFiscais, value))
                        {
                            return;
                        }
                        valorLiquidoNotasFiscais = value;
                        notifyPropertyChanged(PropertyNames.ValorLiquidoNotasFiscais);
                    }
                }

                /// <summary>
                /// EmitDefaultValue = false omits the key only when it is null; 0 is not the
                /// default of int?, so a key of 0 is still written.
                /// </summary>
                [DataMember(Name = "a", EmitDefaultValue = false)]
                public int? NomeDaEmpresaKey
                {
                    get
                    {
                        return nomeDaEmpresaKey;
                    }
                    set
                    {
                        // Null to null returns early; null to 0 or 0 to null counts as a change
                        // and notifies.
                        if (Nullable.Equals(nomeDaEmpresaKey, value))
                        {
                            return;
                        }
                        nomeDaEmpresaKey = value;
                        notifyPropertyChanged(PropertyNames.NomeDaEmpresaKey);
                    }
                }

                /// <summary>
                /// Serialized as b; same nullable-key behaviour as NomeDaEmpresaKey.
                /// </summary>
                [DataMember(Name = "b", EmitDefaultValue = false)]
                public int? NomeDoClienteKey
                {
                    get
                    {
                        return nomeDoClienteKey;
                    }
                    set
                    {
                        if (Nullable.Equals(nomeDoClienteKey, value))
                        {
                            return;
                        }
                        nomeDoClienteKey = value;
                        notifyPropertyChanged(PropertyNames.NomeDoClienteKey);
                    }
                }

                /// <summary>
                /// Serialized as c; omitted from the payload only while null.
                /// </summary>
                [DataMember(Name = "c", EmitDefaultValue = false)]
                public int? NomeDoFornecedorKey
                {
                    get
                    {
                        return nomeDoFornecedorKey;
                    }
                    set
                    {
                        if (Nullable.Equals(nomeDoFornecedorKey, value))
                        {
                            return;
                        }
                        nomeDoFornecedorKey = value;
                        notifyPropertyChanged(PropertyNames.NomeDoFornecedorKey);
                    }
                }

                /// <summary>
                /// Serialized as d; same early-return and omission rules as the other keys.
                /// </summary>
                [DataMember(Name = "d", EmitDefaultValue = false)]
                public int? CnpjDoFornecedorKey
                {
                    get
                    {
                        return cnpjDoFornecedorKey;
                    }
                    set
                    {
                        if (Nullable.Equals(cnpjDoFornecedorKey, value))
                        {
                            return;
                        }
                        cnpjDoFornecedorKey = value;
                        notifyPropertyChanged(PropertyNames.CnpjDoFornecedorKey);
                    }
                }

                /// <summary>
                /// IgnoreDataMember keeps this out of the contract, so after deserialization it is
                /// null even when NomeDaEmpresaKey is set, and stays null until a caller assigns
                /// it.
                /// </summary>
                [IgnoreDataMember]
                public string NomeDaEmpresa
                {
                    get
                    {
                        return nomeDaEmpresa;
                    }
                    set
                    {
                        if (string.Equals(nomeDaEmpresa, value, StringComparison.Ordinal))
                        {
                            return;
                        }
                        nomeDaEmpresa = value;
                        notifyPropertyChanged(PropertyNames.NomeDaEmpresa);
                    }
                }

                /// <summary>
                /// Not serialized; same ordinal comparison as the other strings.
                /// </summary>
                [IgnoreDataMember]
                public string NomeDoCliente
                {
                    get
                    {
                        return nomeDoCliente;
                    }
                    set
                    {
                        if (string.Equals(nomeDoCliente, value, StringComparison.Ordinal))
                        {
                            return;
                        }
                        nomeDoCliente = value;
                        notifyPropertyChanged(PropertyNames.NomeDoCliente);
                    }
                }

                /// <summary>
                /// Not serialized; only NomeDoFornecedorKey travels in the payload.
                /// </summary>
                [IgnoreDataMember]
                public string NomeDoFornecedor
                {
                    get
                    {
                        return nomeDoFornecedor;
                    }
                    set
                    {
                        if (string.Equals(nomeDoFornecedor, value, StringComparison.Ordinal))
                        {
                            return;
                        }
                        nomeDoFornecedor = value;
                        notifyPropertyChanged(PropertyNames.NomeDoFornecedor);
                    }
                }

                /// <summary>
                /// Not serialized and not validated, so any text, including null, is accepted as
                /// the CNPJ.
                /// </summary>
                [IgnoreDataMember]
                public string CnpjDoFornecedor
                {
                    get
                    {
                        return cnpjDoFornecedor;
                    }
                    set
                    {
                        if (string.Equals(cnpjDoFornecedor, value, StringComparison.Ordinal))
                        {
                            return;
                        }
                        cnpjDoFornecedor = value;
                        notifyPropertyChanged(PropertyNames.CnpjDoFornecedor);
                    }
                }

                /// <summary>
                /// Raises on this Item through its own inherited OnPropertyChanged; it is a
                /// separate method from the outer wrapper, so Item changes never reach the
                /// containing object.
                /// </summary>
                protected void notifyPropertyChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs) => OnPropertyChanged(eventArgs);
            }

            /// <summary>
            /// Raises only on the outer object; no Item event is relayed through here.
            /// </summary>
            protected void notifyPropertyChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs) => OnPropertyChanged(eventArgs);
        }
    }
