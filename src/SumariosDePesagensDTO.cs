/*
 * Wraps a list of weighing summaries for data-contract serialization and UI binding. Each Pesagem
 * keeps ticket, vehicle, weight, stock-item and origin-field data behind setters that compare with
 * the stored value and raise PropertyChanged only on a real change. PesoLiquido,
 * PesoVinculadoEntrada and PesoVinculadoSaida feed two computed balances, so their setters also
 * notify for those balances. LavouraDeOrigem nests a Lavoura that raises its own change
 * notifications, and Pesagem does not relay them. DataMember names are single letters and default
 * values are omitted, so the serialized form depends on those names, not on the property names.
 */
using Infra.TypeExtension;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace DataTransfer.DTO
{
    public class SumariosDePesagensDTO
    {
        /// <summary>
        /// Not initialized; null until a caller assigns a list.
        /// </summary>
        public List<Pesagem> Pesagens { get; set; }

        /// <summary>
        /// The contract name and the single-letter member names define the serialized shape.
        /// Changing a DataMember Name breaks reading data written with the old name, while renaming
        /// the C# property does not.
        /// </summary>
        [DataContract(Name = "DC270a", Namespace = "")]
        public class Pesagem : INotifyPropertyChanged
        {
            /// <summary>
            /// A data-contract serializer writes only the DataMember properties. The NonSerialized
            /// attribute on the event's backing field also keeps handlers out of serializers that
            /// honor it.
            /// </summary>
            [field: NonSerialized]
            public event PropertyChangedEventHandler PropertyChanged;

            /// <summary>
            /// Protected so derived types can raise notifications for their own properties through
            /// the same event.
            /// </summary>
            protected void RaisePropertyChanged(PropertyChangedEventArgs eventArgs)
            {
                PropertyChanged?.Invoke(this, eventArgs);
            }

            private int idPesagem;
            /// <summary>
            /// EmitDefaultValue = false omits the member when it holds its default, so an IdPesagem
            /// of 0 is not written and reads back as 0.
            /// </summary>
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int IdPesagem
            {
                get => idPesagem;
                set
                {
                    if (idPesagem == value) return;
                    idPesagem = value;
                    RaisePropertyChanged(ks.IdPesagem);
                }
            }

            private string tipoDeMovimentacao;
            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string TipoDeMovimentacao
            {
                get => tipoDeMovimentacao;
                set
                {
                    // Ordinal, case-sensitive comparison. Two nulls count as equal, so clearing a
                    // value that is already null raises nothing.
                    if (string.Equals(tipoDeMovimentacao, value, StringComparison.Ordinal)) return;
                    tipoDeMovimentacao = value;
                    RaisePropertyChanged(ks.TipoDeMovimentacao);
                }
            }

            private string prefixoDaBalanca;
            [DataMember(Name = "C", EmitDefaultValue = false)]
            public string PrefixoDaBalanca
            {
                get => prefixoDaBalanca;
                set
                {
                    if (string.Equals(prefixoDaBalanca, value, StringComparison.Ordinal)) return;
                    prefixoDaBalanca = value;
                    RaisePropertyChanged(ks.PrefixoDaBalanca);
                }
            }

            private int numeroDoTicket;
            [DataMember(Name = "D", EmitDefaultValue = false)]
            public int NumeroDoTicket
            {
                get => numeroDoTicket;
                set
                {
                    if (numeroDoTicket == value) return;
                    numeroDoTicket = value;
                    RaisePropertyChanged(ks.NumeroDoTicket);
                }
            }

            private DateTime dataEHoraDaEmissaoDoTicket;
            /// <summary>
            /// With EmitDefaultValue false, DateTime.MinValue is left out of the payload. The
            /// equality check compares ticks only, so an assignment that differs just in Kind keeps
            /// the old Kind and raises nothing.
            /// </summary>
            [DataMember(Name = "E", EmitDefaultValue = false)]
            public DateTime DataEHoraDaEmissaoDoTicket
            {
                get => dataEHoraDaEmissaoDoTicket;
                set
                {
                    if (dataEHoraDaEmissaoDoTicket.Equals(value)) return;
                    dataEHoraDaEmissaoDoTicket = value;
                    RaisePropertyChanged(ks.DataEHoraDaEmissaoDoTicket);
                }
            }

            private string nomeDoMotorista;
            [DataMember(Name = "F", EmitDefaultValue = false)]
            public string NomeDoMotorista
            {
                get => nomeDoMotorista;
                set
                {
                    if (string.Equals(nomeDoMotorista, value, StringComparison.Ordinal)) return;
                    nomeDoMotorista = value;
                    RaisePropertyChanged(ks.NomeDoMotorista);
                }
            }

            private string primeiraPlaca;
            [DataMember(Name = "G", EmitDefaultValue = false)]
            public string PrimeiraPlaca
            {
                get => primeiraPlaca;
                set
                {
                    if (string.Equals(primeiraPlaca, value, StringComparison.Ordinal)) return;
                    primeiraPlaca = value;
                    RaisePropertyChanged(ks.PrimeiraPlaca);
                }
            }

            /// <summary>
            /// SegundaPlaca is independent of PrimeiraPlaca; either can be null, and a null is
            /// omitted from the payload.
            /// </summary>
            private string segundaPlaca;
            [DataMember(Name = "H", EmitDefaultValue = false)]
            public string SegundaPlaca
            {
                get => segundaPlaca;
                set
                {
                    if (string.Equals(segundaPlaca, value, StringComparison.Ordinal)) return;
                    segundaPlaca = value;
                    RaisePropertyChanged(ks.SegundaPlaca);
                }
            }

            /// <summary>
            /// Weights are int here, while the linked weights are decimal; the balances convert
            /// PesoLiquido to decimal before subtracting.
            /// </summary>
            private int pesoBruto;
            [DataMember(Name = "I", EmitDefaultValue = false)]
            public int PesoBruto
            {
                get => pesoBruto;
                set
                {
                    if (pesoBruto == value) return;
                    pesoBruto = value;
                    RaisePropertyChanged(ks.PesoBruto);
                }
            }

            /// <summary>
            /// Tara and PesoBruto are stored independently; nothing here recomputes PesoLiquido
            /// from them, so callers must set all three.
            /// </summary>
            private int tara;
            [DataMember(Name = "J", EmitDefaultValue = false)]
            public int Tara
            {
                get => tara;
                set
                {
                    if (tara == value) return;
                    tara = value;
                    RaisePropertyChanged(ks.Tara);
                }
            }

            private int pesoLiquido;
            [DataMember(Name = "K", EmitDefaultValue = false)]
            public int PesoLiquido
            {
                get => pesoLiquido;
                set
                {
                    if (pesoLiquido == value) return;
                    pesoLiquido = value;
                    // Both balances read PesoLiquido and have no setters, so this setter raises
                    // with ks.SaldoAVincularEntrada and ks.SaldoAVincularSaida before the
                    // notification for PesoLiquido itself.
                    RaisePropertyChanged(ks.SaldoAVincularEntrada);
                    RaisePropertyChanged(ks.SaldoAVincularSaida);
                    RaisePropertyChanged(ks.PesoLiquido);
                }
            }

            private decimal pesoVinculadoEntrada;
            [DataMember(Name = "L", EmitDefaultValue = false)]
            public decimal PesoVinculadoEntrada
            {
                get => pesoVinculadoEntrada;
                set
                {
                    // decimal.Equals compares the numeric value, so assigning 5.00 when 5.0 is
                    // stored is ignored and the stored scale stays 5.0.
                    if (pesoVinculadoEntrada.Equals(value)) return;
                    pesoVinculadoEntrada = value;
                    // SaldoAVincularEntrada is derived from this value, hence the extra
                    // notification.
                    RaisePropertyChanged(ks.SaldoAVincularEntrada);
                    RaisePropertyChanged(ks.PesoVinculadoEntrada);
                }
            }

            /// <summary>
            /// No clamp is applied: with PesoLiquido 30000 and PesoVinculadoEntrada 12500.5 this
            /// yields 17499.5, and linking more than the net weight gives a negative balance.
            /// </summary>
            public decimal SaldoAVincularEntrada => PesoLiquido - PesoVinculadoEntrada;

            private decimal pesoVinculadoSaida;
            [DataMember(Name = "M", EmitDefaultValue = false)]
            public decimal PesoVinculadoSaida
            {
                get => pesoVinculadoSaida;
                set
                {
                    if (pesoVinculadoSaida.Equals(value)) return;
                    pesoVinculadoSaida = value;
                    // Mirrors the entry side, since SaldoAVincularSaida depends on this value.
                    RaisePropertyChanged(ks.SaldoAVincularSaida);
                    RaisePropertyChanged(ks.PesoVinculadoSaida);
                }
            }

            /// <summary>
            /// Independent of the entry balance; each side subtracts its own linked weight from the
            /// same PesoLiquido, so 30000 - 30000 = 0 once the exit side is fully linked.
            /// </summary>
            public decimal SaldoAVincularSaida => PesoLiquido - PesoVinculadoSaida;

            /// <summary>
            /// Plain counter; changing the linked weights does not update it.
            /// </summary>
            private int numeroDeDocumentosVinculados;
            [DataMember(Name = "N", EmitDefaultValue = false)]
            public int NumeroDeDocumentosVinculados
            {
                get => numeroDeDocumentosVinculados;
                set
                {
                    if (numeroDeDocumentosVinculados == value) return;
                    numeroDeDocumentosVinculados = value;
                    RaisePropertyChanged(ks.NumeroDeDocumentosVinculados);
                }
            }

            private int? idItemDeEstoque;
            [DataMember(Name = "O", EmitDefaultValue = false)]
            public int? IdItemDeEstoque
            {
                get => idItemDeEstoque;
                set
                {
                    // Nullable Equals treats two nulls as equal and treats null and 0 as
                    // different, so switching between null and 0 raises the event.
                    if (idItemDeEstoque.Equals(value)) return;
                    idItemDeEstoque = value;
                    RaisePropertyChanged(ks.IdItemDeEstoque);
                }
            }

            /// <summary>
            /// Names sit alongside ids without any cross-check; setting IdItemDeEstoque does not
            /// update NomeDoItemDeEstoque.
            /// </summary>
            private string nomeDoItemDeEstoque;
            [DataMember(Name = "P", EmitDefaultValue = false)]
            public string NomeDoItemDeEstoque
            {
                get => nomeDoItemDeEstoque;
                set
                {
                    if (string.Equals(nomeDoItemDeEstoque, value, StringComparison.Ordinal)) return;
                    nomeDoItemDeEstoque = value;
                    RaisePropertyChanged(ks.NomeDoItemDeEstoque);
                }
            }

            private int? idUnidadeDeMedida;
            [DataMember(Name = "Q", EmitDefaultValue = false)]
            public int? IdUnidadeDeMedida
            {
                get => idUnidadeDeMedida;
                set
                {
                    if (idUnidadeDeMedida.Equals(value)) return;
                    idUnidadeDeMedida = value;
                    RaisePropertyChanged(ks.IdUnidadeDeMedida);
                }
            }

            private string abreviaturaDaUnidadeDeMedida;
            [DataMember(Name = "R", EmitDefaultValue = false)]
            public string AbreviaturaDaUnidadeDeMedida
            {
                get => abreviaturaDaUnidadeDeMedida;
                set
                {
                    if (string.Equals(abreviaturaDaUnidadeDeMedida, value, StringComparison.Ordinal)) return;
                    abreviaturaDaUnidadeDeMedida = value;
                    RaisePropertyChanged(ks.AbreviaturaDaUnidadeDeMedida);
                }
            }

            private Lavoura lavouraDeOrigem;
            [DataMember(Name = "S", EmitDefaultValue = false)]
            public Lavoura LavouraDeOrigem
            {
                get => lavouraDeOrigem;
                set
                {
                    // This is the static object.Equals, and Lavoura does not override Equals, so
                    // the check compares references. A new instance with identical values still
                    // raises the event, while edits inside the current Lavoura raise only
                    // Lavoura's own event, not this one.
                    if (Equals(lavouraDeOrigem, value)) return;
                    lavouraDeOrigem = value;
                    RaisePropertyChanged(ks.LavouraDeOrigem);
                }
            }
        }

        /// <summary>
        /// The contract has a Name but no Namespace, unlike Pesagem's, so its serialized namespace
        /// is the serializer's default, derived from the CLR namespace.
        /// </summary>
        [DataContract(Name = "DC270b")]
        public class Lavoura : INotifyPropertyChanged
        {
            /// <summary>
            /// Uses the same change-notification pattern as Pesagem; a subscriber to a Pesagem must
            /// also subscribe to its Lavoura to see field-level changes.
            /// </summary>
            [field: NonSerialized]
            public event PropertyChangedEventHandler PropertyChanged;

            protected void RaisePropertyChanged(PropertyChangedEventArgs eventArgs)
            {
                PropertyChanged?.Invoke(this, eventArgs);
            }

            private int idFazenda;
            /// <summary>
            /// Member names A to E are reused here without clashing with Pesagem's, since each data
            /// contract has its own member names.
            /// </summary>
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int IdFazenda
            {
                get => idFazenda;
                set
                {
                    if (idFazenda == value) return;
                    idFazenda = value;
                    RaisePropertyChanged(ks.IdFazenda);
                }
            }

            private int idLavoura;
            [DataMember(Name = "B", EmitDefaultValue = false)]
            public int IdLavoura
            {
                get => idLavoura;
                set
                {
                    if (idLavoura == value) return;
                    idLavoura = value;
                    RaisePropertyChanged(ks.IdLavoura);
                }
            }

            private string codigoDoTalhao;
            [DataMember(Name = "C", EmitDefaultValue = false)]
            public string CodigoDoTalhao
            {
                get => codigoDoTalhao;
                set
                {
                    if (string.Equals(codigoDoTalhao, value, StringComparison.Ordinal)) return;
                    codigoDoTalhao = value;
                    RaisePropertyChanged(ks.CodigoDoTalhao);
                }
            }

            private string nomeDaVariedade;
            [DataMember(Name = "D", EmitDefaultValue = false)]
            public string NomeDaVariedade
            {
                get => nomeDaVariedade;
                set
                {
                    if (string.Equals(nomeDaVariedade, value, StringComparison.Ordinal)) return;
                    nomeDaVariedade = value;
                    RaisePropertyChanged(ks.NomeDaVariedade);
                }
            }

            private decimal areaPlantada;
            [DataMember(Name = "E", EmitDefaultValue = false)]
            public decimal AreaPlantada
            {
                get => areaPlantada;
                set
                {
                    // Numeric decimal comparison, so changing only the scale, such as 12.5 to
                    // 12.50, is ignored.
                    if (areaPlantada.Equals(value)) return;
                    areaPlantada = value;
                    RaisePropertyChanged(ks.AreaPlantada);
                }
            }
        }
    }
}
