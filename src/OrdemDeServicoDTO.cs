/*
 * Holds one record and seven child lists as data-contract types, so DataContractSerializer can
 * move them under short member names. The five types that implement INotifyPropertyChanged raise
 * PropertyChanged from each setter only when the stored value changes, and some setters also
 * announce read-only properties computed from them, such as DataDeFinalizacao or the joined talhão
 * and operator names. Each type pairs a static Copia, which pushes values from one instance into
 * another, with a Clona that runs Copia into a fresh instance. The outer Copia clones every
 * element of each child list. Derived properties are recomputed on every read and nothing caches
 * them, so a view is only as current as the last notification it received.
 */
using Infra.TypeExtension;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;

namespace DataTransfer.DTO
{
    /// <summary>
    /// The contract Name and the empty Namespace set what the serializer writes for this type
    /// instead of its CLR names. Renaming the class or a property does not change the wire format,
    /// but changing a Name here or in any DataMember stops data written under the old name from
    /// being read back into that member.
    /// </summary>
    [DataContract(Name = "DC112", Namespace = "")]
    public class OrdemDeServicoDTO : INotifyPropertyChanged
    {
        /// <summary>
        /// The non-nullable dates start as DateTime.MinValue with Kind Unspecified. They keep that
        /// Kind until a setter stores a value whose ticks differ, and only then are they stamped
        /// Utc.
        /// </summary>
        private DateTime dataDeEmissao;
        private DateTime dataExecucaoInicial;
        private DateTime dataExecucaoFinal;
        /// <summary>
        /// The nullable dates use null for "not set". Their setters stamp Kind Utc only when a
        /// value is present, and null is stored as null.
        /// </summary>
        private DateTime? dataLiquidacao;
        private DateTime? dataCancelamento;
        private int id;
        /// <summary>
        /// The array is held and handed out by reference. A caller that changes bytes in the array
        /// returned by the getter changes this instance's stamp too, and the setter's equality test
        /// does not see that.
        /// </summary>
        private byte[] timeStamp;
        private int idAnoAgricola;
        private string anoFormatado;
        private string safra;
        private int idUsuario;
        private int idFazenda;
        private int idOperacaoAgricola;
        private int idCultura;
        private int? idFaseDaCultura;
        private string situacao;
        /// <summary>
        /// This is a stored count that is separate from the lavouras list. Nothing in this class
        /// derives one from the other, and no setter of either one updates the other.
        /// </summary>
        private int quantidadeDeLavouras;
        /// <summary>
        /// This is a stored total. It is not summed from the Area of the items in lavouras, and
        /// assigning Lavouras leaves it unchanged.
        /// </summary>
        private decimal areaTotal;
        private string observacao;
        private string numero;
        private decimal? valorPorHa;
        private string motivoCancelamento;
        private int? idOrdemDeCompra;
        private string numeroDoPedido;
        private string nomeDaCultura;
        private string nomeDaFaseDaCultura;
        private string nomeDaFazenda;
        private string nomeDaOperacao;
        private string nomeFantasiaDoFornecedor;
        private int? idRequisicaoDeMaterial;
        private decimal vazao;
        private int capacidadeDoTanque;
        private decimal numeroDeTanques;
        private int? quantidadeDeAgua;
        private int? idFornecedor;
        private string marchaDoTrator;
        private int? rotacaoDoMotor;
        private int? pressaoNoPulverizador;
        private string tipoDeBico;
        private int? idCoordenadorDeCampo;
        private string nomeDoCoordenadorDeCampo;
        private int? idResponsavelTecnico;
        private string nomeDoResponsavelTecnico;
        private string unidadeDePressao;
        private int numeroDeAprovacoes;
        /// <summary>
        /// The child lists start null and stay null until they are assigned. The string-producing
        /// derived properties below treat null like an empty list, while MaquinasComMotor and
        /// Implementos return null for a null Maquinas.
        /// </summary>
        private List<Lavoura> lavouras;
        private List<Insumo> insumos;
        private List<Maquina> maquinas;
        private List<Operador> operadores;
        private List<Apontamento> apontamentos;
        private List<ApontamentoDeMaoDeObra> apontamentosDeMaoDeObra;
        private List<Movimento> movimentos;

        /// <summary>
        /// Handlers run synchronously on the thread that runs the setter, after the field already
        /// holds the new value, so a handler that reads the property back sees the new value.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The null-conditional invoke reads the delegate once. With no subscribers, as on a fresh
        /// instance made by Clona or by deserialization, a setter still stores its value and simply
        /// notifies no one.
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// With EmitDefaultValue false, an Id of 0 is left out of the serialized output. Reading
        /// such data back never calls this setter, so Id stays 0.
        /// </summary>
        [DataMember(Name = "A", EmitDefaultValue = false)]
        public int Id
        {
            get => id;
            set
            {
                // The early return means a repeated assignment raises nothing. For example, when
                // Copia writes a value the target already holds, no PropertyChanged is raised for
                // it. Every setter below follows the same compare-then-store-then-notify order.
                if (id == value)
                    return;
                id = value;
                OnPropertyChanged(nameof(Id));
            }
        }

        /// <summary>
        /// A null TimeStamp is omitted on serialization and reads back as null.
        /// </summary>
        [DataMember(Name = "B", EmitDefaultValue = false)]
        public byte[] TimeStamp
        {
            get => timeStamp;
            set
            {
                // Object.Equals on two arrays compares references. A new array holding the same
                // bytes counts as a change and notifies, while bytes altered inside the stored
                // array raise nothing.
                if (Object.Equals(timeStamp, value))
                    return;
                timeStamp = value;
                OnPropertyChanged(nameof(TimeStamp));
            }
        }


        /// <summary>
        /// IdAnoAgricola and the texts AnoFormatado and Safra are separate fields. Setting the id
        /// updates neither text, and nothing here checks that they agree.
        /// </summary>
        [DataMember(Name = "C", EmitDefaultValue = false)]
        public int IdAnoAgricola
        {
            get => idAnoAgricola;
            set
            {
                if (idAnoAgricola == value)
                    return;
                idAnoAgricola = value;
                OnPropertyChanged(nameof(IdAnoAgricola));
            }
        }

        /// <summary>
        /// An absent AnoFormatado is omitted only when it is null. An empty string is a non-default
        /// value and is written.
        /// </summary>
        [DataMember(Name = "D", EmitDefaultValue = false)]
        public string AnoFormatado
        {
            get => anoFormatado;
            set
            {
                // The ordinal comparison is case-sensitive and treats null and the empty string as
                // different. Changing null to the empty string therefore notifies, and so does
                // changing letter case alone.
                if (string.Equals(anoFormatado, value, StringComparison.Ordinal))
                    return;
                anoFormatado = value;
                OnPropertyChanged(nameof(AnoFormatado));
            }
        }

        [DataMember(Name = "E", EmitDefaultValue = false)]
        public string Safra
        {
            get => safra;
            set
            {
                if (string.Equals(safra, value, StringComparison.Ordinal))
                    return;
                safra = value;
                OnPropertyChanged(nameof(Safra));
            }
        }

        /// <summary>
        /// The default DateTime.MinValue is the value EmitDefaultValue false leaves out. A date
        /// that was never set does not appear in the output and reads back as MinValue with Kind
        /// Unspecified.
        /// </summary>
        [DataMember(Name = "F", EmitDefaultValue = false)]
        public DateTime DataDeEmissao
        {
            get { return dataDeEmissao; }
            set
            {
                // DateTime.Equals compares ticks and ignores Kind. A value equal in ticks to the
                // stored one returns here before SpecifyKind runs. For example, assigning
                // default(DateTime) to a fresh instance leaves the field with Kind Unspecified,
                // not Utc.
                if (DateTime.Equals(dataDeEmissao, value))
                    return;
                // SpecifyKind relabels the value without shifting the clock. A Local 14:00 is
                // stored as 14:00 Utc and is not converted by the machine's offset.
                dataDeEmissao = DateTime.SpecifyKind(value, DateTimeKind.Utc);
                OnPropertyChanged(nameof(DataDeEmissao));
            }
        }

        [DataMember(Name = "G", EmitDefaultValue = false)]
        public DateTime DataExecucaoInicial
        {
            get { return dataExecucaoInicial; }
            set
            {
                // Like the other date setters, this test ignores Kind. A value with the same ticks
                // but a different Kind keeps the stored Kind.
                if (DateTime.Equals(dataExecucaoInicial, value))
                    return;
                dataExecucaoInicial = DateTime.SpecifyKind(value, DateTimeKind.Utc);
                OnPropertyChanged(nameof(DataExecucaoInicial));
            }
        }

        /// <summary>
        /// This value is also the fallback for DataDeFinalizacao whenever the last entry in
        /// Apontamentos has no end time or the list is null or empty.
        /// </summary>
        [DataMember(Name = "H", EmitDefaultValue = false)]
        public DateTime DataExecucaoFinal
        {
            get { return dataExecucaoFinal; }
            set
            {
                if (DateTime.Equals(dataExecucaoFinal, value))
                    return;
                dataExecucaoFinal = DateTime.SpecifyKind(value, DateTimeKind.Utc);
                // DataDeFinalizacao can read this field, so views bound to it are told first.
                // Dropping this line would leave such a view showing the old end until
                // Apontamentos is reassigned.
                OnPropertyChanged(nameof(DataDeFinalizacao));
                OnPropertyChanged(nameof(DataExecucaoFinal));
            }
        }

        [DataMember(Name = "I", EmitDefaultValue = false)]
        public int IdUsuario
        {
            get => idUsuario;
            set
            {
                if (idUsuario == value)
                    return;
                idUsuario = value;
                OnPropertyChanged(nameof(IdUsuario));
            }
        }

        /// <summary>
        /// IdFazenda and NomeDaFazenda are independent fields. Each Lavoura carries its own
        /// IdFazenda as well, and nothing here checks that they match.
        /// </summary>
        [DataMember(Name = "J", EmitDefaultValue = false)]
        public int IdFazenda
        {
            get => idFazenda;
            set
            {
                if (idFazenda == value)
                    return;
                idFazenda = value;
                OnPropertyChanged(nameof(IdFazenda));
            }
        }

        /// <summary>
        /// The id and NomeDaOperacao are separate. Changing the id raises only IdOperacaoAgricola,
        /// and the name keeps whatever was last assigned.
        /// </summary>
        [DataMember(Name = "K", EmitDefaultValue = false)]
        public int IdOperacaoAgricola
        {
            get => idOperacaoAgricola;
            set
            {
                if (idOperacaoAgricola == value)
                    return;
                idOperacaoAgricola = value;
                OnPropertyChanged(nameof(IdOperacaoAgricola));
            }
        }

