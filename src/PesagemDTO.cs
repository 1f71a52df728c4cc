/*
 * Holds one weighing-ticket record that is both a serialization data contract and a
 * change-notifying object for data binding. Each serialized property keeps a backing field and
 * returns early when the incoming value equals the stored one. Otherwise it raises PropertyChanged
 * for every computed property that reads it, then for itself, so bound views refresh derived text
 * and balances along with the raw value. The computed properties (the two descriptions, the four
 * movement-type flags and the two balances still to link) are not data members and are rebuilt
 * from the stored fields on every read. Copia and Clona move values through the public setters, so
 * a destination with subscribers gets one notification per changed property.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;


namespace DataTransfer.DTO
{
    /// <summary>
    /// The contract name and empty namespace are the names that appear in serialized data, so
    /// renaming the C# class leaves the format unchanged, while changing Name or Namespace stops
    /// the type from matching data written under the old contract.
    /// </summary>
    [DataContract(Name = "DC231", Namespace = "")]
    public class PesagemDTO : INotifyPropertyChanged
    {
        #region Campos

        private string guid;
        private DateTime? dataDeAtualizacao;
        private DateTime? dataDeExclusao;
        private int id;
        /// <summary>
        /// Held as a byte array reference, so equality in the setter and copying in Copia both work
        /// on the reference rather than on the bytes.
        /// </summary>
        private byte[] timeStamp;
        private int idBalanca;
        private string prefixoDaBalanca;
        private int numeroDoTicket;
        private string tipoDeMovimentacao;
        private string nomeDoMotorista;
        private string primeiraPlaca;
        private string segundaPlaca;
        private DateTime? dataEHoraDaEntrada;
        private DateTime? dataEHoraDaSaida;
        private int? pesoNaEntrada;
        private int? pesoNaSaida;
        private int? pesoLiquido;
        private DateTime? dataEHoraDaEmissaoDoTicket;
        private DateTime? dataEHoraDoCancelamento;
        private string observacoes;
        private int idEmpresa;
        private string nomeDaBalanca;
        private int? idItemDeEstoque;
        private string nomeDoItemDeEstoque;
        private int? idUnidadeDeMedida;
        private string abreviaturaDaUnidadeDeMedida;
        private int? idLavoura;
        private string nomeDoAnoAgricola;
        private string safra;
        private string codigoDoTalhao;
        private string nomeDaCultura;
        private string nomeDaVariedade;
        private decimal? areaDaLavoura;
        private int? idAnoAgricola;
        private string nomeDaFazenda;
        /// <summary>
        /// These two running totals are subtracted from PesoLiquido in the SaldoAVincular
        /// properties.
        /// </summary>
        private decimal pesoVinculadoEntrada;
        private decimal pesoVinculadoSaida;
        private int numeroDeDocumentosVinculados;

        #endregion

        #region Properties Serializadas 
        /// <summary>
        /// With EmitDefaultValue = false, a member holding its type's default is left out of the
        /// output: a null string or nullable, an Id of 0, a PesoVinculadoEntrada of 0m. On reading,
        /// the absent member keeps its default, so the round trip gives the same values.
        /// </summary>
        [DataMember(Name = "A", EmitDefaultValue = false)]
        public string Guid
        {
            get
            {
                return guid;
            }
            set
            {
                // The comparison is ordinal and case-sensitive, so "abc" replacing "ABC" counts as
                // a change and notifies. Null replacing null returns early without an event.
                if (string.Equals(guid, value, StringComparison.Ordinal)) return;
                guid = value;
                AoTerminarComAlteracaoDePropriedade(ks.Guid);
            }
        }
        [DataMember(Name = "B", EmitDefaultValue = false)]
        public DateTime? DataDeAtualizacao
        {
            get
            {
                return dataDeAtualizacao;
            }
            set
            {
                // A DateTime? argument does not convert implicitly to DateTime, so this binds to
                // object.Equals(object, object). Two nulls are equal, null against a value is a
                // change, and two values compare by DateTime equality, which looks at ticks and
                // ignores Kind.
                if (DateTime.Equals(dataDeAtualizacao, value)) return;
                dataDeAtualizacao = value;
                AoTerminarComAlteracaoDePropriedade(ks.DataDeAtualizacao);
            }
        }
        [DataMember(Name = "C", EmitDefaultValue = false)]
        public DateTime? DataDeExclusao
        {
            get
            {
                return dataDeExclusao;
            }
            set
            {
                if (DateTime.Equals(dataDeExclusao, value)) return;
                dataDeExclusao = value;
                AoTerminarComAlteracaoDePropriedade(ks.DataDeExclusao);
            }
        }
        [DataMember(Name = "D", EmitDefaultValue = false)]
        public int Id
        {
            get
            {
                return id;
            }
            set
            {
                // A plain int comparison, so re-assigning the same Id raises nothing.
                if (id == value) return;
                id = value;
                AoTerminarComAlteracaoDePropriedade(ks.Id);
            }
        }
        [DataMember(Name = "E", EmitDefaultValue = false)]
        public byte[] TimeStamp
        {
            get
            {
                return timeStamp;
            }
            set
            {
                // Arrays compare by reference here. A new array with identical bytes still counts
                // as a change and notifies, while editing the stored array in place raises
                // nothing.
                if (object.Equals(timeStamp, value)) return;
                timeStamp = value;
                AoTerminarComAlteracaoDePropriedade(ks.TimeStamp);
            }
        }
        [DataMember(Name = "F", EmitDefaultValue = false)]
        public int IdBalanca
        {
            get
            {
                return idBalanca;
            }
            set
            {
                if (idBalanca == value) return;
                idBalanca = value;
                AoTerminarComAlteracaoDePropriedade(ks.IdBalanca);
            }
        }
        [DataMember(Name = "G", EmitDefaultValue = false)]
        public string PrefixoDaBalanca
        {
            get
            {
                return prefixoDaBalanca;
            }
            set
            {
                if (string.Equals(prefixoDaBalanca, value, StringComparison.Ordinal)) return;
                prefixoDaBalanca = value;
                AoTerminarComAlteracaoDePropriedade(ks.PrefixoDaBalanca);
            }
        }
        [DataMember(Name = "H", EmitDefaultValue = false)]
        public int NumeroDoTicket
        {
            get
            {
                return numeroDoTicket;
            }
            set
            {
                if (numeroDoTicket == value) return;
                numeroDoTicket = value;
                // Descricao is raised before the ticket number itself. A handler that reads
                // Descricao at this point needs DataEHoraDaEmissaoDoTicket and PesoLiquido to be
                // non-null, because its getter reads their Value.
                AoTerminarComAlteracaoDePropriedade(ks.Descricao);
                AoTerminarComAlteracaoDePropriedade(ks.NumeroDoTicket);
            }
        }
        [DataMember(Name = "I", EmitDefaultValue = false)]
        public string TipoDeMovimentacao
        {
            get
            {
                return tipoDeMovimentacao;
            }
            set
            {
                // An exact ordinal match matters because the four Is flags compare this same
                // string against fixed literals.
                if (string.Equals(tipoDeMovimentacao, value, StringComparison.Ordinal)) return;
                tipoDeMovimentacao = value;
                // All four flags and both balances are computed from this string, so each of them
                // is notified before the property itself.
                AoTerminarComAlteracaoDePropriedade(ks.IsRecepcao);
                AoTerminarComAlteracaoDePropriedade(ks.SaldoAVincularEntrada);
                AoTerminarComAlteracaoDePropriedade(ks.IsExpedicao);
                AoTerminarComAlteracaoDePropriedade(ks.SaldoAVincularSaida);
                AoTerminarComAlteracaoDePropriedade(ks.IsRecepcaoExpedicao);
                AoTerminarComAlteracaoDePropriedade(ks.IsPesagemAvulsa);
                AoTerminarComAlteracaoDePropriedade(ks.TipoDeMovimentacao);
            }
        }
        [DataMember(Name = "J", EmitDefaultValue = false)]
        public string NomeDoMotorista
        {
            get
            {
                return nomeDoMotorista;
            }
            set
            {
                if (string.Equals(nomeDoMotorista, value, StringComparison.Ordinal)) return;
                nomeDoMotorista = value;
                AoTerminarComAlteracaoDePropriedade(ks.NomeDoMotorista);
            }
        }
        [DataMember(Name = "K", EmitDefaultValue = false)]
        public string PrimeiraPlaca
        {
            get
            {
                return primeiraPlaca;
            }
            set
            {
                if (string.Equals(primeiraPlaca, value, StringComparison.Ordinal)) return;
                primeiraPlaca = value;
                // The first plate is part of Descricao; the second plate is not, so its setter
                // notifies only itself.
                AoTerminarComAlteracaoDePropriedade(ks.Descricao);
                AoTerminarComAlteracaoDePropriedade(ks.PrimeiraPlaca);
            }
        }
        [DataMember(Name = "L", EmitDefaultValue = false)]
        public string SegundaPlaca
        {
            get
            {
                return segundaPlaca;
            }
            set
            {
                if (string.Equals(segundaPlaca, value, StringComparison.Ordinal)) return;
                segundaPlaca = value;
                AoTerminarComAlteracaoDePropriedade(ks.SegundaPlaca);
            }
        }
        [DataMember(Name = "M", EmitDefaultValue = false)]
        public DateTime? DataEHoraDaEntrada
        {
            get
            {
                return dataEHoraDaEntrada;
            }
            set
            {
                if (DateTime.Equals(dataEHoraDaEntrada, value)) return;
                dataEHoraDaEntrada = value;
                AoTerminarComAlteracaoDePropriedade(ks.DataEHoraDaEntrada);
            }
        }
        [DataMember(Name = "N", EmitDefaultValue = false)]
        public DateTime? DataEHoraDaSaida
        {
            get
            {
                return dataEHoraDaSaida;
            }
            set
            {
                if (DateTime.Equals(dataEHoraDaSaida, value)) return;
                dataEHoraDaSaida = value;
                AoTerminarComAlteracaoDePropriedade(ks.DataEHoraDaSaida);
            }
        }
        [DataMember(Name = "O", EmitDefaultValue = false)]
        public int? PesoNaEntrada
        {
            get
            {
                return pesoNaEntrada;
            }
            set
            {
                // With int? arguments this binds to object.Equals(object, object). Null and 0 are
                // different, so setting 0 over null notifies.
                if (int.Equals(pesoNaEntrada, value)) return;
                pesoNaEntrada = value;
                AoTerminarComAlteracaoDePropriedade(ks.PesoNaEntrada);
            }
        }
        [DataMember(Name = "P", EmitDefaultValue = false)]
        public int? PesoNaSaida
        {
            get
            {
                return pesoNaSaida;
            }
            set
            {
                if (int.Equals(pesoNaSaida, value)) return;
                pesoNaSaida = value;
                AoTerminarComAlteracaoDePropriedade(ks.PesoNaSaida);
            }
        }
        [DataMember(Name = "Q", EmitDefaultValue = false)]
        public int? PesoLiquido
        {
            get
            {
                return pesoLiquido;
            }
            set
            {
                if (int.Equals(pesoLiquido, value)) return;
                pesoLiquido = value;
                // The net weight feeds Descricao and both balances, so all three are notified
                // along with PesoLiquido.
                AoTerminarComAlteracaoDePropriedade(ks.Descricao);
                AoTerminarComAlteracaoDePropriedade(ks.SaldoAVincularEntrada);
                AoTerminarComAlteracaoDePropriedade(ks.SaldoAVincularSaida);
                AoTerminarComAlteracaoDePropriedade(ks.PesoLiquido);
            }
        }
        [DataMember(Name = "R", EmitDefaultValue = false)]
        public DateTime? DataEHoraDaEmissaoDoTicket
        {
            get
            {
                return dataEHoraDaEmissaoDoTicket;
            }
            set
            {
                if (DateTime.Equals(dataEHoraDaEmissaoDoTicket, value)) return;
                dataEHoraDaEmissaoDoTicket = value;
                // The issue date is formatted into Descricao, so that description is refreshed
                // too.
                AoTerminarComAlteracaoDePropriedade(ks.Descricao);
                AoTerminarComAlteracaoDePropriedade(ks.DataEHoraDaEmissaoDoTicket);
            }
        }
        [DataMember(Name = "S", EmitDefaultValue = false)]
        public DateTime? DataEHoraDoCancelamento
        {
            get
            {
                return dataEHoraDoCancelamento;
            }
            set
            {
                if (DateTime.Equals(dataEHoraDoCancelamento, value)) return;
                dataEHoraDoCancelamento = value;
                AoTerminarComAlteracaoDePropriedade(ks.DataEHoraDoCancelamento);
            }
        }
        [DataMember(Name = "T", EmitDefaultValue = false)]
        public string Observacoes
        {
            get
            {
                return observacoes;
            }
            set
            {
                if (string.Equals(observacoes, value, StringComparison.Ordinal)) return;
                observacoes = value;
                AoTerminarComAlteracaoDePropriedade(ks.Observacoes);
            }
        }
        [DataMember(Name = "U", EmitDefaultValue = false)]
        public int IdEmpresa
        {
            get
            {
                return idEmpresa;
            }
            set
            {
                if (idEmpresa == value) return;
                idEmpresa = value;
                AoTerminarComAlteracaoDePropriedade(ks.IdEmpresa);
            }
        }
        [DataMember(Name = "V", EmitDefaultValue = false)]
        public string NomeDaBalanca
        {
            get
            {
                return nomeDaBalanca;
            }
            set
            {
                if (string.Equals(nomeDaBalanca, value, StringComparison.Ordinal)) return;
                nomeDaBalanca = value;
                AoTerminarComAlteracaoDePropriedade(ks.NomeDaBalanca);
            }
        }
        /// <summary>
        /// The member names jump from "V" to "Z" and then continue in lowercase. Each Name is a
        /// wire key, so existing data is read back only while these names stay as they are.
        /// </summary>
        [DataMember(Name = "Z", EmitDefaultValue = false)]
        public int? IdItemDeEstoque
        {
            get
            {
                return idItemDeEstoque;
            }
            set
            {
                if (int.Equals(idItemDeEstoque, value)) return;
                idItemDeEstoque = value;
                AoTerminarComAlteracaoDePropriedade(ks.IdItemDeEstoque);
            }
        }
        [DataMember(Name = "a", EmitDefaultValue = false)]
        public string NomeDoItemDeEstoque
        {
            get
            {
                return nomeDoItemDeEstoque;
            }
            set
            {
                if (string.Equals(nomeDoItemDeEstoque, value, StringComparison.Ordinal)) return;
                nomeDoItemDeEstoque = value;
                AoTerminarComAlteracaoDePropriedade(ks.NomeDoItemDeEstoque);
            }
        }
        [DataMember(Name = "b", EmitDefaultValue = false)]
        public int? IdUnidadeDeMedida
        {
            get
            {
                return idUnidadeDeMedida;
            }
            set
            {
                if (int.Equals(idUnidadeDeMedida, value)) return;
                idUnidadeDeMedida = value;
                AoTerminarComAlteracaoDePropriedade(ks.IdUnidadeDeMedida);
            }
        }
        [DataMember(Name = "c", EmitDefaultValue = false)]
        public string AbreviaturaDaUnidadeDeMedida
        {
            get
            {
                return abreviaturaDaUnidadeDeMedida;
            }
            set
            {
                if (string.Equals(abreviaturaDaUnidadeDeMedida, value, StringComparison.Ordinal)) return;
                abreviaturaDaUnidadeDeMedida = value;
                AoTerminarComAlteracaoDePropriedade(ks.AbreviaturaDaUnidadeDeMedida);
            }
        }
        [DataMember(Name = "d", EmitDefaultValue = false)]
        public int? IdLavoura
        {
            get
            {
                return idLavoura;
            }
            set
            {
                if (int.Equals(idLavoura, value)) return;
                idLavoura = value;
                // Whether this id has a value decides if DescricaoDaLavoura is the formatted text
                // or an empty string, so that description is notified on every change.
                AoTerminarComAlteracaoDePropriedade(ks.DescricaoDaLavoura);
                AoTerminarComAlteracaoDePropriedade(ks.IdLavoura);
            }
        }
        [DataMember(Name = "e", EmitDefaultValue = false)]
        public string NomeDoAnoAgricola
        {
            get
            {
                return nomeDoAnoAgricola;
            }
            set
            {
                if (string.Equals(nomeDoAnoAgricola, value, StringComparison.Ordinal)) return;
                nomeDoAnoAgricola = value;
                // Like the other field-related setters below, this raises DescricaoDaLavoura
                // because the value appears in that formatted text.
                AoTerminarComAlteracaoDePropriedade(ks.DescricaoDaLavoura);
                AoTerminarComAlteracaoDePropriedade(ks.NomeDoAnoAgricola);
            }
        }
        [DataMember(Name = "f", EmitDefaultValue = false)]
        public string Safra
        {
            get
            {
                return safra;
            }
            set
            {
                if (string.Equals(safra, value, StringComparison.Ordinal)) return;
                safra = value;
                AoTerminarComAlteracaoDePropriedade(ks.DescricaoDaLavoura);
                AoTerminarComAlteracaoDePropriedade(ks.Safra);
            }
        }
        [DataMember(Name = "g", EmitDefaultValue = false)]
        public string CodigoDoTalhao
        {
            get
            {
                return codigoDoTalhao;
            }
            set
            {
                if (string.Equals(codigoDoTalhao, value, StringComparison.Ordinal)) return;
                codigoDoTalhao = value;
                AoTerminarComAlteracaoDePropriedade(ks.DescricaoDaLavoura);
                AoTerminarComAlteracaoDePropriedade(ks.CodigoDoTalhao);
            }
        }
        [DataMember(Name = "h", EmitDefaultValue = false)]
        public string NomeDaCultura
        {
            get
            {
                return nomeDaCultura;
            }
            set
            {
                if (string.Equals(nomeDaCultura, value, StringComparison.Ordinal)) return;
                nomeDaCultura = value;
                AoTerminarComAlteracaoDePropriedade(ks.DescricaoDaLavoura);
                AoTerminarComAlteracaoDePropriedade(ks.NomeDaCultura);
            }
        }
        [DataMember(Name = "i", EmitDefaultValue = false)]
        public string NomeDaVariedade
        {
            get
            {
                return nomeDaVariedade;
            }
            set
            {
                if (string.Equals(nomeDaVariedade, value, StringComparison.Ordinal)) return;
                nomeDaVariedade = value;
                AoTerminarComAlteracaoDePropriedade(ks.DescricaoDaLavoura);
                AoTerminarComAlteracaoDePropriedade(ks.NomeDaVariedade);
            }
        }
        [DataMember(Name = "j", EmitDefaultValue = false)]
        public decimal? AreaDaLavoura
        {
            get
            {
                return areaDaLavoura;
            }
            set
            {
                // With decimal? arguments this binds to object.Equals(object, object), which
                // compares the boxed decimals by value. So 12.5 replacing 12.50 counts as equal
                // and keeps the old scale; the "##0.00" format makes both print the same anyway.
                if (decimal.Equals(areaDaLavoura, value)) return;
                areaDaLavoura = value;
                AoTerminarComAlteracaoDePropriedade(ks.DescricaoDaLavoura);
                AoTerminarComAlteracaoDePropriedade(ks.AreaDaLavoura);
            }
        }
        [DataMember(Name = "k", EmitDefaultValue = false)]
        public int? IdAnoAgricola
        {
            get
            {
                return idAnoAgricola;
            }
            set
            {
                if (int.Equals(idAnoAgricola, value)) return;
                idAnoAgricola = value;
                AoTerminarComAlteracaoDePropriedade(ks.IdAnoAgricola);
            }
        }
        [DataMember(Name = "l", EmitDefaultValue = false)]
        public string NomeDaFazenda
        {
            get
            {
                return nomeDaFazenda;
            }
            set
            {
                if (string.Equals(nomeDaFazenda, value, StringComparison.Ordinal)) return;
                nomeDaFazenda = value;
                AoTerminarComAlteracaoDePropriedade(ks.NomeDaFazenda);
            }
        }
        [DataMember(Name = "m", EmitDefaultValue = false)]
        public decimal PesoVinculadoEntrada
        {
            get
            {
                return pesoVinculadoEntrada;
            }
            set
            {
                // Here both sides are plain decimals, so decimal.Equals(decimal, decimal) compares
                // by value, and 100 against 100.0 raises nothing.
                if (decimal.Equals(pesoVinculadoEntrada, value)) return;
                pesoVinculadoEntrada = value;
                // Only the entry-side balance depends on this total, so the exit-side balance is
                // not notified.
                AoTerminarComAlteracaoDePropriedade(ks.SaldoAVincularEntrada);
                AoTerminarComAlteracaoDePropriedade(ks.PesoVinculadoEntrada);
            }
        }
        [DataMember(Name = "n", EmitDefaultValue = false)]
        public decimal PesoVinculadoSaida
        {
            get
            {
                return pesoVinculadoSaida;
            }
            set
            {
                if (decimal.Equals(pesoVinculadoSaida, value)) return;
                pesoVinculadoSaida = value;
                AoTerminarComAlteracaoDePropriedade(ks.SaldoAVincularSaida);
                AoTerminarComAlteracaoDePropriedade(ks.PesoVinculadoSaida);
            }
        }
        [DataMember(Name = "o", EmitDefaultValue = false)]
        public int NumeroDeDocumentosVinculados
        {
            get
            {
                return numeroDeDocumentosVinculados;
            }
            set
            {
                // No computed property reads this count, so only its own notification is raised.
                if (numeroDeDocumentosVinculados == value) return;
                numeroDeDocumentosVinculados = value;
                AoTerminarComAlteracaoDePropriedade(ks.NumeroDeDocumentosVinculados);
            }
        }
        #endregion

        #region Properties Calculadas

        /// <summary>
        /// Not a data member, so it is rebuilt on every read and never serialized. Each of the
        /// seven setters it reads raises its notification.
        /// </summary>
        public string DescricaoDaLavoura
        {
            get
            {
                // AreaDaLavoura.Value throws InvalidOperationException when IdLavoura is set but
                // the area is null. The variety is optional and adds its own " - " only when it is
                // not null. Example: year "2023", Safra "24", plot "T1", variety "X", culture
                // "Soja", area 12.5 give "2023-24 - T1 - Soja - X - 12.50 ha", with the decimal
                // mark taken from the current culture.
                if (IdLavoura.HasValue)
                    return String.Format("{0}-{1} - {2} - {4}{3} - {5:##0.00} ha", NomeDoAnoAgricola, Safra, CodigoDoTalhao, NomeDaVariedade == null ? String.Empty : " - " + NomeDaVariedade, NomeDaCultura, AreaDaLavoura.Value);
                else
                    return String.Empty;
            }
        }

        public string Descricao
        {
            get
            {
                // Both Value reads throw InvalidOperationException when the issue date or net
                // weight is null. In the format, "000" pads the ticket to at least three digits,
                // so 7 gives "007" and 1234 stays "1234". The "/" and ":" become the current
                // culture's date and time separators, and "#,##0" adds the culture's group
                // separator. Under an en-US culture, ticket 7, plate "ABC1234" and 12345 kg give
                // "007 - <date> - ABC1234 - 12,345 Kg".
                return String.Format("{0:000} - {1:dd/MM/yyyy HH:mm} - {2} - {3:#,##0} Kg", NumeroDoTicket, DataEHoraDaEmissaoDoTicket.Value, PrimeiraPlaca, PesoLiquido.Value);
            }
        }

        /// <summary>
        /// Each flag is an exact, case-sensitive comparison with an accented literal, so a null or
        /// differently spelled TipoDeMovimentacao makes all four false. Because the literals
        /// differ, at most one flag can be true.
        /// </summary>
        public bool IsRecepcao { get { return TipoDeMovimentacao == "Recepção"; } }
        public bool IsExpedicao { get { return TipoDeMovimentacao == "Expedição"; } }
        public bool IsRecepcaoExpedicao { get { return TipoDeMovimentacao == "Recepção/Expedição"; } }
        public bool IsPesagemAvulsa { get { return TipoDeMovimentacao == "Pesagem avulsa"; } }

        public decimal SaldoAVincularEntrada
        {
            get
            {
                // A null net weight counts as 0, so the balance can go negative. Example: a
                // "Recepção" with PesoLiquido 30000 and PesoVinculadoEntrada 12500 gives 17500. An
                // "Expedição" or "Pesagem avulsa" gives 0 here.
                if (IsRecepcao || IsRecepcaoExpedicao)
                    return (decimal)PesoLiquido.GetValueOrDefault() - PesoVinculadoEntrada;
                else
                    return decimal.Zero;
            }
        }
        public decimal SaldoAVincularSaida
        {
            get
            {
                // A "Recepção/Expedição" takes both balances from the same PesoLiquido. With 30000
                // net, 12500 linked on entry and 20000 linked on exit, the balances are 17500 and
                // 10000.
                if (IsExpedicao || IsRecepcaoExpedicao)
                    return (decimal)PesoLiquido.GetValueOrDefault() - PesoVinculadoSaida;
                else
                    return decimal.Zero;
            }
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Copies field by field through destino's setters, so a destination with subscribers gets
        /// a PropertyChanged for each value that differs, plus its derived properties. Those
        /// handlers run mid-copy and can see some fields already copied and others not. A null
        /// origem or destino throws NullReferenceException on the first line.
        /// </summary>
        public static void Copia(PesagemDTO origem, PesagemDTO destino)
        {
            destino.AbreviaturaDaUnidadeDeMedida = origem.AbreviaturaDaUnidadeDeMedida;
            destino.AreaDaLavoura = origem.AreaDaLavoura;
            destino.CodigoDoTalhao = origem.CodigoDoTalhao;
            destino.DataDeAtualizacao = origem.DataDeAtualizacao;
            destino.DataDeExclusao = origem.DataDeExclusao;
            destino.DataEHoraDaEmissaoDoTicket = origem.DataEHoraDaEmissaoDoTicket;
            destino.DataEHoraDaEntrada = origem.DataEHoraDaEntrada;
            destino.DataEHoraDaSaida = origem.DataEHoraDaSaida;
            destino.DataEHoraDoCancelamento = origem.DataEHoraDoCancelamento;
            destino.Guid = origem.Guid;
            destino.Id = origem.Id;
            destino.IdAnoAgricola = origem.IdAnoAgricola;
            destino.IdBalanca = origem.IdBalanca;
            destino.IdEmpresa = origem.IdEmpresa;
            destino.IdItemDeEstoque = origem.IdItemDeEstoque;
            destino.IdLavoura = origem.IdLavoura;
            destino.IdUnidadeDeMedida = origem.IdUnidadeDeMedida;
            destino.NomeDaBalanca = origem.NomeDaBalanca;
            destino.NomeDaCultura = origem.NomeDaCultura;
            destino.NomeDaFazenda = origem.NomeDaFazenda;
            destino.NomeDaVariedade = origem.NomeDaVariedade;
            destino.NomeDoAnoAgricola = origem.NomeDoAnoAgricola;
            destino.NomeDoItemDeEstoque = origem.NomeDoItemDeEstoque;
            destino.NomeDoMotorista = origem.NomeDoMotorista;
            destino.NumeroDoTicket = origem.NumeroDoTicket;
            destino.PesoLiquido = origem.PesoLiquido;
            destino.PesoNaEntrada = origem.PesoNaEntrada;
            destino.PesoNaSaida = origem.PesoNaSaida;
            destino.PrefixoDaBalanca = origem.PrefixoDaBalanca;
            destino.PrimeiraPlaca = origem.PrimeiraPlaca;
            destino.Safra = origem.Safra;
            destino.SegundaPlaca = origem.SegundaPlaca;
            // This assigns the array reference, so both objects share one timestamp array
            // afterwards, and an in-place edit through either is seen by both.
            destino.TimeStamp = origem.TimeStamp;
            destino.TipoDeMovimentacao = origem.TipoDeMovimentacao;
            destino.Observacoes = origem.Observacoes;
        }

        /// <summary>
        /// The new instance has no subscribers yet, so copying into it raises no events; the shared
        /// TimeStamp array makes the result a shallow copy.
        /// </summary>
        public PesagemDTO Clona()
        {
            var copia = new PesagemDTO();
            PesagemDTO.Copia(this, copia);
            return copia;
        }

        #endregion

        #region Notificação

        /// <summary>
        /// The field target puts NonSerialized on the compiler-generated delegate field, so
        /// serializers that honour that attribute do not try to write the subscribers along with
        /// the data.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void AoTerminarComAlteracaoDePropriedade(PropertyChangedEventArgs eventArgs)
        {
            // The null-conditional reads the delegate once, so an instance without subscribers
            // raises nothing, and a handler removed between the check and the call cannot cause a
            // null reference. It is protected so that subclasses can raise notifications through
            // the same path.
            PropertyChanged?.Invoke(this, eventArgs);
        }

        #endregion
    }
}
