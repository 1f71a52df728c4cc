/*
 * Holds one entry record as a data-contract object that raises change notifications, with two
 * nested types for its discount lines and its lot. Every setter of the outer class and of Desconto
 * compares the incoming value with its backing field, stores it, and only then raises
 * PropertyChanged, so listeners see each real change once. The two entry DateTime values pass
 * through ToUtc before they are stored. Copia and Clona build copies through those same setters
 * and clone the lot and each discount, so a copy shares no Lote, Desconto or Descontos list with
 * its source. CalculaPMSSeco derives PMSSeco from PMSUmido and the discount line named UMIDADE,
 * and runs only when called explicitly.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using Infra.TypeExtension;

namespace DataTransfer.DTO
{
    /// <summary>
    /// The contract and member names are what appears in serialized data. Properties can be renamed
    /// in C# without effect, but changing a Name string or the empty namespace changes the wire
    /// shape. With EmitDefaultValue false on every member of this class, zero, false and null
    /// values are left out of the output and read back as the field defaults.
    /// </summary>
    [DataContract(Namespace = "", Name = "DC041")]
    public class RomaneioDeEntradaDTO : INotifyPropertyChanged
    {
        #region Data Members

        #region Getters & Setters

        /// <summary>
        /// Pattern shared by every property below: the early return skips both the store and the
        /// event when the value is unchanged, so a handler that writes back the same value ends the
        /// chain there. An Id of 0 is not emitted and reads back as 0 when the A element is absent.
        /// </summary>
        [DataMember(Name = "A", EmitDefaultValue = false)]
        public int Id
        {
            get => _Id32;
            set
            {
                if (_Id32 == value) return;

                _Id32 = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Id)));
            }
        }
        /// <summary>
        /// Equals on two byte arrays compares references. Assigning a new array with identical
        /// bytes still stores it and raises the event, while changing bytes inside the current
        /// array raises nothing. Copia hands this same array instance to the copy.
        /// </summary>
        [DataMember(Name = "B", EmitDefaultValue = false)]
        public byte[] TimeStamp
        {
            get => _TimeStamp;
            set
            {
                if (Equals(_TimeStamp, value)) return;

                _TimeStamp = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(TimeStamp)));
            }
        }
        /// <summary>
        /// The stored value is what the ToUtc extension returns, not the argument itself. The
        /// equality check compares the raw argument with that stored result, and DateTime.Equals
        /// looks at ticks only, ignoring DateTimeKind.
        /// </summary>
        [DataMember(Name = "C", EmitDefaultValue = false)]
        public DateTime DataDaEntrada
        {
            get => _DataDaEntrada;
            set
            {
                if (DateTime.Equals(_DataDaEntrada, value)) return;

                _DataDaEntrada = value.ToUtc();

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DataDaEntrada)));
            }
        }
        /// <summary>
        /// Kept as a full DateTime separate from DataDaEntrada and converted the same way. Nothing
        /// in this class combines the two or checks that they agree.
        /// </summary>
        [DataMember(Name = "D", EmitDefaultValue = false)]
        public DateTime HoraDaEntrada
        {
            get => _HoraDaEntrada;
            set
            {
                if (DateTime.Equals(_HoraDaEntrada, value)) return;

                _HoraDaEntrada = value.ToUtc();

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(HoraDaEntrada)));
            }
        }
        /// <summary>
        /// The id and NomeDoLocalDeArmazenagem are independent members; setting one never updates
        /// the other, so callers set both.
        /// </summary>
        [DataMember(Name = "E", EmitDefaultValue = false)]
        public int IdLocalDeArmazenagem
        {
            get => _IdLocalDeArmazenagem;
            set
            {
                if (_IdLocalDeArmazenagem == value) return;

                _IdLocalDeArmazenagem = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdLocalDeArmazenagem)));
            }
        }
        /// <summary>
        /// Nullable.Equals treats two nulls as equal and null against any number, including 0, as
        /// different. For this nullable member only null is omitted from serialized output; a 0 is
        /// still written.
        /// </summary>
        [DataMember(Name = "F", EmitDefaultValue = false)]
        public int? IdPesagem
        {
            get => _IdPesagem;
            set
            {
                if (Nullable.Equals(_IdPesagem, value)) return;

                _IdPesagem = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdPesagem)));
            }
        }
        /// <summary>
        /// An ordinal comparison is exact per character, so a change of letter case alone counts as
        /// a change. Null and the empty string are distinct values, and swapping them raises the
        /// event.
        /// </summary>
        [DataMember(Name = "G", EmitDefaultValue = false)]
        public string DescricaoDaPesagem
        {
            get => _DescricaoDaPesagem;
            set
            {
                if (string.Equals(_DescricaoDaPesagem, value, StringComparison.Ordinal)) return;

                _DescricaoDaPesagem = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DescricaoDaPesagem)));
            }
        }
        [DataMember(Name = "H", EmitDefaultValue = false)]
        public string PlacaDoVeiculo1
        {
            get => _PlacaDoVeiculo1;
            set
            {
                if (string.Equals(_PlacaDoVeiculo1, value, StringComparison.Ordinal)) return;

                _PlacaDoVeiculo1 = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(PlacaDoVeiculo1)));
            }
        }
        [DataMember(Name = "I", EmitDefaultValue = false)]
        public string PlacaDoVeiculo2
        {
            get => _PlacaDoVeiculo2;
            set
            {
                if (string.Equals(_PlacaDoVeiculo2, value, StringComparison.Ordinal)) return;

                _PlacaDoVeiculo2 = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(PlacaDoVeiculo2)));
            }
        }
        [DataMember(Name = "J", EmitDefaultValue = false)]
        public string NomeDoMotorista
        {
            get => _NomeDoMotorista;
            set
            {
                if (string.Equals(_NomeDoMotorista, value, StringComparison.Ordinal)) return;

                _NomeDoMotorista = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NomeDoMotorista)));
            }
        }
        /// <summary>
        /// Stored apart from NomeDoItemDeEstoque; this class keeps no link between the id and the
        /// name.
        /// </summary>
        [DataMember(Name = "K", EmitDefaultValue = false)]
        public int IdItemDeEstoque
        {
            get => _IdItemDeEstoque;
            set
            {
                if (_IdItemDeEstoque == value) return;

                _IdItemDeEstoque = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdItemDeEstoque)));
            }
        }
        /// <summary>
        /// LoteDTO does not override Equals, so this check compares references. Copia always
        /// assigns a fresh clone, so copying a record that has a lot raises Lote on the destination
        /// even when the contents match.
        /// </summary>
        [DataMember(Name = "K1", EmitDefaultValue = false)]
        public LoteDTO Lote
        {
            get => _Lote;
            set
            {
                if (Equals(_Lote, value)) return;

                _Lote = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Lote)));
            }
        }
        [DataMember(Name = "L", EmitDefaultValue = false)]
        public int IdAnoAgricola
        {
            get => _IdAnoAgricola;
            set
            {
                if (_IdAnoAgricola == value) return;

                _IdAnoAgricola = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdAnoAgricola)));
            }
        }
        [DataMember(Name = "L1", EmitDefaultValue = false)]
        public string AnoFormatado
        {
            get => _AnoFormatado;
            set
            {
                if (string.Equals(_AnoFormatado, value, StringComparison.Ordinal)) return;

                _AnoFormatado = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(AnoFormatado)));
            }
        }
        [DataMember(Name = "M", EmitDefaultValue = false)]
        public string Safra
        {
            get => _Safra;
            set
            {
                if (string.Equals(_Safra, value, StringComparison.Ordinal)) return;

                _Safra = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Safra)));
            }
        }
        [DataMember(Name = "N", EmitDefaultValue = false)]
        public string TipoDeOrigem
        {
            get => _TipoDeOrigem;
            set
            {
                if (string.Equals(_TipoDeOrigem, value, StringComparison.Ordinal)) return;

                _TipoDeOrigem = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(TipoDeOrigem)));
            }
        }
        [DataMember(Name = "O", EmitDefaultValue = false)]
        public int? IdLavoura
        {
            get => _IdLavoura;
            set
            {
                if (Nullable.Equals(_IdLavoura, value)) return;

                _IdLavoura = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdLavoura)));
            }
        }
        [DataMember(Name = "P", EmitDefaultValue = false)]
        public int? IdFazenda
        {
            get => _IdFazenda;
            set
            {
                if (Nullable.Equals(_IdFazenda, value)) return;

                _IdFazenda = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdFazenda)));
            }
        }
        [DataMember(Name = "Q", EmitDefaultValue = false)]
        public int? IdProdutor
        {
            get => _IdProdutor;
            set
            {
                if (Nullable.Equals(_IdProdutor, value)) return;

                _IdProdutor = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdProdutor)));
            }
        }
        [DataMember(Name = "R", EmitDefaultValue = false)]
        public string NomeDoProdutor
        {
            get => _NomeDoProdutor;
            set
            {
                if (string.Equals(_NomeDoProdutor, value, StringComparison.Ordinal)) return;

                _NomeDoProdutor = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NomeDoProdutor)));
            }
        }
        /// <summary>
        /// Read, together with NumeroNotaFiscalOrigem and Id, by ExtraiNumerosDosDocumentos.
        /// </summary>
        [DataMember(Name = "S", EmitDefaultValue = false)]
        public int? NumeroRomaneioOrigem
        {
            get => _NumeroRomaneioOrigem;
            set
            {
                if (Nullable.Equals(_NumeroRomaneioOrigem, value)) return;

                _NumeroRomaneioOrigem = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NumeroRomaneioOrigem)));
            }
        }
        /// <summary>
        /// Held as a string, so any leading zeros or letters survive exactly as given; ordinal
        /// comparison means "012" and "12" are different values.
        /// </summary>
        [DataMember(Name = "T", EmitDefaultValue = false)]
        public string NumeroNotaFiscalOrigem
        {
            get => _NumeroNotaFiscalOrigem;
            set
            {
                if (string.Equals(_NumeroNotaFiscalOrigem, value, StringComparison.Ordinal)) return;

                _NumeroNotaFiscalOrigem = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NumeroNotaFiscalOrigem)));
            }
        }
        [DataMember(Name = "U", EmitDefaultValue = false)]
        public int? IdTabelaDeClassificacao
        {
            get => _IdTabelaDeClassificacao;
            set
            {
                if (Nullable.Equals(_IdTabelaDeClassificacao, value)) return;

                _IdTabelaDeClassificacao = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdTabelaDeClassificacao)));
            }
        }
        [DataMember(Name = "V", EmitDefaultValue = false)]
        public int IdUsuario
        {
            get => _IdUsuario;
            set
            {
                if (_IdUsuario == value) return;

                _IdUsuario = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdUsuario)));
            }
        }
        /// <summary>
        /// The weight members from here down are independent integers. No setter derives
        /// PesoLiquido, PesoDesconto or PesoLimpoESeco from the others, so the class keeps no
        /// arithmetic relation between them.
        /// </summary>
        [DataMember(Name = "X", EmitDefaultValue = false)]
        public int PesoBruto
        {
            get => _PesoBruto;
            set
            {
                if (_PesoBruto == value) return;

                _PesoBruto = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(PesoBruto)));
            }
        }
        [DataMember(Name = "Y", EmitDefaultValue = false)]
        public int Tara
        {
            get => _Tara;
            set
            {
                if (_Tara == value) return;

                _Tara = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Tara)));
            }
        }
        [DataMember(Name = "Z", EmitDefaultValue = false)]
        public int PesoLiquido
        {
            get => _PesoLiquido;
            set
            {
                if (_PesoLiquido == value) return;

                _PesoLiquido = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(PesoLiquido)));
            }
        }
        /// <summary>
        /// This record-level PesoDesconto is stored on its own. Nothing here sums the per-line
        /// Desconto.PesoDesconto values into it.
        /// </summary>
        [DataMember(Name = "a", EmitDefaultValue = false)]
        public int PesoDesconto
        {
            get => _PesoDesconto;
            set
            {
                if (_PesoDesconto == value) return;

                _PesoDesconto = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(PesoDesconto)));
            }
        }
        [DataMember(Name = "b", EmitDefaultValue = false)]
        public int PesoLimpoESeco
        {
            get => _PesoLimpoESeco;
            set
            {
                if (_PesoLimpoESeco == value) return;

                _PesoLimpoESeco = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(PesoLimpoESeco)));
            }
        }
        [DataMember(Name = "c", EmitDefaultValue = false)]
        public string Observacoes
        {
            get => _Observacoes;
            set
            {
                if (string.Equals(_Observacoes, value, StringComparison.Ordinal)) return;

                _Observacoes = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Observacoes)));
            }
        }
        /// <summary>
        /// decimal.Equals compares numeric value and ignores scale. Assigning 1.00 over a stored
        /// 1.0 returns early and keeps the old scale, and no event is raised.
        /// </summary>
        [DataMember(Name = "d", EmitDefaultValue = false)]
        public decimal ValorUnitario
        {
            get => _ValorUnitario;
            set
            {
                if (decimal.Equals(_ValorUnitario, value)) return;

                _ValorUnitario = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ValorUnitario)));
            }
        }
        [DataMember(Name = "e", EmitDefaultValue = false)]
        public string NomeDoLocalDeArmazenagem
        {
            get => _NomeDoLocalDeArmazenagem;
            set
            {
                if (string.Equals(_NomeDoLocalDeArmazenagem, value, StringComparison.Ordinal)) return;

                _NomeDoLocalDeArmazenagem = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NomeDoLocalDeArmazenagem)));
            }
        }
        [DataMember(Name = "f", EmitDefaultValue = false)]
        public string NomeDoItemDeEstoque
        {
            get => _NomeDoItemDeEstoque;
            set
            {
                if (string.Equals(_NomeDoItemDeEstoque, value, StringComparison.Ordinal)) return;

                _NomeDoItemDeEstoque = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NomeDoItemDeEstoque)));
            }
        }
        [DataMember(Name = "i", EmitDefaultValue = false)]
        public int? IdTransportadora
        {
            get => _IdTransportadora;
            set
            {
                if (Nullable.Equals(_IdTransportadora, value)) return;

                _IdTransportadora = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdTransportadora)));
            }
        }
        [DataMember(Name = "k", EmitDefaultValue = false)]
        public string NumeroDoConhecimento
        {
            get => _NumeroDoConhecimento;
            set
            {
                if (string.Equals(_NumeroDoConhecimento, value, StringComparison.Ordinal)) return;

                _NumeroDoConhecimento = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NumeroDoConhecimento)));
            }
        }
        /// <summary>
        /// Freight values are stored as given. ValorBrutoFrete, ValorDescontoFrete and
        /// ValorLiquidoFrete are not recomputed from FretePorTonelada or the base weights by
        /// anything in this class.
        /// </summary>
        [DataMember(Name = "l", EmitDefaultValue = false)]
        public int PesoBaseFrete
        {
            get => _PesoBaseFrete;
            set
            {
                if (_PesoBaseFrete == value) return;

                _PesoBaseFrete = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(PesoBaseFrete)));
            }
        }
        [DataMember(Name = "m", EmitDefaultValue = false)]
        public decimal FretePorTonelada
        {
            get => _FretePorTonelada;
            set
            {
                if (decimal.Equals(_FretePorTonelada, value)) return;

                _FretePorTonelada = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(FretePorTonelada)));
            }
        }
        [DataMember(Name = "n", EmitDefaultValue = false)]
        public decimal ValorBrutoFrete
        {
            get => _ValorBrutoFrete;
            set
            {
                if (decimal.Equals(_ValorBrutoFrete, value)) return;

                _ValorBrutoFrete = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ValorBrutoFrete)));
            }
        }
        [DataMember(Name = "o", EmitDefaultValue = false)]
        public int PesoBaseDescontoFrete
        {
            get => _PesoBaseDescontoFrete;
            set
            {
                if (_PesoBaseDescontoFrete == value) return;

                _PesoBaseDescontoFrete = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(PesoBaseDescontoFrete)));
            }
        }
        [DataMember(Name = "p", EmitDefaultValue = false)]
        public decimal PrecoReferenciaDescontoFrete
        {
            get => _PrecoReferenciaDescontoFrete;
            set
            {
                if (decimal.Equals(_PrecoReferenciaDescontoFrete, value)) return;

                _PrecoReferenciaDescontoFrete = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(PrecoReferenciaDescontoFrete)));
            }
        }
        [DataMember(Name = "q", EmitDefaultValue = false)]
        public decimal ValorDescontoFrete
        {
            get => _ValorDescontoFrete;
            set
            {
                if (decimal.Equals(_ValorDescontoFrete, value)) return;

                _ValorDescontoFrete = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ValorDescontoFrete)));
            }
        }
        [DataMember(Name = "r", EmitDefaultValue = false)]
        public decimal ValorLiquidoFrete
        {
            get => _ValorLiquidoFrete;
            set
            {
                if (decimal.Equals(_ValorLiquidoFrete, value)) return;

                _ValorLiquidoFrete = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ValorLiquidoFrete)));
            }
        }
        /// <summary>
        /// Unlike DataDaEntrada and HoraDaEntrada, this date is stored exactly as passed, without
        /// ToUtc, so it keeps whatever Kind the caller supplied.
        /// </summary>
        [DataMember(Name = "s", EmitDefaultValue = false)]
        public DateTime? DataFechamentoFrete
        {
            get => _DataFechamentoFrete;
            set
            {
                if (Nullable.Equals(_DataFechamentoFrete, value)) return;

                _DataFechamentoFrete = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DataFechamentoFrete)));
            }
        }
        [DataMember(Name = "t", EmitDefaultValue = false)]
        public int? IdContaDebitoFrete
        {
            get => _IdContaDebitoFrete;
            set
            {
                if (Nullable.Equals(_IdContaDebitoFrete, value)) return;

                _IdContaDebitoFrete = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdContaDebitoFrete)));
            }
        }
        [DataMember(Name = "u", EmitDefaultValue = false)]
        public string DescricaoDaContaDebitoFrete
        {
            get => _DescricaoDaContaDebitoFrete;
            set
            {
                if (string.Equals(_DescricaoDaContaDebitoFrete, value, StringComparison.Ordinal)) return;

                _DescricaoDaContaDebitoFrete = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DescricaoDaContaDebitoFrete)));
            }
        }
        [DataMember(Name = "v", EmitDefaultValue = false)]
        public int? IdCentroDeCustoFrete
        {
            get => _IdCentroDeCustoFrete;
            set
            {
                if (Nullable.Equals(_IdCentroDeCustoFrete, value)) return;

                _IdCentroDeCustoFrete = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdCentroDeCustoFrete)));
            }
        }
        [DataMember(Name = "w", EmitDefaultValue = false)]
        public string NomeDoCentroDeCustoFrete
        {
            get => _NomeDoCentroDeCustoFrete;
            set
            {
                if (string.Equals(_NomeDoCentroDeCustoFrete, value, StringComparison.Ordinal)) return;

                _NomeDoCentroDeCustoFrete = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NomeDoCentroDeCustoFrete)));
            }
        }
        [DataMember(Name = "x", EmitDefaultValue = false)]
        public int? IdDeterminacaoDeUmidade
        {
            get => _IdDeterminacaoDeUmidade;
            set
            {
                if (Nullable.Equals(_IdDeterminacaoDeUmidade, value)) return;

                _IdDeterminacaoDeUmidade = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdDeterminacaoDeUmidade)));
            }
        }
        /// <summary>
        /// Input to CalculaPMSSeco; setting it does not update PMSSeco. Null is omitted on the wire
        /// while 0 is written. The two lead CalculaPMSSeco to different results: null and 0
        /// respectively.
        /// </summary>
        [DataMember(Name = "a6", EmitDefaultValue = false)]
        public int? PMSUmido
        {
            get => _PMSUmido;
            set
            {
                if (Nullable.Equals(_PMSUmido, value)) return;

                _PMSUmido = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(PMSUmido)));
            }
        }
        /// <summary>
        /// Normally filled by CalculaPMSSeco, but the setter accepts any value. Copia copies it
        /// directly without recomputing it.
        /// </summary>
        [DataMember(Name = "a7", EmitDefaultValue = false)]
        public int? PMSSeco
        {
            get => _PMSSeco;
            set
            {
                if (Nullable.Equals(_PMSSeco, value)) return;

                _PMSSeco = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(PMSSeco)));
            }
        }
        /// <summary>
        /// False is the default, so it is left out of serialized data and a missing element reads
        /// back as false.
        /// </summary>
        [DataMember(Name = "a8", EmitDefaultValue = false)]
        public bool DeclarouSojaIntacta
        {
            get => _DeclarouSojaIntacta;
            set
            {
                if (_DeclarouSojaIntacta == value) return;

                _DeclarouSojaIntacta = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DeclarouSojaIntacta)));
            }
        }
        [DataMember(Name = "a9", EmitDefaultValue = false)]
        public string NumeroTesteSojaIntacta
        {
            get => _NumeroTesteSojaIntacta;
            set
            {
                if (string.Equals(_NumeroTesteSojaIntacta, value, StringComparison.Ordinal)) return;

                _NumeroTesteSojaIntacta = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NumeroTesteSojaIntacta)));
            }
        }
        /// <summary>
        /// Stored independently of DeclarouSojaIntacta and NumeroTesteSojaIntacta; no setter here
        /// makes one depend on another.
        /// </summary>
        [DataMember(Name = "a10", EmitDefaultValue = false)]
        public bool TesteSojaIntactaPositivo
        {
            get => _TesteSojaIntactaPositivo;
            set
            {
                if (_TesteSojaIntactaPositivo == value) return;

                _TesteSojaIntactaPositivo = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(TesteSojaIntactaPositivo)));
            }
        }
        /// <summary>
        /// Neither this count nor PesoPorContentor is multiplied into any weight member by code in
        /// this class.
        /// </summary>
        [DataMember(Name = "a11", EmitDefaultValue = false)]
        public int? NumeroDeContentores
        {
            get => _NumeroDeContentores;
            set
            {
                if (Nullable.Equals(_NumeroDeContentores, value)) return;

                _NumeroDeContentores = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NumeroDeContentores)));
            }
        }
        [DataMember(Name = "a12", EmitDefaultValue = false)]
        public decimal? PesoPorContentor
        {
            get => _PesoPorContentor;
            set
            {
                if (Nullable.Equals(_PesoPorContentor, value)) return;

                _PesoPorContentor = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(PesoPorContentor)));
            }
        }
        /// <summary>
        /// A zero quantity is omitted from serialized output and reads back as 0.
        /// </summary>
        [DataMember(Name = "a13", EmitDefaultValue = false)]
        public decimal QuantidadeDescartePreLimpeza
        {
            get => _QuantidadeDescartePreLimpeza;
            set
            {
                if (decimal.Equals(_QuantidadeDescartePreLimpeza, value)) return;

                _QuantidadeDescartePreLimpeza = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(QuantidadeDescartePreLimpeza)));
            }
        }
        [DataMember(Name = "a14", EmitDefaultValue = false)]
        public decimal QuantidadeDescarteDeColheita
        {
            get => _QuantidadeDescarteDeColheita;
            set
            {
                if (decimal.Equals(_QuantidadeDescarteDeColheita, value)) return;

                _QuantidadeDescarteDeColheita = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(QuantidadeDescarteDeColheita)));
            }
        }
        [DataMember(Name = "a15", EmitDefaultValue = false)]
        public decimal QuantidadeDescarteDeEmbalamento
        {
            get => _QuantidadeDescarteDeEmbalamento;
            set
            {
                if (decimal.Equals(_QuantidadeDescarteDeEmbalamento, value)) return;

                _QuantidadeDescarteDeEmbalamento = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(QuantidadeDescarteDeEmbalamento)));
            }
        }
        /// <summary>
        /// Equality is by list reference. Adding, removing or editing elements raises no
        /// PropertyChanged on this object; only replacing the list does. The list may be null:
        /// RemoveFixacoesDeDescontos and Copia accept that, but CalculaPMSSeco does not when
        /// PMSUmido is non-zero.
        /// </summary>
        [DataMember(Name = "a16", EmitDefaultValue = false)]
        public List<Desconto> Descontos
        {
            get => _Descontos;
            set
            {
                if (Equals(_Descontos, value)) return;

                _Descontos = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Descontos)));
            }
        }

        #endregion

        #region Backings

        /// <summary>
        /// The backing fields are written only through the setters above. Writing one directly
        /// would skip the equality guard and PropertyChanged, and for the two entry dates the ToUtc
        /// conversion. _Id32 backs the Id property despite the different name.
        /// </summary>
        int _Id32;
        byte[] _TimeStamp;
        DateTime _DataDaEntrada;
        DateTime _HoraDaEntrada;
        int _IdLocalDeArmazenagem;
        int? _IdPesagem;
        string _DescricaoDaPesagem;
        string _PlacaDoVeiculo1;
        string _PlacaDoVeiculo2;
        string _NomeDoMotorista;
        int _IdItemDeEstoque;
        LoteDTO _Lote;
        int _IdAnoAgricola;
        string _AnoFormatado;
        string _Safra;
        string _TipoDeOrigem;
        int? _IdLavoura;
        int? _IdFazenda;
        int? _IdProdutor;
        string _NomeDoProdutor;
        int? _NumeroRomaneioOrigem;
        string _NumeroNotaFiscalOrigem;
        int? _IdTabelaDeClassificacao;
        int _IdUsuario;
        int _PesoBruto;
        int _Tara;
        int _PesoLiquido;
        int _PesoDesconto;
        int _PesoLimpoESeco;
        string _Observacoes;
        decimal _ValorUnitario;
        string _NomeDoLocalDeArmazenagem;
        string _NomeDoItemDeEstoque;
        int? _IdTransportadora;
        string _NumeroDoConhecimento;
        int _PesoBaseFrete;
        decimal _FretePorTonelada;
        decimal _ValorBrutoFrete;
        int _PesoBaseDescontoFrete;
        decimal _PrecoReferenciaDescontoFrete;
        decimal _ValorDescontoFrete;
        decimal _ValorLiquidoFrete;
        DateTime? _DataFechamentoFrete;
        int? _IdContaDebitoFrete;
        string _DescricaoDaContaDebitoFrete;
        int? _IdCentroDeCustoFrete;
        string _NomeDoCentroDeCustoFrete;
        int? _IdDeterminacaoDeUmidade;
        int? _PMSUmido;
        int? _PMSSeco;
        bool _DeclarouSojaIntacta;
        string _NumeroTesteSojaIntacta;
        bool _TesteSojaIntactaPositivo;
        int? _NumeroDeContentores;
        decimal? _PesoPorContentor;
        decimal _QuantidadeDescartePreLimpeza;
        decimal _QuantidadeDescarteDeColheita;
        decimal _QuantidadeDescarteDeEmbalamento;
        List<Desconto> _Descontos;

        #endregion

        #endregion

        /// <summary>
        /// The attribute applies to the event's delegate field, so serializers that honor
        /// NonSerialized do not try to carry the subscribers along with the data.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The null-conditional invoke does nothing when there are no subscribers. Handlers run
        /// synchronously inside the setter after the field already holds the new value, so they
        /// read the updated property.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }

        /// <summary>
        /// Derives PMSSeco from PMSUmido in three cases. Null stays null and zero stays zero. Any
        /// other value is reduced by the percentage on the first discount whose name, uppercased,
        /// is UMIDADE; if there is no such discount or its PercentagemDesconto is 0, PMSSeco equals
        /// PMSUmido.
        /// </summary>
        public void CalculaPMSSeco()
        {
            // The null and zero branches finish before Descontos is read, so only a non-zero
            // PMSUmido needs the list to be non-null.
            if (PMSUmido == null)
                PMSSeco = null;

            else
            {
                if (PMSUmido == 0)
                    PMSSeco = 0;

                else
                {
                    // FirstOrDefault throws ArgumentNullException when Descontos is null. ToUpper
                    // throws NullReferenceException on a line with a null NomeDoParametro that is
                    // reached before a match. With several UMIDADE lines, only the first is used.
                    var desconto = Descontos.FirstOrDefault(d => d.NomeDoParametro.ToUpper() == "UMIDADE");

                    if (desconto == null || desconto.PercentagemDesconto == 0)
                        PMSSeco = PMSUmido;

                    else
                    {
                        // decimal.Round without a mode uses banker's rounding, so halves go to the
                        // even integer. PMSUmido 1000 at 2.5 gives 25 and PMSSeco 975; 250 at 1
                        // gives 2.5, which rounds to 2; 250 at 3 gives 7.5, which rounds to 8.
                        int descontoSuperior = (int)decimal.Round((decimal)PMSUmido * (desconto.PercentagemDesconto / 100m), 0);

                        // Nothing limits the percentage, so a PercentagemDesconto of 110 on 1000
                        // gives a discount of 1100 and a PMSSeco of -100.
                        PMSSeco = PMSUmido - descontoSuperior;
                    }
                }
            }
        }

        /// <summary>
        /// Copies every data member through the setters. Subscribers on destino stay attached, and
        /// destino raises PropertyChanged once for each member whose value actually differs. Both
        /// arguments must be non-null. Lote and each Desconto are cloned, while TimeStamp and the
        /// strings are assigned as the same instances.
        /// </summary>
        public static void Copia(RomaneioDeEntradaDTO origem, RomaneioDeEntradaDTO destino)
        {
            destino.AnoFormatado = origem.AnoFormatado;
            // The source value has already been converted, and passing it through the setter
            // applies ToUtc again. The copy matches the source only as far as ToUtc leaves such a
            // value as it is.
            destino.DataDaEntrada = origem.DataDaEntrada;
            destino.DataFechamentoFrete = origem.DataFechamentoFrete;
            destino.DeclarouSojaIntacta = origem.DeclarouSojaIntacta;
            destino.DescricaoDaContaDebitoFrete = origem.DescricaoDaContaDebitoFrete;
            destino.DescricaoDaPesagem = origem.DescricaoDaPesagem;
            destino.FretePorTonelada = origem.FretePorTonelada;
            destino.HoraDaEntrada = origem.HoraDaEntrada;
            destino.Id = origem.Id;
            destino.IdAnoAgricola = origem.IdAnoAgricola;
            destino.IdCentroDeCustoFrete = origem.IdCentroDeCustoFrete;
            destino.IdContaDebitoFrete = origem.IdContaDebitoFrete;
            destino.IdDeterminacaoDeUmidade = origem.IdDeterminacaoDeUmidade;
            destino.IdFazenda = origem.IdFazenda;
            destino.IdItemDeEstoque = origem.IdItemDeEstoque;
            destino.IdLavoura = origem.IdLavoura;
            destino.IdLocalDeArmazenagem = origem.IdLocalDeArmazenagem;
            destino.IdPesagem = origem.IdPesagem;
            destino.IdProdutor = origem.IdProdutor;
            destino.IdTabelaDeClassificacao = origem.IdTabelaDeClassificacao;
            destino.IdTransportadora = origem.IdTransportadora;
            destino.IdUsuario = origem.IdUsuario;
            destino.NomeDoCentroDeCustoFrete = origem.NomeDoCentroDeCustoFrete;
            destino.NomeDoItemDeEstoque = origem.NomeDoItemDeEstoque;
            destino.NomeDoLocalDeArmazenagem = origem.NomeDoLocalDeArmazenagem;
            destino.NomeDoMotorista = origem.NomeDoMotorista;
            destino.NomeDoProdutor = origem.NomeDoProdutor;
            destino.NumeroDoConhecimento = origem.NumeroDoConhecimento;
            // Clona gives the destination its own LoteDTO with its own TimeStamp array, so edits
            // to one record's lot do not reach the other. A null lot stays null.
            destino.Lote = origem.Lote?.Clona();
            destino.NumeroNotaFiscalOrigem = origem.NumeroNotaFiscalOrigem;
            destino.NumeroRomaneioOrigem = origem.NumeroRomaneioOrigem;
            destino.NumeroTesteSojaIntacta = origem.NumeroTesteSojaIntacta;
            destino.Observacoes = origem.Observacoes;
            // PMSSeco is copied as stored, not recomputed. Copying it before PMSUmido has no
            // effect on the result, because neither setter touches the other.
            destino.PMSSeco = origem.PMSSeco;
            destino.PMSUmido = origem.PMSUmido;
            destino.PesoBaseDescontoFrete = origem.PesoBaseDescontoFrete;
            destino.PesoBaseFrete = origem.PesoBaseFrete;
            destino.NumeroDeContentores = origem.NumeroDeContentores;
            destino.PesoPorContentor = origem.PesoPorContentor;
            destino.PesoBruto = origem.PesoBruto;
            destino.PesoDesconto = origem.PesoDesconto;
            destino.PesoLimpoESeco = origem.PesoLimpoESeco;
            destino.PesoLiquido = origem.PesoLiquido;
            destino.PlacaDoVeiculo1 = origem.PlacaDoVeiculo1;
            destino.PlacaDoVeiculo2 = origem.PlacaDoVeiculo2;
            destino.PrecoReferenciaDescontoFrete = origem.PrecoReferenciaDescontoFrete;
            destino.QuantidadeDescarteDeColheita = origem.QuantidadeDescarteDeColheita;
            destino.QuantidadeDescarteDeEmbalamento = origem.QuantidadeDescarteDeEmbalamento;
            destino.QuantidadeDescartePreLimpeza = origem.QuantidadeDescartePreLimpeza;
            destino.Safra = origem.Safra;
            destino.Tara = origem.Tara;
            destino.TesteSojaIntactaPositivo = origem.TesteSojaIntactaPositivo;
            // The same array instance is shared with the source here, unlike LoteDTO.Copia, which
            // duplicates its bytes with ToArray.
            destino.TimeStamp = origem.TimeStamp;
            destino.TipoDeOrigem = origem.TipoDeOrigem;
            destino.ValorBrutoFrete = origem.ValorBrutoFrete;
            destino.ValorDescontoFrete = origem.ValorDescontoFrete;
            destino.ValorLiquidoFrete = origem.ValorLiquidoFrete;
            destino.ValorUnitario = origem.ValorUnitario;
            // A new list is assigned before the source is checked, so a null source list leaves
            // the destination with an empty list rather than null. Being a new reference, it
            // always raises Descontos on destino; listeners see the list still empty, and the Add
            // calls below raise nothing.
            destino.Descontos = new List<Desconto>();

            if (origem.Descontos == null) return;

            foreach (var desconto in origem.Descontos)
            {
                // Each element is cloned, so later edits to a source line do not reach the copy. A
                // null element in the source list throws NullReferenceException at this call.
                destino.Descontos.Add(desconto.Clona());
            }
        }
        /// <summary>
        /// The fresh instance has no subscribers, so the notifications raised inside Copia reach no
        /// one. The result is independent of this object except for the shared TimeStamp array and
        /// the strings, which are immutable.
        /// </summary>
        public RomaneioDeEntradaDTO Clona()
        {
            var retorno = new RomaneioDeEntradaDTO();

            Copia(this, retorno);

            return retorno;
        }

        /// <summary>
        /// Clears IsDescontoFixado on every discount line. Each line raises its own PropertyChanged
        /// only if the flag was set, and this object raises nothing. A null list makes the call a
        /// no-op.
        /// </summary>
        public void RemoveFixacoesDeDescontos()
        {
            if (Descontos == null) return;

            foreach (var desconto in Descontos)
            {
                desconto.IsDescontoFixado = false;
            }
        }

        /// <summary>
        /// Builds a new RomaneiosDTO.Item holding only Id and the two origin document numbers. The
        /// values are read at call time, so later edits to this record do not change the returned
        /// item.
        /// </summary>
        public RomaneiosDTO.Item ExtraiNumerosDosDocumentos()
        {
            return new RomaneiosDTO.Item
            {
                Id = Id,
                NumeroNotaFiscalOrigem = NumeroNotaFiscalOrigem,
                NumeroRomaneioOrigem = NumeroRomaneioOrigem,
            };
        }

        /// <summary>
        /// One discount line. Its members set no EmitDefaultValue, so, unlike the outer class, zero
        /// and false values are written out. Tipo is excluded from the contract, so it is lost on a
        /// serialization round trip, though Copia carries it.
        /// </summary>
        [DataContract(Namespace = "", Name = "DC042")]
        public class Desconto : INotifyPropertyChanged
        {
            #region Data Members

            #region Getters & Setters

            [DataMember(Name = "A")]
            public int Id
            {
                get => _Id;
                set
                {
                    if (_Id == value) return;

                    _Id = value;

                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(Id)));
                }
            }
            [DataMember(Name = "B")]
            public int IdRomaneio
            {
                get => _IdRomaneio;
                set
                {
                    if (_IdRomaneio == value) return;

                    _IdRomaneio = value;

                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdRomaneio)));
                }
            }
            [DataMember(Name = "C")]
            public int IdVariavel
            {
                get => _IdVariavel;
                set
                {
                    if (_IdVariavel == value) return;

                    _IdVariavel = value;

                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdVariavel)));
                }
            }
            [DataMember(Name = "D")]
            public string NomeDoParametro
            {
                get => _NomeDoParametro;
                set
                {
                    if (string.Equals(_NomeDoParametro, value, StringComparison.Ordinal)) return;

                    _NomeDoParametro = value;

                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(NomeDoParametro)));
                }
            }
            [DataMember(Name = "E")]
            public int PesoBase
            {
                get => _PesoBase;
                set
                {
                    if (_PesoBase == value) return;

                    _PesoBase = value;

                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(PesoBase)));
                }
            }
            [DataMember(Name = "F")]
            public decimal PercentagemObservada
            {
                get => _PercentagemObservada;
                set
                {
                    if (decimal.Equals(_PercentagemObservada, value)) return;

                    _PercentagemObservada = value;

                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(PercentagemObservada)));
                }
            }
            /// <summary>
            /// CalculaPMSSeco divides this by 100, so it is a percent value: 2.5 means two and a
            /// half percent, not 0.025.
            /// </summary>
            [DataMember(Name = "G")]
            public decimal PercentagemDesconto
            {
                get => _PercentagemDesconto;
                set
                {
                    if (decimal.Equals(_PercentagemDesconto, value)) return;

                    _PercentagemDesconto = value;

                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(PercentagemDesconto)));
                }
            }
            /// <summary>
            /// Stored as given. No code here computes it from PesoBase and PercentagemDesconto.
            /// </summary>
            [DataMember(Name = "H")]
            public int PesoDesconto
            {
                get => _PesoDesconto;
                set
                {
                    if (_PesoDesconto == value) return;

                    _PesoDesconto = value;

                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(PesoDesconto)));
                }
            }
            /// <summary>
            /// Cleared in bulk by RemoveFixacoesDeDescontos on the owning record. No calculation in
            /// this class reads it.
            /// </summary>
            [DataMember(Name = "I")]
            public bool IsDescontoFixado
            {
                get => _IsDescontoFixado;
                set
                {
                    if (_IsDescontoFixado == value) return;

                    _IsDescontoFixado = value;

                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(IsDescontoFixado)));
                }
            }
            /// <summary>
            /// Not serialized, so a deserialized line always starts with Tipo null; only in-memory
            /// copies through Copia or Clona keep it.
            /// </summary>
            [IgnoreDataMember]
            public string Tipo
            {
                get => _Tipo;
                set
                {
                    if (string.Equals(_Tipo, value, StringComparison.Ordinal)) return;

                    _Tipo = value;

                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(Tipo)));
                }
            }

            #endregion

            #region Backings

            int _Id;
            int _IdRomaneio;
            int _IdVariavel;
            string _NomeDoParametro;
            int _PesoBase;
            decimal _PercentagemObservada;
            decimal _PercentagemDesconto;
            int _PesoDesconto;
            bool _IsDescontoFixado;
            string _Tipo;

            #endregion

            #endregion

            [field: NonSerialized]
            public event PropertyChangedEventHandler PropertyChanged;

            protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
            {
                PropertyChanged?.Invoke(this, eventArgs);
            }

            /// <summary>
            /// All ten members are value types or immutable strings, so this assignment-only copy
            /// leaves the two lines independent. destino keeps its subscribers and notifies only
            /// for members that change.
            /// </summary>
            public static void Copia(Desconto origem, Desconto destino)
            {
                destino.Id = origem.Id;
                destino.IdRomaneio = origem.IdRomaneio;
                destino.IdVariavel = origem.IdVariavel;
                destino.IsDescontoFixado = origem.IsDescontoFixado;
                destino.NomeDoParametro = origem.NomeDoParametro;
                destino.PercentagemDesconto = origem.PercentagemDesconto;
                destino.PercentagemObservada = origem.PercentagemObservada;
                destino.PesoBase = origem.PesoBase;
                destino.PesoDesconto = origem.PesoDesconto;
                destino.Tipo = origem.Tipo;
            }
            public Desconto Clona()
            {
                Desconto retorno = new Desconto();

                Copia(this, retorno);

                return retorno;
            }
        }
        /// <summary>
        /// Plain contract type with auto-properties and no change notification, so edits to a lot
        /// are not reported through the owning record. It does not override Equals, which is why
        /// the outer Lote setter compares references.
        /// </summary>
        [DataContract(Namespace = "", Name = "DC042a")]
        public class LoteDTO
        {
            #region Getters & Setters

            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }
            [DataMember(Name = "B", EmitDefaultValue = false)]
            public byte[] TimeStamp { get; set; }
            [DataMember(Name = "C", EmitDefaultValue = false)]
            public string Numero { get; set; }
            [DataMember(Name = "D", EmitDefaultValue = false)]
            public DateTime? DataDeValidade
            {
                get => _DataDeValidade;
                // Unlike the outer setters, this one has no equality guard and converts on every
                // assignment, including during deserialization. The stored value is whatever ToUtc
                // returns for the nullable input.
                set => _DataDeValidade = value.ToUtc();
            }

            #endregion

            #region Backings

            DateTime? _DataDeValidade;

            #endregion

            public static void Copia(LoteDTO origem, LoteDTO destino)
            {
                // Going through the setter applies ToUtc again to the already stored value of the
                // source.
                destino.DataDeValidade = origem.DataDeValidade;
                destino.Id = origem.Id;
                destino.Numero = origem.Numero;
                // ToArray makes an independent copy of the bytes, and the null-conditional keeps a
                // null TimeStamp null instead of throwing.
                destino.TimeStamp = origem.TimeStamp?.ToArray();
            }
            public LoteDTO Clona()
            {
                var retorno = new LoteDTO();

                Copia(this, retorno);

                return retorno;
            }
        }
    }
}