        /// <summary>
        /// IdCultura sits beside NomeDaCultura and the per-Lavoura IdCultura. None of these is
        /// derived from another in this class.
        /// </summary>
        [DataMember(Name = "L", EmitDefaultValue = false)]
        public int IdCultura
        {
            get => idCultura;
            set
            {
                if (idCultura == value)
                    return;
                idCultura = value;
                OnPropertyChanged(nameof(IdCultura));
            }
        }

        /// <summary>
        /// For a nullable member, EmitDefaultValue false omits only null. A stored 0 is a value and
        /// is still written.
        /// </summary>
        [DataMember(Name = "L1", EmitDefaultValue = false)]
        public int? IdFaseDaCultura
        {
            get => idFaseDaCultura;
            set
            {
                // Nullable.Equals treats two nulls as equal and null against any value as
                // different. Going from null to 0 notifies, and going from 0 back to null notifies
                // again.
                if (Nullable.Equals(idFaseDaCultura, value))
                    return;
                idFaseDaCultura = value;
                OnPropertyChanged(nameof(IdFaseDaCultura));
            }
        }

        /// <summary>
        /// Situacao is free text. This class checks no set of allowed values and does not touch
        /// DataCancelamento or DataLiquidacao when it changes.
        /// </summary>
        [DataMember(Name = "M", EmitDefaultValue = false)]
        public string Situacao
        {
            get => situacao;
            set
            {
                if (string.Equals(situacao, value, StringComparison.Ordinal))
                    return;
                situacao = value;
                OnPropertyChanged(nameof(Situacao));
            }
        }

        [DataMember(Name = "N", EmitDefaultValue = false)]
        public int QuantidadeDeLavouras
        {
            get => quantidadeDeLavouras;
            set
            {
                if (quantidadeDeLavouras == value)
                    return;
                quantidadeDeLavouras = value;
                OnPropertyChanged(nameof(QuantidadeDeLavouras));
            }
        }

        /// <summary>
        /// AreaTotal is a plain stored decimal. Lavoura.Area values can add up to something else,
        /// and nothing here reconciles them.
        /// </summary>
        [DataMember(Name = "O", EmitDefaultValue = false)]
        public decimal AreaTotal
        {
            get => areaTotal;
            set
            {
                // decimal.Equals compares numeric value, not scale. Replacing 10.0 with 10.00
                // returns here, so the stored scale, and any text formatted from it without a
                // fixed pattern, keeps the old one.
                if (decimal.Equals(areaTotal, value))
                    return;
                areaTotal = value;
                OnPropertyChanged(nameof(AreaTotal));
            }
        }

        [DataMember(Name = "P", EmitDefaultValue = false)]
        public string Observacao
        {
            get => observacao;
            set
            {
                if (string.Equals(observacao, value, StringComparison.Ordinal))
                    return;
                observacao = value;
                OnPropertyChanged(nameof(Observacao));
            }
        }

        /// <summary>
        /// Numero is kept as text, so the ordinal comparison treats "010" and "10" as different
        /// values, and each notifies.
        /// </summary>
        [DataMember(Name = "Q", EmitDefaultValue = false)]
        public string Numero
        {
            get => numero;
            set
            {
                if (string.Equals(numero, value, StringComparison.Ordinal))
                    return;
                numero = value;
                OnPropertyChanged(nameof(Numero));
            }
        }

        /// <summary>
        /// Null and 0 are distinct here: null is omitted on serialization, while 0 is written
        /// because the default of decimal? is null.
        /// </summary>
        [DataMember(Name = "R", EmitDefaultValue = false)]
        public decimal? ValorPorHa
        {
            get => valorPorHa;
            set
            {
                if (Nullable.Equals(valorPorHa, value))
                    return;
                valorPorHa = value;
                OnPropertyChanged(nameof(ValorPorHa));
            }
        }

        /// <summary>
        /// The same Utc stamping and tick-only comparison as the non-nullable dates applies, plus
        /// null as a legal value.
        /// </summary>
        [DataMember(Name = "S", EmitDefaultValue = false)]
        public DateTime? DataLiquidacao
        {
            get => dataLiquidacao;
            set
            {
                if (Nullable.Equals(dataLiquidacao, value))
                    return;
                // Only a present value is relabelled to Utc. The conditional keeps null as null,
                // because SpecifyKind needs a DateTime and would not accept null.
                dataLiquidacao = value.HasValue ? (DateTime?)DateTime.SpecifyKind(value.Value, DateTimeKind.Utc) : null;
                OnPropertyChanged(nameof(DataLiquidacao));
            }
        }

        [DataMember(Name = "T", EmitDefaultValue = false)]
        public DateTime? DataCancelamento
        {
            get => dataCancelamento;
            set
            {
                if (Nullable.Equals(dataCancelamento, value))
                    return;
                // A stored cancellation date is not checked against Situacao or
                // MotivoCancelamento. Each can be set or cleared without the others.
                dataCancelamento = value.HasValue ? (DateTime?)DateTime.SpecifyKind(value.Value, DateTimeKind.Utc) : null;
                OnPropertyChanged(nameof(DataCancelamento));
            }
        }

        /// <summary>
        /// MotivoCancelamento is stored separately from DataCancelamento and Situacao. Setting it
        /// neither sets nor clears them.
        /// </summary>
        [DataMember(Name = "U", EmitDefaultValue = false)]
        public string MotivoCancelamento
        {
            get => motivoCancelamento;
            set
            {
                if (string.Equals(motivoCancelamento, value, StringComparison.Ordinal))
                    return;
                motivoCancelamento = value;
                OnPropertyChanged(nameof(MotivoCancelamento));
            }
        }

        /// <summary>
        /// IdOrdemDeCompra and NumeroDoPedido below are independent fields. Clearing this id to
        /// null leaves NumeroDoPedido as it was.
        /// </summary>
        [DataMember(Name = "V", EmitDefaultValue = false)]
        public int? IdOrdemDeCompra
        {
            get => idOrdemDeCompra;
            set
            {
                if (Nullable.Equals(idOrdemDeCompra, value))
                    return;
                idOrdemDeCompra = value;
                OnPropertyChanged(nameof(IdOrdemDeCompra));
            }
        }

        [DataMember(Name = "W", EmitDefaultValue = false)]
        public string NumeroDoPedido
        {
            get => numeroDoPedido;
            set
            {
                if (string.Equals(numeroDoPedido, value, StringComparison.Ordinal))
                    return;
                numeroDoPedido = value;
                OnPropertyChanged(nameof(NumeroDoPedido));
            }
        }

        [DataMember(Name = "X", EmitDefaultValue = false)]
        public string NomeDaCultura
        {
            get => nomeDaCultura;
            set
            {
                if (string.Equals(nomeDaCultura, value, StringComparison.Ordinal))
                    return;
                nomeDaCultura = value;
                OnPropertyChanged(nameof(NomeDaCultura));
            }
        }

        [DataMember(Name = "X1", EmitDefaultValue = false)]
        public string NomeDaFaseDaCultura
        {
            get => nomeDaFaseDaCultura;
            set
            {
                if (string.Equals(nomeDaFaseDaCultura, value, StringComparison.Ordinal))
                    return;
                nomeDaFaseDaCultura = value;
                OnPropertyChanged(nameof(NomeDaFaseDaCultura));
            }
        }

        [DataMember(Name = "Y", EmitDefaultValue = false)]
        public string NomeDaFazenda
        {
            get => nomeDaFazenda;
            set
            {
                if (string.Equals(nomeDaFazenda, value, StringComparison.Ordinal))
                    return;
                nomeDaFazenda = value;
                OnPropertyChanged(nameof(NomeDaFazenda));
            }
        }

        [DataMember(Name = "Z", EmitDefaultValue = false)]
        public string NomeDaOperacao
        {
            get => nomeDaOperacao;
            set
            {
                if (string.Equals(nomeDaOperacao, value, StringComparison.Ordinal))
                    return;
                nomeDaOperacao = value;
                OnPropertyChanged(nameof(NomeDaOperacao));
            }
        }

        /// <summary>
        /// NomeFantasiaDoFornecedor is a display name held apart from IdFornecedor. Changing
        /// IdFornecedor does not refresh it.
        /// </summary>
        [DataMember(Name = "a", EmitDefaultValue = false)]
        public string NomeFantasiaDoFornecedor
        {
            get => nomeFantasiaDoFornecedor;
            set
            {
                if (string.Equals(nomeFantasiaDoFornecedor, value, StringComparison.Ordinal))
                    return;
                nomeFantasiaDoFornecedor = value;
                OnPropertyChanged(nameof(NomeFantasiaDoFornecedor));
            }
        }

        /// <summary>
        /// A null IdRequisicaoDeMaterial is omitted on serialization. Any number, including 0, is
        /// written.
        /// </summary>
        [DataMember(Name = "b", EmitDefaultValue = false)]
        public int? IdRequisicaoDeMaterial
        {
            get => idRequisicaoDeMaterial;
            set
            {
                if (Nullable.Equals(idRequisicaoDeMaterial, value))
                    return;
                idRequisicaoDeMaterial = value;
                OnPropertyChanged(nameof(IdRequisicaoDeMaterial));
            }
        }

        /// <summary>
        /// Vazao, CapacidadeDoTanque, NumeroDeTanques and QuantidadeDeAgua are each stored as
        /// given. None is computed from the others or from AreaTotal in this class.
        /// </summary>
        [DataMember(Name = "c", EmitDefaultValue = false)]
        public decimal Vazao
        {
            get => vazao;
            set
            {
                // Here Equals is object.Equals with both decimals boxed, which still compares
                // numeric value. It therefore behaves like the decimal.Equals used by the other
                // decimal setters, including treating 2.0 and 2.00 as equal.
                if (Equals(vazao, value))
                    return;
                vazao = value;
                OnPropertyChanged(nameof(Vazao));
            }
        }

        /// <summary>
        /// CapacidadeDoTanque is an int while NumeroDeTanques is a decimal, so a fractional tank
        /// count such as 2.5 can be stored, but a fractional capacity cannot.
        /// </summary>
        [DataMember(Name = "d", EmitDefaultValue = false)]
        public int CapacidadeDoTanque
        {
            get => capacidadeDoTanque;
            set
            {
                if (capacidadeDoTanque == value)
                    return;
                capacidadeDoTanque = value;
                OnPropertyChanged(nameof(CapacidadeDoTanque));
            }
        }

