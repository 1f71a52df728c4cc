/*
 * Models a payment remittance file as a header, several kinds of batches and a trailer, and raises
 * PropertyChanged whenever one of these is replaced. Deposit and Pix records carry a payer
 * document number, and title records carry SeuNumero; both are text split on '/'. The first part
 * of that text yields the file-wide authorization id, and the last part is matched against a
 * supplier or payable id by the lookup methods. The authorization id is cached in a nullable
 * field. The setters of LoteDeDepositosProprioBanco, LotesDeTitulos and LotesDePix clear that
 * cache and announce both properties, so the next read recomputes it from the new batches.
 */
using Infra.TypeExtension;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace DataTransfer.DTO
{
    public class RemessaDePagamentosDTO : INotifyPropertyChanged
    {
        /// <summary>
        /// Cache behind IdAutorizacaoDePagamento; null means it has not been computed yet or was
        /// cleared by one of the three setters that feed it. Only those setters and the getter
        /// write it.
        /// </summary>
        private int? idAutorizacaoDePagamento;
        private CabecalhoDeArquivo cabecalho;
        /// <summary>
        /// Read by both IdAutorizacaoDePagamento and Deposito; it is the first source each of them
        /// consults.
        /// </summary>
        private LoteDeDepositos loteDeDepositosProprioBanco;
        /// <summary>
        /// Only Deposito reads this batch, after the own-bank batch, so replacing it does not
        /// affect the cached authorization id.
        /// </summary>
        private LoteDeDepositos loteDeTed;
        private List<LoteDeTitulos> lotesDeTitulos;
        /// <summary>
        /// Neither IdAutorizacaoDePagamento nor TransferenciaPix reads this field or
        /// loteDePixSemChave; both use lotesDePix. Here these two fields are only stored and
        /// announced.
        /// </summary>
        private LoteDeTransferenciasPix loteDePixComChave;
        private LoteDeTransferenciasPix loteDePixSemChave;
        /// <summary>
        /// Second source for the authorization id and the only list TransferenciaPix searches.
        /// </summary>
        private List<LoteDeTransferenciasPix> lotesDePix;
        private RodapeDeArquivo rodape;

        public CabecalhoDeArquivo Cabecalho
        {
            get { return cabecalho; }
            set
            {
                // The nested classes here and List do not override Equals, so this is a reference
                // comparison. Assigning the same instance returns early with no event, so a batch
                // changed in place and assigned back neither notifies listeners nor clears the
                // cached id.
                if (object.Equals(cabecalho, value))
                    return;
                cabecalho = value;
                NotifyChanged(new PropertyChangedEventArgs(nameof(Cabecalho)));
            }
        }

        public LoteDeDepositos LoteDeDepositosProprioBanco
        {
            get { return loteDeDepositosProprioBanco; }
            set
            {
                if (object.Equals(loteDeDepositosProprioBanco, value))
                    return;
                loteDeDepositosProprioBanco = value;
                // The cache is cleared before notifying, so a listener that reads
                // IdAutorizacaoDePagamento in its handler gets a value recomputed from the new
                // batch. Example: with 123 cached, a new batch whose first deposit has document
                // "456/7" makes the next read return 456, provided ToInt turns "456" into 456.
                idAutorizacaoDePagamento = null;
                // IdAutorizacaoDePagamento is announced before the batch property itself, so its
                // listeners run first.
                NotifyChanged(new PropertyChangedEventArgs(nameof(IdAutorizacaoDePagamento)));
                NotifyChanged(new PropertyChangedEventArgs(nameof(LoteDeDepositosProprioBanco)));
            }
        }

        public LoteDeDepositos LoteDeTed
        {
            get { return loteDeTed; }
            set
            {
                if (object.Equals(loteDeTed, value))
                    return;
                // Unlike LoteDeDepositosProprioBanco, this setter leaves idAutorizacaoDePagamento
                // untouched, which agrees with the getter never reading LoteDeTed.
                loteDeTed = value;
                NotifyChanged(new PropertyChangedEventArgs(nameof(LoteDeTed)));
            }
        }

        public List<LoteDeTitulos> LotesDeTitulos
        {
            get { return lotesDeTitulos; }
            set
            {
                if (object.Equals(lotesDeTitulos, value))
                    return;
                lotesDeTitulos = value;
                // Titles are only the last fallback of the getter, yet the cache is cleared on any
                // new list. A deposit batch that is still set will simply win again on the next
                // read.
                idAutorizacaoDePagamento = null;
                NotifyChanged(new PropertyChangedEventArgs(nameof(IdAutorizacaoDePagamento)));
                NotifyChanged(new PropertyChangedEventArgs(nameof(LotesDeTitulos)));
            }
        }

        public LoteDeTransferenciasPix LoteDePixComChave
        {
            get { return loteDePixComChave; }
            set
            {
                if (object.Equals(loteDePixComChave, value))
                    return;
                // Leaves the cached authorization id unchanged, since the getter and
                // TransferenciaPix read LotesDePix instead.
                loteDePixComChave = value;
                NotifyChanged(new PropertyChangedEventArgs(nameof(LoteDePixComChave)));
            }
        }

        public LoteDeTransferenciasPix LoteDePixSemChave
        {
            get { return loteDePixSemChave; }
            set
            {
                if (object.Equals(loteDePixSemChave, value))
                    return;
                loteDePixSemChave = value;
                NotifyChanged(new PropertyChangedEventArgs(nameof(LoteDePixSemChave)));
            }
        }

        public List<LoteDeTransferenciasPix> LotesDePix
        {
            get { return lotesDePix; }
            set
            {
                if (object.Equals(lotesDePix, value))
                    return;
                lotesDePix = value;
                // Pix lists are the getter's second source, so a new list invalidates the cache
                // even when a deposit batch is present and would be chosen again.
                idAutorizacaoDePagamento = null;
                NotifyChanged(new PropertyChangedEventArgs(nameof(IdAutorizacaoDePagamento)));
                NotifyChanged(new PropertyChangedEventArgs(nameof(LotesDePix)));
            }
        }

        public RodapeDeArquivo Rodape
        {
            get { return rodape; }
            set
            {
                if (object.Equals(rodape, value))
                    return;
                rodape = value;
                NotifyChanged(new PropertyChangedEventArgs(nameof(Rodape)));
            }
        }

        /// <summary>
        /// Payment authorization id shared by the whole file, read from the first record of the
        /// first batch that has one. It is computed on the first read and kept in
        /// idAutorizacaoDePagamento, so later reads return the stored value without looking at the
        /// batches again, until one of the source batches is assigned anew.
        /// </summary>
        public int IdAutorizacaoDePagamento
        {
            get
            {
                // Returns the stored value even if the records of the source batch were edited in
                // place after it was computed.
                if (idAutorizacaoDePagamento.HasValue)
                    return idAutorizacaoDePagamento.Value;

                // Sources are tried in order: own-bank deposits, then the Pix batch list, then
                // title batches. Only the first present source is read. Example: document "123/45"
                // splits into "123" and "45", and First() takes "123"; with no '/' the whole text
                // goes to ToInt. A present source whose first record list is empty makes First()
                // throw InvalidOperationException instead of falling through to the next source.
                if (LoteDeDepositosProprioBanco != null)
                    this.idAutorizacaoDePagamento = LoteDeDepositosProprioBanco.Depositos.First().SegmentoA.NumeroDoDocumentoDoPagador.Split('/').First().ToInt();

                else if (LotesDePix != null && LotesDePix.Any())
                    this.idAutorizacaoDePagamento = LotesDePix.First().Transferencias.First().SegmentoA.NumeroDoDocumentoDoPagador.Split('/').First().ToInt();

                else if (LotesDeTitulos != null && LotesDeTitulos.Any())
                    this.idAutorizacaoDePagamento = LotesDeTitulos.First().TitulosEmCobranca.First().SeuNumero.Split('/').First().ToInt();

                // Reached without a value when no source is set, or when LotesDePix and
                // LotesDeTitulos exist but are empty.
                if (!idAutorizacaoDePagamento.HasValue)
                    throw new Exception("O arquivo não contém o id da autorização de pagamento!");

                return this.idAutorizacaoDePagamento.Value;
            }
        }

        /// <summary>
        /// Finds the deposit whose payer document number, after the last '/', equals idFornecedor.
        /// The own-bank batch is searched before the TED batch, and the first match or null is
        /// returned. Example: idFornecedor 45 matches "123/45" but not "45/123".
        /// </summary>
        public LoteDeDepositos.Deposito Deposito(int idFornecedor)
        {
            var lotes = new List<LoteDeDepositos>();

            if (this.LoteDeDepositosProprioBanco != null)
                lotes.Add(this.LoteDeDepositosProprioBanco);

            if (this.LoteDeTed != null)
                lotes.Add(this.LoteDeTed);

            // With neither batch set the answer is null; the loop below would give the same
            // result, so this only exits early.
            if (!lotes.Any())
                return null;

            foreach (var loteDeDeposito in lotes)
            {
                // Null or empty deposit lists are skipped here, whereas the authorization getter
                // would throw on them.
                if (loteDeDeposito.Depositos != null && loteDeDeposito.Depositos.Any())
                {
                    foreach (var deposito in loteDeDeposito.Depositos)
                    {
                        // Each deposit visited before a match needs a SegmentoA with a non-null
                        // document number, since both are dereferenced without checks.
                        if (deposito.SegmentoA.NumeroDoDocumentoDoPagador.Split('/').Last().ToInt() == idFornecedor)
                        {
                            return deposito;
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Runs the same search as Deposito over every batch in LotesDePix, in list order.
        /// LoteDePixComChave and LoteDePixSemChave are searched only if they are also in that list.
        /// </summary>
        public LoteDeTransferenciasPix.TransferenciaPix TransferenciaPix(int idFornecedor)
        {
            if (LotesDePix == null || !LotesDePix.Any())
                return null;

            foreach (var lote in LotesDePix)
            {
                if (lote.Transferencias != null && lote.Transferencias.Any())
                {
                    foreach (var transfPix in lote.Transferencias)
                    {
                        // Matching uses the last '/'-part, while the authorization id uses the
                        // first. So "123/45" yields authorization 123 and is matched here against
                        // supplier 45.
                        if (transfPix.SegmentoA.NumeroDoDocumentoDoPagador.Split('/').Last().ToInt() == idFornecedor)
                        {
                            return transfPix;
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Finds a title by payable id, compared with the last '/'-part of SeuNumero instead of a
        /// payer document number. Returns the first match across LotesDeTitulos in order, or null.
        /// </summary>
        public LoteDeTitulos.TituloEmCobranca Titulo(int idContaAPagar)
        {
            if (LotesDeTitulos == null || !LotesDeTitulos.Any())
                return null;

            foreach (var loteDeTitulos in LotesDeTitulos)
            {
                if (loteDeTitulos.TitulosEmCobranca != null && loteDeTitulos.TitulosEmCobranca.Any())
                {
                    foreach (var tituloEmCobranca in loteDeTitulos.TitulosEmCobranca)
                    {
                        // SeuNumero must be non-null on every title visited before the match, as
                        // it is split without a check.
                        if (tituloEmCobranca.SeuNumero.Split('/').Last().ToInt() == idContaAPagar)
                        {
                            return tituloEmCobranca;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// File header record held as plain settable properties. There is no validation, and
        /// editing them raises no PropertyChanged on the outer object; only replacing Cabecalho
        /// does.
        /// </summary>
        public class CabecalhoDeArquivo
        {
            public int CodigoDoBanco { get; set; }
            public int CodigoDoLote { get; set; }
            public int TipoDeRegistro { get; set; }
            public int VersaoDoLayout { get; set; }
            public int TipoDeInscricaoDaEmpresa { get; set; }
            public string InscricaoDaEmpresa { get; set; }

            public string CodigoDoConvenio { get; set; }
            public int CodigoDaAgencia { get; set; }
            public string DigitoVerificadorDaAgencia { get; set; }
            public long NumeroDaContaCorrente { get; set; }
            public string DigitoVerificadorDaConta { get; set; }
            public string NomeDaEmpresa { get; set; }
            public string NomeDoBanco { get; set; }
            public int CodigoRemessaRetorno { get; set; }
            /// <summary>
            /// Holds date and time of generation together in one value.
            /// </summary>
            public DateTime DataEHoraDaGeracao { get; set; }
            public int NumeroDoArquivo { get; set; }
            public int DensidadeDeGravacao { get; set; }
        }

        /// <summary>
        /// A deposit batch framed by its own header and trailer. Depositos may be null or empty for
        /// the lookup methods, but IdAutorizacaoDePagamento needs at least one deposit when this is
        /// the own-bank batch.
        /// </summary>
        public class LoteDeDepositos
        {
            public CabecalhoDeLote Cabecalho { get; set; }
            public List<Deposito> Depositos { get; set; }
            public RodapeDeLote Rodape { get; set; }

            public class CabecalhoDeLote
            {
                public int CodigoDoBanco { get; set; }
                public int CodigoDoLote { get; set; }
                public int TipoDeRegistro { get; set; }
                public string TipoDeOperacao { get; set; }
                public int TipoDePagamento { get; set; }
                public int FormaDePagamento { get; set; }
                public int VersaoDoLayout { get; set; }
                public int TipoDeInscricaoDaEmpresa { get; set; }
                public string InscricaoDaEmpresa { get; set; }

                public string CodigoDoConvenio { get; set; }
                public int CodigoDaAgencia { get; set; }
                public string DigitoVerificadorDaAgencia { get; set; }
                public long NumeroDaContaCorrente { get; set; }
                public string DigitoVerificadorDaConta { get; set; }
                public string DigitoVerificadorDaAgenciaConta { get; set; }
                public string NomeDaEmpresa { get; set; }
                public string FinalidadeDoLote { get; set; }
                public string Historico { get; set; }
                public string EnderecoDaEmpresa { get; set; }
                public int NumeroDoLocal { get; set; }
                public string ComplementoDoEndereco { get; set; }
                public string NomeDaCidade { get; set; }
                public int Cep { get; set; }
                public string SiglaDoEstado { get; set; }
                public string Ocorrencias { get; set; }
            }
            /// <summary>
            /// One deposit stored as a pair of segment records; the lookups and the authorization
            /// getter read only SegmentoA.
            /// </summary>
            public class Deposito
            {
                public DepositoSegmentoA SegmentoA { get; set; }
                public DepositoSegmentoB SegmentoB { get; set; }

            }
            public class DepositoSegmentoA
            {
                public int CodigoDoBanco { get; set; }
                public int CodigoDoLote { get; set; }
                public int TipoDeRegistro { get; set; }
                public int NumeroDoRegistro { get; set; }
                public string Segmento { get; set; }
                public int TipoDeMovimento { get; set; }
                public int CodigoDaInstrucao { get; set; }
                public int CodigoDaCamaraCentralizadora { get; set; }

                public int CodigoDoBancoFavorecido { get; set; }
                public int CodigoDaAgenciaFavorecida { get; set; }
                public string DigitoVerificadorDaAgenciaFavorecida { get; set; }
                public int NumeroDaContaFavorecida { get; set; }
                public string DigitoVerificadorDaContaFavorecida { get; set; }
                public string DigitoVerificadorDaAgenciaContaFavorecida { get; set; }
                public string NomeDoFavorecido { get; set; }
                /// <summary>
                /// Split on '/': the first part feeds IdAutorizacaoDePagamento and the last part is
                /// compared with idFornecedor in Deposito.
                /// </summary>
                public string NumeroDoDocumentoDoPagador { get; set; }

                public DateTime DataDePagamento { get; set; }
                public decimal ValorDoPagamento { get; set; }
                public string TipoDeMoeda { get; set; }
                public decimal QuantidadeDeMoeda { get; set; }

                public int CodigoDaFinalidade { get; set; }
                public string CodigoDaFinalidadeComplementar { get; set; }
                public int AvisoAoFavorecido { get; set; }

                public string NossoNumero { get; set; }
                public DateTime DataEfetiva { get; set; }
                public decimal ValorEfetivo { get; set; }
                public int NumeroDoDocumentoNoRetorno { get; set; }

                public string InscricaoDoFavorecido { get; set; }
                public string Ocorrencias { get; set; }
            }
            /// <summary>
            /// Second segment of a deposit, with beneficiary address and document amounts; no
            /// member of the outer class reads it.
            /// </summary>
            public class DepositoSegmentoB
            {
                public int CodigoDoBanco { get; set; }
                public int CodigoDoLote { get; set; }
                public int TipoDeRegistro { get; set; }
                public int NumeroDoRegistro { get; set; }
                public string Segmento { get; set; }
                public int TipoDeInscricaoDoFavorecido { get; set; }
                public string InscricaoDoFavorecido { get; set; }
                public string EnderecoDoFavorecido { get; set; }
                public int NumeroDoLocal { get; set; }
                public string ComplementoDoEndereco { get; set; }
                public string Bairro { get; set; }
                public string NomeDaCidade { get; set; }
                public int Cep { get; set; }
                public string SiglaDoEstado { get; set; }
                public string Email { get; set; }

                public DateTime DataDeVencimento { get; set; }
                public decimal ValorDoDocumento { get; set; }
                public decimal ValorDoAbatimento { get; set; }
                public decimal ValorDoDesconto { get; set; }
                public decimal ValorDaMora { get; set; }
                public decimal ValorDaMulta { get; set; }
                public string CodigoDoDocumentoDoFavorecido { get; set; }
                public int AvisoAoFavorecido { get; set; }
            }
            /// <summary>
            /// Batch trailer; its record count and payment total are stored as given and are not
            /// checked against Depositos here.
            /// </summary>
            public class RodapeDeLote
            {
                public int CodigoDoBanco { get; set; }
                public int CodigoDoLote { get; set; }
                public int TipoDeRegistro { get; set; }
                public int QuantidadeDeRegistros { get; set; }
                public decimal ValorDosPagamentos { get; set; }
                public string Ocorrencias { get; set; }
            }

        }

        /// <summary>
        /// A Pix batch with the same header, records and trailer shape as LoteDeDepositos. Its
        /// records add a transfer type in segment A and key data in segment B.
        /// </summary>
        public class LoteDeTransferenciasPix
        {
            public CabecalhoDeLote Cabecalho { get; set; }
            public List<TransferenciaPix> Transferencias { get; set; }
            public RodapeDeLote Rodape { get; set; }

            public class CabecalhoDeLote
            {
                public int CodigoDoBanco { get; set; }
                public int CodigoDoLote { get; set; }
                public int TipoDeRegistro { get; set; }
                public string TipoDeOperacao { get; set; }
                public int TipoDePagamento { get; set; }
                public int FormaDePagamento { get; set; }
                public int VersaoDoLayout { get; set; }
                public int TipoDeInscricaoDaEmpresa { get; set; }
                public string InscricaoDaEmpresa { get; set; }
                public string CodigoDoConvenio { get; set; }
                public int CodigoDaAgencia { get; set; }
                public string DigitoVerificadorDaAgencia { get; set; }
                public long NumeroDaContaCorrente { get; set; }
                public string DigitoVerificadorDaConta { get; set; }
                public string DigitoVerificadorDaAgenciaConta { get; set; }
                public string NomeDaEmpresa { get; set; }
                public string FinalidadeDoLote { get; set; }
                public string Historico { get; set; }
                public string EnderecoDaEmpresa { get; set; }
                public int NumeroDoLocal { get; set; }
                public string ComplementoDoEndereco { get; set; }
                public string NomeDaCidade { get; set; }
                public int Cep { get; set; }
                public string SiglaDoEstado { get; set; }
                public string Ocorrencias { get; set; }
            }

            /// <summary>
            /// Pairs the two segments of one transfer; TransferenciaPix and the authorization
            /// getter read only SegmentoA.NumeroDoDocumentoDoPagador.
            /// </summary>
            public class TransferenciaPix
            {
                public TransferenciaPixSegmentoA SegmentoA { get; set; }
                public TransferenciaPixSegmentoB SegmentoB { get; set; }
            }

            public class TransferenciaPixSegmentoA
            {
                public int CodigoDoBanco { get; set; }
                public int CodigoDoLote { get; set; }
                public int TipoDeRegistro { get; set; }
                public int NumeroDoRegistro { get; set; }
                public string Segmento { get; set; }
                public int TipoDeMovimento { get; set; }
                public int CodigoDaInstrucao { get; set; }
                public int CodigoDaCamaraCentralizadora { get; set; }

                public int CodigoDoBancoFavorecido { get; set; }
                public int CodigoDaAgenciaFavorecida { get; set; }
                public string DigitoVerificadorDaAgenciaFavorecida { get; set; }
                public int NumeroDaContaFavorecida { get; set; }
                public string DigitoVerificadorDaContaFavorecida { get; set; }
                public string DigitoVerificadorDaAgenciaContaFavorecida { get; set; }
                public string NomeDoFavorecido { get; set; }
                /// <summary>
                /// Follows the same '/' rules as the deposit field of this name: first part for the
                /// authorization id, last part for the supplier match.
                /// </summary>
                public string NumeroDoDocumentoDoPagador { get; set; }

                public DateTime DataDePagamento { get; set; }
                public decimal ValorDoPagamento { get; set; }
                public string TipoDeMoeda { get; set; }
                public decimal QuantidadeDeMoeda { get; set; }
                public string TipoDeTransferencia { get; set; }

                public int CodigoDaFinalidade { get; set; }
                public string CodigoDaFinalidadeComplementar { get; set; }
                public int AvisoAoFavorecido { get; set; }

                public string NossoNumero { get; set; }
                public DateTime DataEfetiva { get; set; }
                public decimal ValorEfetivo { get; set; }
                public int NumeroDoDocumentoNoRetorno { get; set; }

                public string InscricaoDoFavorecido { get; set; }
                public string Ocorrencias { get; set; }

            }

            /// <summary>
            /// Holds the key type, key, transaction uid and free text of the transfer; no member of
            /// the outer class reads it.
            /// </summary>
            public class TransferenciaPixSegmentoB
            {
                public int CodigoDoBanco { get; set; }
                public int CodigoDoLote { get; set; }
                public int TipoDeRegistro { get; set; }
                public int NumeroDoRegistro { get; set; }
                public string Segmento { get; set; }
                public string TipoDeChave { get; set; }
                public int TipoDeInscricaoDoFavorecido { get; set; }
                public string InscricaoDoFavorecido { get; set; }
                public string UidTransacao { get; set; }
                public string InformacaoEntreUsuarios { get; set; }
                public string ChavePix { get; set; }
            }

            /// <summary>
            /// Pix batch trailer; its count and total are stored as given and not recomputed from
            /// Transferencias.
            /// </summary>
            public class RodapeDeLote
            {
                public int CodigoDoBanco { get; set; }
                public int CodigoDoLote { get; set; }
                public int TipoDeRegistro { get; set; }
                public int QuantidadeDeRegistros { get; set; }
                public decimal ValorDosPagamentos { get; set; }
                public string Ocorrencias { get; set; }
            }
        }

        /// <summary>
        /// A title batch. Unlike the other batches, each record is one flat record with no segment
        /// pair, and the id text is in SeuNumero.
        /// </summary>
        public class LoteDeTitulos
        {
            public CabecalhoDeLote Cabecalho { get; set; }
            public List<TituloEmCobranca> TitulosEmCobranca { get; set; }
            public RodapeDeLote Rodape { get; set; }

            public class CabecalhoDeLote
            {
                public int CodigoDoBanco { get; set; }
                public int CodigoDoLote { get; set; }
                public int TipoDeRegistro { get; set; }
                public string TipoDeOperacao { get; set; }
                public int TipoDePagamento { get; set; }
                public int FormaDePagamento { get; set; }
                public int VersaoDoLayout { get; set; }
                public int TipoDeInscricaoDaEmpresa { get; set; }
                public string InscricaoDaEmpresa { get; set; }
                public string CodigoDoConvenio { get; set; }
                public int CodigoDaAgencia { get; set; }
                public string DigitoVerificadorDaAgencia { get; set; }
                public long NumeroDaContaCorrente { get; set; }
                public string DigitoVerificadorDaConta { get; set; }
                public string DigitoVerificadorDaAgenciaConta { get; set; }
                public string NomeDaEmpresa { get; set; }
                public string FinalidadeDoLote { get; set; }
                public string Historico { get; set; }
                public string EnderecoDaEmpresa { get; set; }
                public int NumeroDoLocal { get; set; }
                public string ComplementoDoEndereco { get; set; }
                public string NomeDaCidade { get; set; }
                public int Cep { get; set; }
                public string SiglaDoEstado { get; set; }
                public string Ocorrencias { get; set; }
            }
            public class TituloEmCobranca
            {
                public int CodigoDoBanco { get; set; }
                public int CodigoDoLote { get; set; }
                public int TipoDeRegistro { get; set; }
                public int NumeroDoRegistro { get; set; }
                public string Segmento { get; set; }
                public int TipoDeMovimento { get; set; }
                public int CodigoDaInstrucao { get; set; }
                public string CodigoDeBarras { get; set; }

                public string TipoDeInscricaoDoFavorecido { get; set; }
                public string InscricaoDoFavorecido { get; set; }
                public string NomeDoFavorecido { get; set; }
                public string TipoDeInscricaoDoBeneficiarioFinal { get; set; }
                public string InscricaoDoBeneficiarioFinal { get; set; }
                public string NomeDoBeneficiarioFinal { get; set; }

                public DateTime DataDeVencimento { get; set; }
                public decimal ValorNominalDoTitulo { get; set; }
                public decimal ValorDosDescontos { get; set; }
                public decimal ValorDosAcrescimos { get; set; }
                public DateTime DataDePagamento { get; set; }
                public decimal ValorDoPagamento { get; set; }

                /// <summary>
                /// Split on '/': the first part gives IdAutorizacaoDePagamento when titles are the
                /// source chosen, and the last part is matched by Titulo.
                /// </summary>
                public string SeuNumero { get; set; }
                public int CodigoDaMoeda { get; set; }
                public string NossoNumero { get; set; }
                public string Ocorrencias { get; set; }

            }
            /// <summary>
            /// Title batch trailer, stored as given without a check against TitulosEmCobranca.
            /// </summary>
            public class RodapeDeLote
            {
                public int CodigoDoBanco { get; set; }
                public int CodigoDoLote { get; set; }
                public int TipoDeRegistro { get; set; }
                public int QuantidadeDeRegistros { get; set; }
                public decimal ValorDosPagamentos { get; set; }
                public string Ocorrencias { get; set; }
            }

        }

        /// <summary>
        /// File trailer with batch and record counts; these values are stored as set and not
        /// derived from the batches held by the outer object.
        /// </summary>
        public class RodapeDeArquivo
        {
            public int CodigoDoBanco { get; set; }
            public int CodigoDoLote { get; set; }
            public int TipoDeRegistro { get; set; }
            public int QuantidadeDeLotes { get; set; }
            public int QuantidadeDeRegistros { get; set; }
            public int QuantidadeDeContasParaConciliacao { get; set; }
        }

        /// <summary>
        /// The field: target applies NonSerialized to the event's backing field, so subscribers are
        /// left out by serializers that honour that attribute.
        /// </summary>
        [field: NonSerialized]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// PropertyChanged is copied to a local before the null check, so a handler removed between
        /// the check and the call cannot cause a null dereference. DebuggerNonUserCode lets the
        /// debugger step over this method.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        protected void NotifyChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs) {
            System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged; 
            if (handler != null) {
                handler(this, eventArgs);
            }
        }
    }
}