        [DataMember(Name = "e", EmitDefaultValue = false)]
        public decimal NumeroDeTanques
        {
            get => numeroDeTanques;
            set
            {
                if (decimal.Equals(numeroDeTanques, value))
                    return;
                numeroDeTanques = value;
                OnPropertyChanged(nameof(NumeroDeTanques));
            }
        }

        /// <summary>
        /// QuantidadeDeAgua is nullable, so "not given" (null) differs from 0. The first is omitted
        /// on serialization and the second is written.
        /// </summary>
        [DataMember(Name = "f", EmitDefaultValue = false)]
        public int? QuantidadeDeAgua
        {
            get => quantidadeDeAgua;
            set
            {
                if (Nullable.Equals(quantidadeDeAgua, value))
                    return;
                quantidadeDeAgua = value;
                OnPropertyChanged(nameof(QuantidadeDeAgua));
            }
        }

        [DataMember(Name = "g", EmitDefaultValue = false)]
        public int? IdFornecedor
        {
            get => idFornecedor;
            set
            {
                if (Nullable.Equals(idFornecedor, value))
                    return;
                idFornecedor = value;
                OnPropertyChanged(nameof(IdFornecedor));
            }
        }

        /// <summary>
        /// MarchaDoTrator is text while RotacaoDoMotor and PressaoNoPulverizador are nullable ints.
        /// Each has its own null-versus-value rule for notification and serialization.
        /// </summary>
        [DataMember(Name = "h", EmitDefaultValue = false)]
        public string MarchaDoTrator
        {
            get => marchaDoTrator;
            set
            {
                if (string.Equals(marchaDoTrator, value, StringComparison.Ordinal))
                    return;
                marchaDoTrator = value;
                OnPropertyChanged(nameof(MarchaDoTrator));
            }
        }

        [DataMember(Name = "i", EmitDefaultValue = false)]
        public int? RotacaoDoMotor
        {
            get => rotacaoDoMotor;
            set
            {
                if (Nullable.Equals(rotacaoDoMotor, value))
                    return;
                rotacaoDoMotor = value;
                OnPropertyChanged(nameof(RotacaoDoMotor));
            }
        }

        /// <summary>
        /// The number is stored without its unit. UnidadeDePressao holds that separately, and
        /// changing one does not touch the other.
        /// </summary>
        [DataMember(Name = "j", EmitDefaultValue = false)]
        public int? PressaoNoPulverizador
        {
            get => pressaoNoPulverizador;
            set
            {
                if (Nullable.Equals(pressaoNoPulverizador, value))
                    return;
                pressaoNoPulverizador = value;
                OnPropertyChanged(nameof(PressaoNoPulverizador));
            }
        }

        /// <summary>
        /// TipoDeBico is compared ordinally, so a change in letter case alone counts as a new value
        /// and notifies.
        /// </summary>
        [DataMember(Name = "k", EmitDefaultValue = false)]
        public string TipoDeBico
        {
            get => tipoDeBico;
            set
            {
                if (string.Equals(tipoDeBico, value, StringComparison.Ordinal))
                    return;
                tipoDeBico = value;
                OnPropertyChanged(nameof(TipoDeBico));
            }
        }

        /// <summary>
        /// IdCoordenadorDeCampo and NomeDoCoordenadorDeCampo are independent. The same holds for
        /// IdResponsavelTecnico and NomeDoResponsavelTecnico below: setting an id does not update
        /// the matching name.
        /// </summary>
        [DataMember(Name = "l", EmitDefaultValue = false)]
        public int? IdCoordenadorDeCampo
        {
            get => idCoordenadorDeCampo;
            set
            {
                if (Nullable.Equals(idCoordenadorDeCampo, value))
                    return;
                idCoordenadorDeCampo = value;
                OnPropertyChanged(nameof(IdCoordenadorDeCampo));
            }
        }

        [DataMember(Name = "m", EmitDefaultValue = false)]
        public string NomeDoCoordenadorDeCampo
        {
            get => nomeDoCoordenadorDeCampo;
            set
            {
                if (string.Equals(nomeDoCoordenadorDeCampo, value, StringComparison.Ordinal))
                    return;
                nomeDoCoordenadorDeCampo = value;
                OnPropertyChanged(nameof(NomeDoCoordenadorDeCampo));
            }
        }

        [DataMember(Name = "n", EmitDefaultValue = false)]
        public int? IdResponsavelTecnico
        {
            get => idResponsavelTecnico;
            set
            {
                if (Nullable.Equals(idResponsavelTecnico, value))
                    return;
                idResponsavelTecnico = value;
                OnPropertyChanged(nameof(IdResponsavelTecnico));
            }
        }

        [DataMember(Name = "o", EmitDefaultValue = false)]
        public string NomeDoResponsavelTecnico
        {
            get => nomeDoResponsavelTecnico;
            set
            {
                if (string.Equals(nomeDoResponsavelTecnico, value, StringComparison.Ordinal))
                    return;
                nomeDoResponsavelTecnico = value;
                OnPropertyChanged(nameof(NomeDoResponsavelTecnico));
            }
        }

        /// <summary>
        /// UnidadeDePressao is the text paired with PressaoNoPulverizador. No conversion between
        /// units happens in this class.
        /// </summary>
        [DataMember(Name = "p", EmitDefaultValue = false)]
        public string UnidadeDePressao
        {
            get => unidadeDePressao;
            set
            {
                if (string.Equals(unidadeDePressao, value, StringComparison.Ordinal))
                    return;
                unidadeDePressao = value;
                OnPropertyChanged(nameof(UnidadeDePressao));
            }
        }

        /// <summary>
        /// NumeroDeAprovacoes is a stored count that no list in this class backs. A value of 0 is
        /// omitted on serialization and reads back as 0.
        /// </summary>
        [DataMember(Name = "q", EmitDefaultValue = false)]
        public int NumeroDeAprovacoes
        {
            get => numeroDeAprovacoes;
            set
            {
                if (numeroDeAprovacoes == value)
                    return;
                numeroDeAprovacoes = value;
                OnPropertyChanged(nameof(NumeroDeAprovacoes));
            }
        }

        /// <summary>
        /// A null list is omitted on serialization. An empty list is not null, so it is written and
        /// reads back as an empty list.
        /// </summary>
        [DataMember(Name = "r", EmitDefaultValue = false)]
        public List<Lavoura> Lavouras
        {
            get => lavouras;
            set
            {
                // Equals on two lists is reference equality. Adding, removing or editing items in
                // the current list raises nothing, including for CodigosDosTalhoes and
                // NomesDosTalhoes. Only assigning a different list instance refreshes them.
                if (Equals(lavouras, value))
                    return;
                lavouras = value;
                // The two derived strings are announced before Lavouras itself. A handler that
                // reacts to any of the three finds the new list already stored.
                OnPropertyChanged(nameof(CodigosDosTalhoes));
                OnPropertyChanged(nameof(NomesDosTalhoes));
                OnPropertyChanged(nameof(Lavouras));
            }
        }

        [DataMember(Name = "s", EmitDefaultValue = false)]
        public List<Insumo> Insumos
        {
            // No derived property reads Insumos, so only its own name is raised.
            get => insumos; set
            {
                if (Equals(insumos, value))
                    return;
                insumos = value;
                OnPropertyChanged(nameof(Insumos));
            }
        }

        [DataMember(Name = "t", EmitDefaultValue = false)]
        public List<Maquina> Maquinas
        {
            get => maquinas;
            set
            {
                if (Equals(maquinas, value))
                    return;
                maquinas = value;
                // MaquinasComMotor and Implementos both filter this list. They are announced here
                // because a different list gives different subsets, even though each read builds
                // its own new list.
                OnPropertyChanged(nameof(MaquinasComMotor));
                OnPropertyChanged(nameof(Implementos));
                OnPropertyChanged(nameof(Maquinas));
            }
        }

        [DataMember(Name = "u", EmitDefaultValue = false)]
        public List<Operador> Operadores
        {
            get => operadores;
            set
            {
                if (Equals(operadores, value))
                    return;
                operadores = value;
                // NomesDosOperadores reads this list, so it is re-announced whenever a different
                // list instance is assigned.
                OnPropertyChanged(nameof(NomesDosOperadores));
                OnPropertyChanged(nameof(Operadores));
            }
        }

        [DataMember(Name = "v", EmitDefaultValue = false)]
        public List<Apontamento> Apontamentos
        {
            get => apontamentos;
            set
            {
                if (Equals(apontamentos, value))
                    return;
                apontamentos = value;
                // DataDeFinalizacao prefers the last entry of this list, so a new list can change
                // it. The same property is also announced from the DataExecucaoFinal setter.
                OnPropertyChanged(nameof(DataDeFinalizacao));
                OnPropertyChanged(nameof(Apontamentos));
            }
        }

        [DataMember(Name = "w", EmitDefaultValue = false)]
        public List<ApontamentoDeMaoDeObra> ApontamentosDeMaoDeObra
        {
            get => apontamentosDeMaoDeObra;
            set
            {
                if (Equals(apontamentosDeMaoDeObra, value))
                    return;
                apontamentosDeMaoDeObra = value;
                // No derived property reads this list, so only its own name is raised.
                OnPropertyChanged(nameof(ApontamentosDeMaoDeObra));
            }
        }

        [DataMember(Name = "x", EmitDefaultValue = false)]
        public List<Movimento> Movimentos
        {
            get => movimentos;
            set
            {
                if (Equals(movimentos, value))
                    return;
                movimentos = value;
                // No derived property reads Movimentos, so only its own name is raised.
                OnPropertyChanged(nameof(Movimentos));
            }
        }

        /// <summary>
        /// This value is not a data member, so it is never serialized and is rebuilt on every read.
        /// </summary>
        public string CodigosDosTalhoes
        {
            get
            {
                // A null or empty Lavouras gives the empty string without calling FromList.
                if (Lavouras == null || !Lavouras.Any())
                    return String.Empty;
                // Each CodigoDoTalhao is taken in list order and handed to FromList with a comma
                // and space as the separator. For example, items "T1" and "T2" go in as that
                // two-element list.
                return Lavouras.Select(l => l.CodigoDoTalhao).ToList().FromList(", ");
            }
        }

        /// <summary>
        /// This follows the same rules as CodigosDosTalhoes, using NomeDoTalhao. It refreshes only
        /// when Lavouras is reassigned, not when a single item's name changes.
        /// </summary>
        public string NomesDosTalhoes
        {
            get
            {
                if (Lavouras == null || !Lavouras.Any())
                    return String.Empty;
                return Lavouras.Select(l => l.NomeDoTalhao).ToList().FromList(", ");
            }
        }

        public string NomesDosOperadores
        {
            get
            {
                if (Operadores == null || !Operadores.Any())
                    return String.Empty;
                // Each Operador's Nome is taken in list order and passed to FromList with a comma
                // and space. NomeDoFuncionario is not used here.
                return Operadores.Select(o => o.Nome).ToList().FromList(", ");
            }
        }

        /// <summary>
        /// This looks only at the last element by list position, not at the latest end time. With
        /// three entries whose DataEHoraTermino are set, set and null, the result is
        /// DataExecucaoFinal, not either earlier end.
        /// </summary>
        public DateTime DataDeFinalizacao
        {
            get
            {
                // Edits inside an Apontamento raise nothing here because Apontamento has no change
                // notification. Views see a new end only after Apontamentos or DataExecucaoFinal
                // is reassigned.
                if (Apontamentos != null && Apontamentos.Any())
                    if (Apontamentos.Last().DataEHoraTermino != null)
                        return Apontamentos.Last().DataEHoraTermino.Value;
                return DataExecucaoFinal;
            }
        }

        public List<Maquina> MaquinasComMotor
        {
            // Each read filters Maquinas into a new list, so adding to the returned list changes
            // neither Maquinas nor the next read. A null Maquinas gives null rather than an empty
            // list.
            get { return Maquinas?.Where(m => m.ConsomeCombustivel).ToList(); }
        }

        public List<Maquina> Implementos
        {
            // This is the complement of MaquinasComMotor. Each Maquina lands in exactly one of the
            // two by ConsomeCombustivel, and relative order follows Maquinas.
            get { return Maquinas?.Where(m => !m.ConsomeCombustivel).ToList(); }
        }

        #region Statico
        /// <summary>
        /// Copia writes each value through destino's public setters, so destino raises
        /// PropertyChanged for every value that differs, and values already equal raise nothing.
        /// Passing the same instance as both arguments leaves the scalars unchanged and replaces
        /// each list with a cloned copy. A null argument throws NullReferenceException on the first
        /// assignment.
        /// </summary>
        public static void Copia(OrdemDeServicoDTO origem, OrdemDeServicoDTO destino)
        {
            destino.AnoFormatado = origem.AnoFormatado;
            destino.AreaTotal = origem.AreaTotal;
            destino.CapacidadeDoTanque = origem.CapacidadeDoTanque;
            // Copia is a member of this class, so it can read the private fields dataCancelamento
            // and dataLiquidacao directly. They hold the same values the getters would return.
            destino.DataCancelamento = origem.dataCancelamento;
            // Going through the setter means the date is stamped Utc on destino unless destino
            // already holds the same ticks, in which case destino's own Kind is kept.
            destino.DataDeEmissao = origem.DataDeEmissao;
            // DataDeFinalizacao is announced here while destino still holds its old Apontamentos.
            // It is announced again when Apontamentos is assigned below, so a listener can read an
            // in-between value in the meantime.
            destino.DataExecucaoFinal = origem.DataExecucaoFinal;
            destino.DataExecucaoInicial = origem.DataExecucaoInicial;
            destino.DataLiquidacao = origem.dataLiquidacao;
            destino.NomeFantasiaDoFornecedor = origem.NomeFantasiaDoFornecedor;
            // Id is copied like any other scalar, so a Clona result has the same Id as its source
            // and both describe the same stored record.
            destino.Id = origem.Id;
            destino.IdAnoAgricola = origem.IdAnoAgricola;
            destino.IdOrdemDeCompra = origem.IdOrdemDeCompra;
            destino.IdCoordenadorDeCampo = origem.IdCoordenadorDeCampo;
            destino.IdCultura = origem.IdCultura;
            destino.IdFaseDaCultura = origem.IdFaseDaCultura;
            destino.IdFazenda = origem.IdFazenda;
            destino.IdFornecedor = origem.IdFornecedor;
            destino.IdOperacaoAgricola = origem.IdOperacaoAgricola;
            destino.IdRequisicaoDeMaterial = origem.IdRequisicaoDeMaterial;
            destino.IdResponsavelTecnico = origem.IdResponsavelTecnico;
            destino.IdUsuario = origem.IdUsuario;
            destino.MotivoCancelamento = origem.MotivoCancelamento;
            destino.NomeDaCultura = origem.NomeDaCultura;
            destino.NomeDaFaseDaCultura = origem.NomeDaFaseDaCultura;
            destino.NomeDaFazenda = origem.NomeDaFazenda;
            destino.NomeDaOperacao = origem.NomeDaOperacao;
            destino.NomeDoCoordenadorDeCampo = origem.NomeDoCoordenadorDeCampo;
            destino.NomeDoResponsavelTecnico = origem.NomeDoResponsavelTecnico;
            destino.Numero = origem.Numero;
            destino.NumeroDoPedido = origem.NumeroDoPedido;
            destino.NumeroDeTanques = origem.NumeroDeTanques;
            destino.Observacao = origem.Observacao;
            destino.QuantidadeDeAgua = origem.QuantidadeDeAgua;
            destino.QuantidadeDeLavouras = origem.QuantidadeDeLavouras;
            destino.Safra = origem.Safra;
            destino.Situacao = origem.Situacao;
            // The byte array is shared with origem, not duplicated. If destino already holds that
            // same array, the setter's reference test returns early and raises nothing.
            destino.TimeStamp = origem.TimeStamp;
            destino.ValorPorHa = origem.ValorPorHa;
            destino.Vazao = origem.Vazao;
            destino.MarchaDoTrator = origem.MarchaDoTrator;
            destino.RotacaoDoMotor = origem.RotacaoDoMotor;
            destino.PressaoNoPulverizador = origem.PressaoNoPulverizador;
            destino.TipoDeBico = origem.TipoDeBico;
            destino.UnidadeDePressao = origem.UnidadeDePressao;
            // Each collection gets a new list with cloned items, so edits to the copy never reach
            // the source's items. The setter fires only once the finished list is assigned, and a
            // null source list gives a null list.
            destino.Operadores = origem.Operadores?.Select(o => o.Clona()).ToList();
            // Assigning the cloned list raises MaquinasComMotor and Implementos as well as
            // Maquinas on destino.
            destino.Maquinas = origem.Maquinas?.Select(m => m.Clona()).ToList();
            // CodigosDosTalhoes and NomesDosTalhoes are announced when the filled list is
            // assigned.
            destino.Lavouras = origem.Lavouras?.Select(l => l.Clona()).ToList();
            destino.Insumos = origem.Insumos?.Select(i => i.Clona()).ToList();
            // Assigning the cloned list raises DataDeFinalizacao again, this time computed from
            // the copied entries.
            destino.Apontamentos = origem.Apontamentos?.Select(a => a.Clona()).ToList();
            destino.ApontamentosDeMaoDeObra = origem.ApontamentosDeMaoDeObra?.Select(a => a.Clona()).ToList();
            // Movimentos is copied item by item through Clona, like the other lists, and the
            // notification fires only once the finished list is assigned.
            destino.Movimentos = origem.Movimentos?.Select(m => m.Clona()).ToList();
        }
        #endregion

        /// <summary>
        /// The fresh instance has no subscribers, so the notifications raised inside Copia reach no
        /// one. Later changes to the result's scalars and lists do not reach this instance, but
        /// TimeStamp arrays stay shared with it.
        /// </summary>
        public OrdemDeServicoDTO Clona()
        {
            OrdemDeServicoDTO Output = new OrdemDeServicoDTO();
            OrdemDeServicoDTO.Copia(this, Output);
            return Output;
        }

        /// <summary>
        /// This type uses the same notify-on-change pattern as the outer class. Its PropertyChanged
        /// is separate: nothing in the outer class subscribes to it, so edits to a Lavoura do not
        /// re-announce the outer CodigosDosTalhoes or NomesDosTalhoes.
        /// </summary>
        [DataContract(Name = "DC112a", Namespace = "")]
        public class Lavoura : INotifyPropertyChanged
        {
            private int id;
            private byte[] timeStamp;
            private int idOrdemDeServico;
            /// <summary>
            /// Sequencia is a stored number. Nothing here sorts Lavouras by it or checks that it is
            /// unique within an order.
            /// </summary>
            private int sequencia;
            private int idLavoura;
            private int idEmpresa;
            private int idAnoAgricola;
            private string safra;
            private int idCultura;
            private int idFazenda;
            /// <summary>
            /// There are two separate areas here. Only area feeds
            /// NomeDoTalhaoENomeDaVariedadeEArea, and areaDaLavoura is just stored and serialized.
            /// </summary>
            private decimal area;
            private decimal areaDaLavoura;
            private int idCentroDeCusto;
            private int? idUnidadeDeNegocio;
            private string nomeDaCultura;
            private string nomeDaVariedade;
            private string codigoDoTalhao;
            private string nomeDoTalhao;

            public event PropertyChangedEventHandler PropertyChanged;

            protected void OnPropertyChanged(string propertyName)
            {
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }

            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id
            {
                get => id;
                set
                {
                    if (id == value)
                        return;
                    id = value;
                    OnPropertyChanged(nameof(Id));
                }
            }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public byte[] TimeStamp
            {
                get => timeStamp;
                set
                {
                    // As in the outer class, a new array with equal bytes counts as a change,
                    // while edits inside the stored array go unnoticed.
                    if (Object.Equals(timeStamp, value))
                        return;
                    timeStamp = value;
                    OnPropertyChanged(nameof(TimeStamp));
                }
            }


            [DataMember(Name = "C", EmitDefaultValue = false)]
            public int IdOrdemDeServico
            {
                get => idOrdemDeServico;
                set
                {
                    if (idOrdemDeServico == value)
                        return;
                    idOrdemDeServico = value;
                    OnPropertyChanged(nameof(IdOrdemDeServico));
                }
            }

            [DataMember(Name = "D", EmitDefaultValue = false)]
            public int Sequencia
            {
                get => sequencia;
                set
                {
                    if (sequencia == value)
                        return;
                    sequencia = value;
                    OnPropertyChanged(nameof(Sequencia));
                }
            }

            [DataMember(Name = "E", EmitDefaultValue = false)]
            public int IdLavoura
            {
                get => idLavoura;
                set
                {
                    if (idLavoura == value)
                        return;
                    idLavoura = value;
                    OnPropertyChanged(nameof(IdLavoura));
                }
            }

            [DataMember(Name = "F", EmitDefaultValue = false)]
            public int IdEmpresa
            {
                get => idEmpresa;
                set
                {
                    if (idEmpresa == value)
                        return;
                    idEmpresa = value;
                    OnPropertyChanged(nameof(IdEmpresa));
                }
            }

            [DataMember(Name = "G", EmitDefaultValue = false)]
            public int IdAnoAgricola
            {
                get => idAnoAgricola;
                set
                {
                    if (idAnoAgricola == value)
                        return;
                    idAnoAgricola = value;
                    OnPropertyChanged(nameof(IdAnoAgricola));
                }
            }

            [DataMember(Name = "H", EmitDefaultValue = false)]
            public string Safra
            {
                get => safra;
                set
                {
                    if (string.Equals(safra, value, StringComparison.Ordinal))
                        return;
                    safra = value;
                    OnPropertyChanged(nameof(Safra));
                }
            }

            [DataMember(Name = "I", EmitDefaultValue = false)]
            public int IdCultura
            {
                get => idCultura;
                set
                {
                    if (idCultura == value)
                        return;
                    idCultura = value;
                    OnPropertyChanged(nameof(IdCultura));
                }
            }

            [DataMember(Name = "J", EmitDefaultValue = false)]
            public int IdFazenda
            {
                get => idFazenda;
                set
                {
                    if (idFazenda == value)
                        return;
                    idFazenda = value;
                    OnPropertyChanged(nameof(IdFazenda));
                }
            }

            [DataMember(Name = "K", EmitDefaultValue = false)]
            public decimal Area
            {
                get { return area; }
                set
                {
                    // decimal.Equals ignores scale, so 5.0 and 5.00 count as the same Area. The
                    // derived text is fixed to two decimals anyway and would not differ.
                    if (decimal.Equals(area, value))
                        return;
                    area = value;
                    // The derived display string is announced before Area itself. Without this
                    // line, a view bound to that string would keep the old area until another of
                    // its inputs changed.
                    OnPropertyChanged(nameof(NomeDoTalhaoENomeDaVariedadeEArea));
                    OnPropertyChanged(nameof(Area));
                }
            }

            /// <summary>
            /// AreaDaLavoura notifies only under its own name, since no derived property here reads
            /// it.
            /// </summary>
            [DataMember(Name = "L", EmitDefaultValue = false)]
            public decimal AreaDaLavoura
            {
                get { return areaDaLavoura; }
                set
                {
                    if (decimal.Equals(areaDaLavoura, value))
                        return;
                    areaDaLavoura = value;
                    OnPropertyChanged(nameof(AreaDaLavoura));
                }
            }

            [DataMember(Name = "M", EmitDefaultValue = false)]
            public int IdCentroDeCusto
            {
                get => idCentroDeCusto;
                set
                {
                    if (idCentroDeCusto == value)
                        return;
                    idCentroDeCusto = value;
                    OnPropertyChanged(nameof(IdCentroDeCusto));
                }
            }

            [DataMember(Name = "N", EmitDefaultValue = false)]
            public int? IdUnidadeDeNegocio
            {
                get => idUnidadeDeNegocio;
                set
                {
                    if (Nullable.Equals(idUnidadeDeNegocio, value))
                        return;
                    idUnidadeDeNegocio = value;
                    OnPropertyChanged(nameof(IdUnidadeDeNegocio));
                }
            }

            [DataMember(Name = "O", EmitDefaultValue = false)]
            public string NomeDaCultura
            {
                get => nomeDaCultura;
                set
                {
                    if (string.Equals(nomeDaCultura, value, StringComparison.Ordinal))
                        return;
                    nomeDaCultura = value;
                    OnPropertyChanged(nameof(NomeDaCultura));
                }
            }

            [DataMember(Name = "P", EmitDefaultValue = false)]
            public string NomeDaVariedade
            {
                get => nomeDaVariedade;
                set
                {
                    if (string.Equals(nomeDaVariedade, value, StringComparison.Ordinal))
                        return;
                    nomeDaVariedade = value;
                    // NomeDaVariedade is one of the three inputs of the display string, so that
                    // string is announced too.
                    OnPropertyChanged(nameof(NomeDoTalhaoENomeDaVariedadeEArea));
                    OnPropertyChanged(nameof(NomeDaVariedade));
                }
            }

            [DataMember(Name = "Q", EmitDefaultValue = false)]
            public string CodigoDoTalhao
            {
                get => codigoDoTalhao;
                set
                {
                    if (string.Equals(codigoDoTalhao, value, StringComparison.Ordinal))
                        return;
                    codigoDoTalhao = value;
                    OnPropertyChanged(nameof(CodigoDoTalhao));
                }
            }

            [DataMember(Name = "R", EmitDefaultValue = false)]
            public string NomeDoTalhao
            {
                get => nomeDoTalhao;
                set
                {
                    if (string.Equals(nomeDoTalhao, value, StringComparison.Ordinal))
                        return;
                    nomeDoTalhao = value;
                    // NomeDoTalhao feeds the display string here. The outer NomesDosTalhoes is not
                    // re-announced by this change.
                    OnPropertyChanged(nameof(NomeDoTalhaoENomeDaVariedadeEArea));
                    OnPropertyChanged(nameof(NomeDoTalhao));
                }
            }

            /// <summary>
            /// Interpolation turns a null name into empty text, so with NomeDaVariedade null the
            /// result has two spaces in a row. The format ##0.00 shows two decimals and at least
            /// one integer digit, with no grouping: 12.5 gives 12.50, 0.333 gives 0.33, and
            /// 1234.567 gives 1234.57.
            /// </summary>
            public string NomeDoTalhaoENomeDaVariedadeEArea
            {
                get
                {
                    // The decimal separator follows the current culture, so the same Area prints
                    // as 12,50 under a culture that uses a comma.
                    return $"{this.NomeDoTalhao} {this.NomeDaVariedade} {this.Area:##0.00} ha";
                }
            }

            #region Statico
            /// <summary>
            /// Lavoura.Copia copies through the setters like the outer Copia, raising
            /// PropertyChanged on destino for each changed value. The second TimeStamp assignment
            /// finds the same reference and returns early.
            /// </summary>
            public static void Copia(Lavoura origem, Lavoura destino)
            {
                destino.Id = origem.Id;
                destino.TimeStamp = origem.TimeStamp;
                destino.IdOrdemDeServico = origem.IdOrdemDeServico;
                destino.Area = origem.Area;
                destino.CodigoDoTalhao = origem.CodigoDoTalhao;
                destino.IdAnoAgricola = origem.IdAnoAgricola;
                destino.IdCentroDeCusto = origem.IdCentroDeCusto;
                destino.IdCultura = origem.IdCultura;
                destino.IdEmpresa = origem.IdEmpresa;
                destino.IdFazenda = origem.IdFazenda;
                destino.IdLavoura = origem.IdLavoura;
                destino.IdUnidadeDeNegocio = origem.IdUnidadeDeNegocio;
                destino.NomeDaCultura = origem.NomeDaCultura;
                destino.NomeDaVariedade = origem.NomeDaVariedade;
                destino.NomeDoTalhao = origem.NomeDoTalhao;
                destino.Safra = origem.Safra;
                destino.Sequencia = origem.Sequencia;
                destino.TimeStamp = origem.TimeStamp;
            }
            #endregion

            /// <summary>
            /// Clona returns a new Lavoura with no subscribers. Changing its strings or numbers
            /// leaves this one untouched, but the TimeStamp array is shared.
            /// </summary>
            public Lavoura Clona()
            {
                Lavoura Output = new Lavoura();
                Lavoura.Copia(this, Output);
                return Output;
            }
        }

        /// <summary>
        /// Insumo notifies per property like Lavoura. It has no derived properties, so each setter
        /// raises only its own name.
        /// </summary>
        [DataContract(Name = "DC112b", Namespace = "")]
        public class Insumo : INotifyPropertyChanged
        {
            private int id;
            private byte[] timeStamp;
            private int idOrdemDeServico;
            private int idItemDeEstoque;
            private int? idLocalDeArmazenagem;
            private int? idLote;
            /// <summary>
            /// Dose, QuantidadeTotal and DosePorTanque are stored independently. This class
            /// computes none of them from the others or from the order's area or tank values.
            /// </summary>
            private decimal dose;
            private decimal quantidadeTotal;
            private string nomeDoItem;
            private string nomeDaUnidade;
            private string nomeDoAlvoBiologico;
            private int? idContaDebito;
            private string nomeDaContaDebito;
            private decimal dosePorTanque;
            /// <summary>
            /// A short holds values up to 32767. Assigning an int expression needs an explicit cast
            /// at the call site, and an unchecked cast of a larger value wraps.
            /// </summary>
            private short sequencia;

            public event PropertyChangedEventHandler PropertyChanged;

            protected void OnPropertyChanged(string propertyName)
            {
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }

            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id
            {
                get => id;
                set
                {
                    if (id == value)
                        return;
                    id = value;
                    OnPropertyChanged(nameof(Id));
                }
            }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public byte[] TimeStamp
            {
                get => timeStamp;
                set
                {
                    if (Object.Equals(timeStamp, value))
                        return;
                    timeStamp = value;
                    OnPropertyChanged(nameof(TimeStamp));
                }
            }


            [DataMember(Name = "C", EmitDefaultValue = false)]
            public int IdOrdemDeServico
            {
                get => idOrdemDeServico;
                set
                {
                    if (idOrdemDeServico == value)
                        return;
                    idOrdemDeServico = value;
                    OnPropertyChanged(nameof(IdOrdemDeServico));
                }
            }

            [DataMember(Name = "D", EmitDefaultValue = false)]
            public int IdItemDeEstoque
            {
                get => idItemDeEstoque;
                set
                {
                    if (idItemDeEstoque == value)
                        return;
                    idItemDeEstoque = value;
                    OnPropertyChanged(nameof(IdItemDeEstoque));
                }
            }

            /// <summary>
            /// A null here is omitted on serialization. Any value, including 0, is written.
            /// </summary>
            [DataMember(Name = "E", EmitDefaultValue = false)]
            public int? IdLocalDeArmazenagem
            {
                get => idLocalDeArmazenagem;
                set
                {
                    if (Nullable.Equals(idLocalDeArmazenagem, value))
                        return;
                    idLocalDeArmazenagem = value;
                    OnPropertyChanged(nameof(IdLocalDeArmazenagem));
                }
            }

            [DataMember(Name = "F", EmitDefaultValue = false)]
            public int? IdLote
            {
                get => idLote;
                set
                {
                    if (Nullable.Equals(idLote, value))
                        return;
                    idLote = value;
                    OnPropertyChanged(nameof(IdLote));
                }
            }

            [DataMember(Name = "G", EmitDefaultValue = false)]
            public decimal Dose
            {
                get => dose;
                set
                {
                    if (decimal.Equals(dose, value))
                        return;
                    dose = value;
                    OnPropertyChanged(nameof(Dose));
                }
            }

            /// <summary>
            /// QuantidadeTotal is a plain stored decimal. A zero total is omitted on serialization
            /// and reads back as 0.
            /// </summary>
            [DataMember(Name = "H", EmitDefaultValue = false)]
            public decimal QuantidadeTotal
            {
                get => quantidadeTotal;
                set
                {
                    if (decimal.Equals(quantidadeTotal, value))
                        return;
                    quantidadeTotal = value;
                    OnPropertyChanged(nameof(QuantidadeTotal));
                }
            }

            [DataMember(Name = "I", EmitDefaultValue = false)]
            public string NomeDoItem
            {
                get => nomeDoItem;
                set
                {
                    if (string.Equals(nomeDoItem, value, StringComparison.Ordinal))
                        return;
                    nomeDoItem = value;
                    OnPropertyChanged(nameof(NomeDoItem));
                }
            }

            [DataMember(Name = "J", EmitDefaultValue = false)]
            public string NomeDaUnidade
            {
                get => nomeDaUnidade;
                set
                {
                    if (string.Equals(nomeDaUnidade, value, StringComparison.Ordinal))
                        return;
                    nomeDaUnidade = value;
                    OnPropertyChanged(nameof(NomeDaUnidade));
                }
            }

            [DataMember(Name = "N", EmitDefaultValue = false)]
            public string NomeDoAlvoBiologico
            {
                get => nomeDoAlvoBiologico;
                set
                {
                    if (string.Equals(nomeDoAlvoBiologico, value, StringComparison.Ordinal))
                        return;
                    nomeDoAlvoBiologico = value;
                    OnPropertyChanged(nameof(NomeDoAlvoBiologico));
                }
            }

            [DataMember(Name = "O", EmitDefaultValue = false)]
            public int? IdContaDebito
            {
                get => idContaDebito;
                set
                {
                    if (Nullable.Equals(idContaDebito, value))
                        return;
                    idContaDebito = value;
                    OnPropertyChanged(nameof(IdContaDebito));
                }
            }

            [DataMember(Name = "P", EmitDefaultValue = false)]
            public string NomeDaContaDebito
            {
                get => nomeDaContaDebito;
                set
                {
                    if (string.Equals(nomeDaContaDebito, value, StringComparison.Ordinal))
                        return;
                    nomeDaContaDebito = value;
                    OnPropertyChanged(nameof(NomeDaContaDebito));
                }
            }

            [DataMember(Name = "Q", EmitDefaultValue = false)]
            public decimal DosePorTanque
            {
                get => dosePorTanque;
                set
                {
                    if (decimal.Equals(dosePorTanque, value))
                        return;
                    dosePorTanque = value;
                    OnPropertyChanged(nameof(DosePorTanque));
                }
            }

            /// <summary>
            /// Member names in this contract skip several letters. Only the listed Names matter to
            /// the serializer, which matches members by name, so gaps are harmless.
            /// </summary>
            [DataMember(Name = "T", EmitDefaultValue = false)]
            public short Sequencia
            {
                get => sequencia;
                set
                {
                    if (sequencia == value)
                        return;
                    sequencia = value;
                    OnPropertyChanged(nameof(Sequencia));
                }
            }

            #region Statico
            /// <summary>
            /// Insumo.Copia copies through the setters, so destino notifies for each changed value.
            /// The TimeStamp array is shared with origem, not duplicated.
            /// </summary>
            public static void Copia(Insumo origem, Insumo destino)
            {
                destino.Id = origem.Id;
                destino.TimeStamp = origem.TimeStamp;
                destino.IdOrdemDeServico = origem.IdOrdemDeServico;
                destino.Dose = origem.Dose;
                destino.DosePorTanque = origem.DosePorTanque;
                destino.IdContaDebito = origem.IdContaDebito;
                destino.IdItemDeEstoque = origem.IdItemDeEstoque;
                destino.NomeDaContaDebito = origem.NomeDaContaDebito;
                destino.NomeDaUnidade = origem.NomeDaUnidade;
                destino.NomeDoAlvoBiologico = origem.NomeDoAlvoBiologico;
                destino.NomeDoItem = origem.NomeDoItem;
                destino.QuantidadeTotal = origem.QuantidadeTotal;
                destino.Sequencia = origem.Sequencia;
            }
            #endregion

            /// <summary>
            /// Clona returns a new Insumo with no subscribers, filled by Copia from this one.
            /// </summary>
            public Insumo Clona()
            {
                Insumo Output = new Insumo();
                Insumo.Copia(this, Output);
                return Output;
            }
        }

        /// <summary>
        /// Maquina notifies per property. Its items are split between the outer MaquinasComMotor
        /// and Implementos.
        /// </summary>
        [DataContract(Name = "DC112c", Namespace = "")]
        public class Maquina : INotifyPropertyChanged
        {
            private int id;
            private byte[] timeStamp;
            private int idOrdemDeServico;
            private int idItemDeImobilizado;
            private string codigoDeFrota;
            private string descricao;
            /// <summary>
            /// This is the only Maquina field the outer class reads. It decides whether a Maquina
            /// appears under MaquinasComMotor (true) or Implementos (false).
            /// </summary>
            private bool consomeCombustivel;

            public event PropertyChangedEventHandler PropertyChanged;

            protected void OnPropertyChanged(string propertyName)
            {
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }

            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id
            {
                get => id;
                set
                {
                    if (id == value)
                        return;
                    id = value;
                    OnPropertyChanged(nameof(Id));
                }
            }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public byte[] TimeStamp
            {
                get => timeStamp;
                set
                {
                    if (Object.Equals(timeStamp, value))
                        return;
                    timeStamp = value;
                    OnPropertyChanged(nameof(TimeStamp));
                }
            }


            [DataMember(Name = "C", EmitDefaultValue = false)]
            public int IdOrdemDeServico
            {
                get => idOrdemDeServico;
                set
                {
                    if (idOrdemDeServico == value)
                        return;
                    idOrdemDeServico = value;
                    OnPropertyChanged(nameof(IdOrdemDeServico));
                }
            }

            [DataMember(Name = "D", EmitDefaultValue = false)]
            public int IdItemDeImobilizado
            {
                get => idItemDeImobilizado;
                set
                {
                    if (idItemDeImobilizado == value)
                        return;
                    idItemDeImobilizado = value;
                    OnPropertyChanged(nameof(IdItemDeImobilizado));
                }
            }

            [DataMember(Name = "E", EmitDefaultValue = false)]
            public string CodigoDeFrota
            {
                get => codigoDeFrota;
                set
                {
                    if (string.Equals(codigoDeFrota, value, StringComparison.Ordinal))
                        return;
                    codigoDeFrota = value;
                    OnPropertyChanged(nameof(CodigoDeFrota));
                }
            }

            [DataMember(Name = "F", EmitDefaultValue = false)]
            public string Descricao
            {
                get => descricao;
                set
                {
                    if (string.Equals(descricao, value, StringComparison.Ordinal))
                        return;
                    descricao = value;
                    OnPropertyChanged(nameof(Descricao));
                }
            }

            /// <summary>
            /// false is the default, so with EmitDefaultValue false this member is left out for
            /// machines that do not use fuel, and reading them back yields false.
            /// </summary>
            [DataMember(Name = "G", EmitDefaultValue = false)]
            public bool ConsomeCombustivel
            {
                get => consomeCombustivel;
                set
                {
                    // Changing this flag on an item already in Maquinas raises only
                    // ConsomeCombustivel on that item. The outer MaquinasComMotor and Implementos
                    // are not re-announced, though their next read reflects the change.
                    if (consomeCombustivel == value)
                        return;
                    consomeCombustivel = value;
                    OnPropertyChanged(nameof(ConsomeCombustivel));
                }
            }

            #region Statico
            /// <summary>
            /// Maquina.Copia copies through the setters in the listed order, raising
            /// PropertyChanged on destino for each changed value.
            /// </summary>
            public static void Copia(Maquina origem, Maquina destino)
            {
                destino.Id = origem.Id;
                destino.TimeStamp = origem.TimeStamp;
                destino.IdOrdemDeServico = origem.IdOrdemDeServico;
                destino.IdItemDeImobilizado = origem.IdItemDeImobilizado;
                destino.CodigoDeFrota = origem.CodigoDeFrota;
                destino.ConsomeCombustivel = origem.ConsomeCombustivel;
                destino.Descricao = origem.Descricao;
            }
            #endregion

            /// <summary>
            /// Clona returns a new Maquina with no subscribers. The TimeStamp array is shared with
            /// this one.
            /// </summary>
            public Maquina Clona()
            {
                Maquina Output = new Maquina();
                Maquina.Copia(this, Output);
                return Output;
            }
        }

        /// <summary>
        /// Nome is what the outer NomesDosOperadores joins. IdFuncionario and NomeDoFuncionario are
        /// kept separately and are not read by the outer class.
        /// </summary>
        [DataContract(Name = "DC112d", Namespace = "")]
        public class Operador : INotifyPropertyChanged
        {
            private int id;
            private byte[] timeStamp;
            private int idOrdemDeServico;
            private int idOperador;
            private string nome;
            private int? idFuncionario;
            private string nomeDoFuncionario;

            public event PropertyChangedEventHandler PropertyChanged;

            protected void OnPropertyChanged(string propertyName)
            {
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }

            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id
            {
                get => id;
                set
                {
                    if (id == value)
                        return;
                    id = value;
                    OnPropertyChanged(nameof(Id));
                }
            }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public byte[] TimeStamp
            {
                get => timeStamp;
                set
                {
                    if (Object.Equals(timeStamp, value))
                        return;
                    timeStamp = value;
                    OnPropertyChanged(nameof(TimeStamp));
                }
            }


            [DataMember(Name = "C", EmitDefaultValue = false)]
            public int IdOrdemDeServico
            {
                get => idOrdemDeServico;
                set
                {
                    if (idOrdemDeServico == value)
                        return;
                    idOrdemDeServico = value;
                    OnPropertyChanged(nameof(IdOrdemDeServico));
                }
            }

            [DataMember(Name = "D", EmitDefaultValue = false)]
            public int IdOperador
            {
                get => idOperador;
                set
                {
                    if (idOperador == value)
                        return;
                    idOperador = value;
                    OnPropertyChanged(nameof(IdOperador));
                }
            }

            /// <summary>
            /// Changing Nome on an item already in Operadores does not re-announce the outer
            /// NomesDosOperadores, though its next read uses the new name.
            /// </summary>
            [DataMember(Name = "E", EmitDefaultValue = false)]
            public string Nome
            {
                get => nome;
                set
                {
                    if (string.Equals(nome, value, StringComparison.Ordinal))
                        return;
                    nome = value;
                    OnPropertyChanged(nameof(Nome));
                }
            }

            [DataMember(Name = "F", EmitDefaultValue = false)]
            public int? IdFuncionario
            {
                get => idFuncionario;
                set
                {
                    if (Nullable.Equals(idFuncionario, value))
                        return;
                    idFuncionario = value;
                    OnPropertyChanged(nameof(IdFuncionario));
                }
            }

            [DataMember(Name = "G", EmitDefaultValue = false)]
            public string NomeDoFuncionario
            {
                get => nomeDoFuncionario;
                set
                {
                    if (string.Equals(nomeDoFuncionario, value, StringComparison.Ordinal))
                        return;
                    nomeDoFuncionario = value;
                    OnPropertyChanged(nameof(NomeDoFuncionario));
                }
            }

            #region Statico
            /// <summary>
            /// Each setter in Operador.Copia is independent of the others, so the order of these
            /// assignments does not affect the result. Only the order of notifications on destino
            /// depends on it.
            /// </summary>
            public static void Copia(Operador origem, Operador destino)
            {
                destino.Id = origem.Id;
                destino.IdFuncionario = origem.IdFuncionario;
                destino.IdOperador = origem.IdOperador;
                destino.IdOrdemDeServico = origem.IdOrdemDeServico;
                destino.Nome = origem.Nome;
                destino.NomeDoFuncionario = origem.NomeDoFuncionario;
                destino.TimeStamp = origem.TimeStamp;
            }
            #endregion

            /// <summary>
            /// Clona returns a new Operador with no subscribers, filled by Copia from this one.
            /// </summary>
            public Operador Clona()
            {
                Operador Output = new Operador();
                Operador.Copia(this, Output);
                return Output;
            }
        }

        /// <summary>
        /// Apontamento uses plain auto-properties without change notification, so setting a value
        /// raises nothing. Anything the outer class derives from these entries, such as
        /// DataDeFinalizacao, refreshes only when the whole list is reassigned. DateTime values are
        /// stored as given, with no Utc stamping.
        /// </summary>
        [DataContract(Name = "DC112e", Namespace = "")]
        public class Apontamento
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public byte[] TimeStamp { get; set; }

            [DataMember(Name = "C", EmitDefaultValue = false)]
            public int IdOrdemDeServico { get; set; }

            /// <summary>
            /// The id fields are nullable, so an entry can leave the talhão, operator, machine or
            /// implements unset. Null is omitted on serialization.
            /// </summary>
            [DataMember(Name = "D", EmitDefaultValue = false)]
            public int? IdLavoura { get; set; }

            [DataMember(Name = "E", EmitDefaultValue = false)]
            public int? IdOperador { get; set; }

            [DataMember(Name = "F", EmitDefaultValue = false)]
            public int? IdMaquina { get; set; }

            /// <summary>
            /// Up to two implements can be recorded per entry. Each has its own id, description and
            /// fleet-code fields below.
            /// </summary>
            [DataMember(Name = "G", EmitDefaultValue = false)]
            public int? IdImplemento1 { get; set; }

            [DataMember(Name = "H", EmitDefaultValue = false)]
            public int? IdImplemento2 { get; set; }

            [DataMember(Name = "I", EmitDefaultValue = false)]
            public DateTime? DataEHoraInicio { get; set; }

            [DataMember(Name = "J", EmitDefaultValue = false)]
            public DateTime? DataEHoraTermino { get; set; }

            /// <summary>
            /// HorimetroInicial, HorimetroFinal and HorasTrabalhadas are stored independently.
            /// Nothing here computes the hours from the two readings.
            /// </summary>
            [DataMember(Name = "K", EmitDefaultValue = false)]
            public decimal? HorimetroInicial { get; set; }

            [DataMember(Name = "L", EmitDefaultValue = false)]
            public decimal? HorimetroFinal { get; set; }

            [DataMember(Name = "M", EmitDefaultValue = false)]
            public decimal? HorasTrabalhadas { get; set; }

            [DataMember(Name = "N", EmitDefaultValue = false)]
            public decimal? AreaRealizada { get; set; }

            /// <summary>
            /// AreaRealizada and PercentagemRealizada are also independent. Neither is derived from
            /// the other or from the order's AreaTotal.
            /// </summary>
            [DataMember(Name = "O", EmitDefaultValue = false)]
            public decimal? PercentagemRealizada { get; set; }

            [DataMember(Name = "P", EmitDefaultValue = false)]
            public string Observacoes { get; set; }

            [DataMember(Name = "Q", EmitDefaultValue = false)]
            public string CodigoDoTalhao { get; set; }

            [DataMember(Name = "R", EmitDefaultValue = false)]
            public string NomeDoOperador { get; set; }

            [DataMember(Name = "S", EmitDefaultValue = false)]
            public string DescricaoDaMaquina { get; set; }

            [DataMember(Name = "T", EmitDefaultValue = false)]
            public string CodigoDeFrotaDaMaquina { get; set; }

            [DataMember(Name = "U", EmitDefaultValue = false)]
            public string DescricaoDoImplemento1 { get; set; }

            [DataMember(Name = "V", EmitDefaultValue = false)]
            public string CodigoDeFrotaDoImplemento1 { get; set; }

            [DataMember(Name = "W", EmitDefaultValue = false)]
            public string DescricaoDoImplemento2 { get; set; }

            [DataMember(Name = "X", EmitDefaultValue = false)]
            public string CodigoDeFrotaDoImplemento2 { get; set; }

            [DataMember(Name = "Y", EmitDefaultValue = false)]
            public int? IdCombustivel { get; set; }

            [DataMember(Name = "Z", EmitDefaultValue = false)]
            public int? IdLocalDeAbastecimento { get; set; }

            [DataMember(Name = "a", EmitDefaultValue = false)]
            public decimal? QuantidadeDeCombustivel { get; set; }

            [DataMember(Name = "b", EmitDefaultValue = false)]
            public decimal? UmidadeRelativa { get; set; }

            [DataMember(Name = "c", EmitDefaultValue = false)]
            public decimal? Temperatura { get; set; }

            [DataMember(Name = "d", EmitDefaultValue = false)]
            public decimal? VelocidadeDoVento { get; set; }

            /// <summary>
            /// In the custom format, "/" and ":" are replaced by the current culture's date and
            /// time separators. With only a start, the result is the start alone. With only an end,
            /// it begins with " A " including a leading space. With neither, it is empty.
            /// </summary>
            public string DescricaoDoPeriodo
            {
                get
                {
                    var Output = DataEHoraInicio != null ? String.Format("{0:dd/MM/yyyy HH:mm}", DataEHoraInicio.Value) : String.Empty;
                    var Output2 = DataEHoraTermino != null ? String.Format(" A {0:dd/MM/yyyy HH:mm}", DataEHoraTermino.Value) : String.Empty;
                    return Output + Output2;
                }
            }

            /// <summary>
            /// There are three cases. Both empty gives the empty string, and no fleet code gives
            /// the description alone. Otherwise the result is the code, " - " and the description.
            /// A code with no description, such as F12, gives "F12 - ", because concatenating null
            /// adds nothing.
            /// </summary>
            public string CodigoEDescricaoDaMaquina
            {
                get
                {
                    if (String.IsNullOrEmpty(CodigoDeFrotaDaMaquina) && String.IsNullOrEmpty(DescricaoDaMaquina))
                        return String.Empty;
                    if (String.IsNullOrEmpty(CodigoDeFrotaDaMaquina))
                        return DescricaoDaMaquina;
                    return CodigoDeFrotaDaMaquina + " - " + DescricaoDaMaquina;
                }
            }

            /// <summary>
            /// This uses the same three cases as CodigoEDescricaoDaMaquina, applied to the first
            /// implement's fleet code and description.
            /// </summary>
            public string CodigoEDescricaoDoImplemento1
            {
                get
                {
                    if (String.IsNullOrEmpty(CodigoDeFrotaDoImplemento1) && String.IsNullOrEmpty(DescricaoDoImplemento1))
                        return String.Empty;
                    if (String.IsNullOrEmpty(CodigoDeFrotaDoImplemento1))
                        return DescricaoDoImplemento1;
                    return CodigoDeFrotaDoImplemento1 + " - " + DescricaoDoImplemento1;
                }
            }

            /// <summary>
            /// This uses the same three cases again, for the second implement.
            /// </summary>
            public string CodigoEDescricaoDoImplemento2
            {
                get
                {
                    if (String.IsNullOrEmpty(CodigoDeFrotaDoImplemento2) && String.IsNullOrEmpty(DescricaoDoImplemento2))
                        return String.Empty;
                    if (String.IsNullOrEmpty(CodigoDeFrotaDoImplemento2))
                        return DescricaoDoImplemento2;
                    return CodigoDeFrotaDoImplemento2 + " - " + DescricaoDoImplemento2;
                }
            }

            /// <summary>
            /// Only the non-empty parts are kept, in the order machine, implement 1, implement 2.
            /// Each part's getter runs twice, once for the test and once for the value.
            /// </summary>
            public string DescricoesDasMaquinasEImplementos
            {
                get
                {
                    var lista = new List<string>();
                    if (!String.IsNullOrEmpty(this.CodigoEDescricaoDaMaquina))
                        lista.Add(this.CodigoEDescricaoDaMaquina);
                    if (!String.IsNullOrEmpty(this.CodigoEDescricaoDoImplemento1))
                        lista.Add(this.CodigoEDescricaoDoImplemento1);
                    if (!String.IsNullOrEmpty(this.CodigoEDescricaoDoImplemento2))
                        lista.Add(this.CodigoEDescricaoDoImplemento2);
                    // The empty string is returned directly when no part qualifies, so FromList
                    // only ever receives one to three entries, joined by Environment.NewLine.
                    if (!lista.Any())
                        return string.Empty;
                    return lista.FromList(Environment.NewLine);
                }
            }

            /// <summary>
            /// Apontamento.Copia is a plain property-by-property copy with no notifications. Id and
            /// IdOrdemDeServico are written twice with the same value, which changes nothing. The
            /// TimeStamp array is shared with origem.
            /// </summary>
            public static void Copia(Apontamento origem, Apontamento destino)
            {
                destino.Id = origem.Id;
                destino.TimeStamp = origem.TimeStamp;
                destino.IdOrdemDeServico = origem.IdOrdemDeServico;
                destino.AreaRealizada = origem.AreaRealizada;
                destino.CodigoDeFrotaDaMaquina = origem.CodigoDeFrotaDaMaquina;
                destino.CodigoDeFrotaDoImplemento1 = origem.CodigoDeFrotaDoImplemento1;
                destino.CodigoDeFrotaDoImplemento2 = origem.CodigoDeFrotaDoImplemento2;
                destino.DataEHoraInicio = origem.DataEHoraInicio;
                destino.DataEHoraTermino = origem.DataEHoraTermino;
                destino.DescricaoDaMaquina = origem.DescricaoDaMaquina;
                destino.DescricaoDoImplemento1 = origem.DescricaoDoImplemento1;
                destino.DescricaoDoImplemento2 = origem.DescricaoDoImplemento2;
                destino.HorasTrabalhadas = origem.HorasTrabalhadas;
                destino.HorimetroFinal = origem.HorimetroFinal;
                destino.HorimetroInicial = origem.HorimetroInicial;
                destino.Id = origem.Id;
                destino.IdImplemento1 = origem.IdImplemento1;
                destino.IdImplemento2 = origem.IdImplemento2;
                destino.IdLavoura = origem.IdLavoura;
                destino.IdMaquina = origem.IdMaquina;
                destino.IdOperador = origem.IdOperador;
                destino.IdOrdemDeServico = origem.IdOrdemDeServico;
                destino.NomeDoOperador = origem.NomeDoOperador;
                destino.Observacoes = origem.Observacoes;
                destino.PercentagemRealizada = origem.PercentagemRealizada;
                destino.IdCombustivel = origem.IdCombustivel;
                destino.IdLocalDeAbastecimento = origem.IdLocalDeAbastecimento;
                destino.QuantidadeDeCombustivel = origem.QuantidadeDeCombustivel;
                destino.Temperatura = origem.Temperatura;
                destino.UmidadeRelativa = origem.UmidadeRelativa;
                destino.VelocidadeDoVento = origem.VelocidadeDoVento;
            }

            /// <summary>
            /// Clona returns a new Apontamento whose nullable values match this one. Its TimeStamp
            /// array is shared.
            /// </summary>
            public Apontamento Clona()
            {
                Apontamento Output = new Apontamento();
                Apontamento.Copia(this, Output);
                return Output;
            }
        }

        /// <summary>
        /// ApontamentoDeMaoDeObra stores totals as given. RemuneracaoTotal and ProducaoTotal are
        /// plain values, not computed from Meta, the per-unit rates or HorasTrabalhadas in this
        /// class. It raises no change notifications.
        /// </summary>
        [DataContract(Name = "DC112f", Namespace = "")]
        public class ApontamentoDeMaoDeObra
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public int IdOrdemDeServico { get; set; }

            /// <summary>
            /// DataDeReferencia is non-nullable and not stamped Utc, unlike the outer order's
            /// dates. The default DateTime.MinValue is omitted on serialization.
            /// </summary>
            [DataMember(Name = "C", EmitDefaultValue = false)]
            public DateTime DataDeReferencia { get; set; }

            /// <summary>
            /// NumeroDeFuncionarios is a plain int. A value of 0 is omitted on serialization and
            /// reads back as 0.
            /// </summary>
            [DataMember(Name = "D", EmitDefaultValue = false)]
            public int NumeroDeFuncionarios { get; set; }

            [DataMember(Name = "E", EmitDefaultValue = false)]
            public decimal HorasTrabalhadas { get; set; }

            [DataMember(Name = "F", EmitDefaultValue = false)]
            public decimal Meta { get; set; }

            [DataMember(Name = "G", EmitDefaultValue = false)]
            public decimal RemuneracaoPorUnidade { get; set; }

            [DataMember(Name = "H", EmitDefaultValue = false)]
            public decimal RemuneracaoPorUnidadeAcimaDaMeta { get; set; }

            [DataMember(Name = "I", EmitDefaultValue = false)]
            public decimal ProducaoTotal { get; set; }

            [DataMember(Name = "J", EmitDefaultValue = false)]
            public decimal RemuneracaoTotal { get; set; }

            /// <summary>
            /// ApontamentoDeMaoDeObra.Copia copies every property in the listed order. All of them
            /// are value types, so destino shares nothing with origem afterwards.
            /// </summary>
            public static void Copia(ApontamentoDeMaoDeObra origem, ApontamentoDeMaoDeObra destino)
            {
                destino.Id = origem.Id;
                destino.IdOrdemDeServico = origem.IdOrdemDeServico;
                destino.DataDeReferencia = origem.DataDeReferencia;
                destino.NumeroDeFuncionarios = origem.NumeroDeFuncionarios;
                destino.HorasTrabalhadas = origem.HorasTrabalhadas;
                destino.Meta = origem.Meta;
                destino.RemuneracaoPorUnidade = origem.RemuneracaoPorUnidade;
                destino.RemuneracaoPorUnidadeAcimaDaMeta = origem.RemuneracaoPorUnidadeAcimaDaMeta;
                destino.ProducaoTotal = origem.ProducaoTotal;
                destino.RemuneracaoTotal = origem.RemuneracaoTotal;
            }

            /// <summary>
            /// Clona returns a new entry filled by Copia. Because every member is a value type, the
            /// copy is fully independent.
            /// </summary>
            public ApontamentoDeMaoDeObra Clona()
            {
                ApontamentoDeMaoDeObra Output = new ApontamentoDeMaoDeObra();
                ApontamentoDeMaoDeObra.Copia(this, Output);
                return Output;
            }
        }

        /// <summary>
        /// Movimento raises no change notifications. The two nullable dates pass every assignment,
        /// including deserialization and Copia, through the ToUtc extension, and the other members
        /// are auto-properties.
        /// </summary>
        [DataContract(Name = "DC112g", Namespace = "")]
        public class Movimento
        {
            private DateTime? dataReferencia;
            private DateTime? dataDeValidadeDoLote;

            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int IdOrigem { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public int IdMovimento { get; set; }

            [DataMember(Name = "C", EmitDefaultValue = false)]
            public DateTime? DataReferencia
            {
                get { return dataReferencia; }
                // Every assignment, null included, goes through ToUtc, so the field holds ToUtc's
                // result rather than the raw argument.
                set { dataReferencia = value.ToUtc(); }
            }

            [DataMember(Name = "D", EmitDefaultValue = false)]
            public string Natureza { get; set; }

            [DataMember(Name = "E", EmitDefaultValue = false)]
            public string NomeDoUsuario { get; set; }

            /// <summary>
            /// NumeroDoTicketDePesagem and PesoLiquido are nullable, so a null is omitted on
            /// serialization while a 0 is written.
            /// </summary>
            [DataMember(Name = "F", EmitDefaultValue = false)]
            public int? NumeroDoTicketDePesagem { get; set; }

            [DataMember(Name = "G", EmitDefaultValue = false)]
            public decimal? PesoLiquido { get; set; }

            [DataMember(Name = "H", EmitDefaultValue = false)]
            public int IdItem { get; set; }

            [DataMember(Name = "I", EmitDefaultValue = false)]
            public string NomeDoItem { get; set; }

            [DataMember(Name = "J", EmitDefaultValue = false)]
            public int? IdLote { get; set; }

            [DataMember(Name = "K", EmitDefaultValue = false)]
            public string NumeroDoLote { get; set; }

            [DataMember(Name = "L", EmitDefaultValue = false)]
            public DateTime? DataDeValidadeDoLote
            {
                get { return dataDeValidadeDoLote; }
                // This setter follows the same rule as DataReferencia: the stored value is
                // whatever ToUtc returns for the argument.
                set { dataDeValidadeDoLote = value.ToUtc(); }
            }

            [DataMember(Name = "M", EmitDefaultValue = false)]
            public string NomeDaUnidade { get; set; }

            /// <summary>
            /// IdLocalDeArmazenagem is non-nullable here, so a 0 is omitted on serialization and
            /// reads back as 0.
            /// </summary>
            [DataMember(Name = "N", EmitDefaultValue = false)]
            public int IdLocalDeArmazenagem { get; set; }

            [DataMember(Name = "O", EmitDefaultValue = false)]
            public string NomeDoLocalDeArmazenagem { get; set; }

            [DataMember(Name = "P", EmitDefaultValue = false)]
            public decimal Quantidade { get; set; }

            /// <summary>
            /// Valor is stored, not computed from Quantidade. A zero in either one is omitted when
            /// serializing.
            /// </summary>
            [DataMember(Name = "Q", EmitDefaultValue = false)]
            public decimal Valor { get; set; }

            /// <summary>
            /// Copia reads DataReferencia and DataDeValidadeDoLote through their getters, which
            /// already hold ToUtc results, and the destination setters apply ToUtc to them again.
            /// </summary>
            public static void Copia(Movimento origem, Movimento destino)
            {
                destino.IdOrigem = origem.IdOrigem;
                destino.IdMovimento = origem.IdMovimento;
                destino.DataReferencia = origem.DataReferencia;
                destino.Natureza = origem.Natureza;
                destino.NomeDoUsuario = origem.NomeDoUsuario;
                destino.NumeroDoTicketDePesagem = origem.NumeroDoTicketDePesagem;
                destino.PesoLiquido = origem.PesoLiquido;
                destino.IdItem = origem.IdItem;
                destino.NomeDoItem = origem.NomeDoItem;
                destino.IdLote = origem.IdLote;
                destino.NumeroDoLote = origem.NumeroDoLote;
                destino.DataDeValidadeDoLote = origem.DataDeValidadeDoLote;
                destino.NomeDaUnidade = origem.NomeDaUnidade;
                destino.IdLocalDeArmazenagem = origem.IdLocalDeArmazenagem;
                destino.NomeDoLocalDeArmazenagem = origem.NomeDoLocalDeArmazenagem;
                destino.Quantidade = origem.Quantidade;
                destino.Valor = origem.Valor;
            }

            /// <summary>
            /// Clona returns a new Movimento filled by Copia. The outer Copia calls it for each
            /// entry, so the cloned list holds separate Movimento instances.
            /// </summary>
            public Movimento Clona()
            {
                Movimento Output = new Movimento();
                Movimento.Copia(this, Output);
                return Output;
            }
        }
    }
}
