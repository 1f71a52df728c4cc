/*
 * Holds one corn sample analysis: its record key and concurrency token, where the sample came
 * from, measured weights and percentages per grain class, and document references. Each property
 * keeps its value in a private field and, through DTOBase's OnPropertyChanged, reports a change
 * under its own DTOSlugs key only when the new value differs from the stored one. No property
 * depends on another here: percentages are stored as given and are not derived from the weights,
 * so whoever fills the object keeps the two groups consistent. Company and supplier names sit
 * beside their ids and are not refreshed when an id changes.
 */
using System;

namespace DataTransfer.DTO
{
    /// <summary>
    /// Informações básicas de uma análise de milho.
    /// </summary>
    public class AnaliseDeMilhoDTO : DTOBase
    {
        /// <summary>
        /// Leaves every field at its default: zero for ids, weights, percentages and Tipo; null for
        /// strings, the token and the nullable ids; DateTime.MinValue for DataEHora.
        /// </summary>
        public AnaliseDeMilhoDTO() { }

        private int id;
        /// <summary>
        /// Concurrency token held by reference; it is copied neither on set nor on get.
        /// </summary>
        private byte[] timeStamp;
        private int idEmpresa;
        private string numeroDaAmostra;
        private DateTime dataEHora;
        /// <summary>
        /// Nullable ids keep null distinct from 0, so assigning 0 over null counts as a change and
        /// raises a notification.
        /// </summary>
        private int? idFornecedor;
        private string placaDoVeiculo;
        private int? idPesagem;
        /// <summary>
        /// Weights and percentages are decimals kept exactly as assigned, with no rounding, range
        /// or sign check.
        /// </summary>
        private decimal pesoAmostraSuja;
        private decimal pesoAmostraLimpa;
        private decimal pesoImpurezas;
        private decimal pesoQuebrados;
        private decimal pesoCarunchados;
        private decimal pesoArdidos;
        private decimal pesoAvariados;
        private decimal pesoArdidosEAvariados;
        private decimal pesoSadiosQuebrados;
        private decimal pesoGraosBons;
        private decimal percentualUmidade;
        private decimal percentualAmostraSuja;
        private decimal percentualAmostraLimpa;
        private decimal percentualImpurezas;
        private decimal percentualQuebrados;
        private decimal percentualCarunchados;
        private decimal percentualArdidos;
        private decimal percentualAvariados;
        private decimal percentualArdidosEAvariados;
        private decimal percentualSadiosQuebrados;
        private decimal percentualGraosBons;
        private int tipo;
        private string numeroNotaFiscal;
        private string observacoes;
        private string prefixoDaBalanca;
        private int? numeroDoTicket;
        private string nomeDaEmpresa;
        private string nomeDoFornecedor;

        /// <summary>
        /// Id do registro.
        /// </summary>
        public int Id
        {
            get { return id; }
            set
            {
                // The early return keeps repeated assignments silent, so listeners see only real
                // changes.
                if (id == value)
                    return;

                // The field is written before the notification, so handlers that read Id during
                // the event get the new value.
                id = value;
                OnPropertyChanged(DTOSlugs.Id);
            }
        }

        /// <summary>
        /// Timestamp para controle de concorrência.
        /// </summary>
        public byte[] TimeStamp
        {
            get { return timeStamp; }
            set
            {
                // object.Equals on arrays compares references: a fresh array holding identical
                // bytes counts as a change and notifies, while reassigning the same instance never
                // does.
                if (Equals(timeStamp, value))
                    return;

                // The caller's array becomes the token, so later edits to that array through the
                // caller change this DTO's token without any notification.
                timeStamp = value;
                OnPropertyChanged(DTOSlugs.TimeStamp);
            }
        }

        /// <summary>
        /// Id da Empresa que possui a análise de milho.
        /// </summary>
        public int IdEmpresa
        {
            get { return idEmpresa; }
            set
            {
                // Plain integer comparison; assigning the current value, including 0 on a new
                // instance, raises nothing.
                if (idEmpresa == value)
                    return;

                idEmpresa = value;
                OnPropertyChanged(DTOSlugs.IdEmpresa);
            }
        }

        /// <summary>
        /// Número da amostra.
        /// </summary>
        public string NumeroDaAmostra
        {
            get { return numeroDaAmostra; }
            set
            {
                // String equality is ordinal and case-sensitive, and null equals null: clearing an
                // already null number is silent, but changing "a1" to "A1" notifies.
                if (Equals(numeroDaAmostra, value))
                    return;

                numeroDaAmostra = value;
                OnPropertyChanged(DTOSlugs.NumeroDaAmostra);
            }
        }

        /// <summary>
        /// O momento em que a análise foi realizada.
        /// </summary>
        public DateTime DataEHora
        {
            get { return dataEHora; }
            set
            {
                // DateTime equality compares ticks only and ignores Kind. Assigning the same clock
                // time with Local kind returns here, and the stored value keeps its Utc label. On
                // a new instance, assigning DateTime.MinValue returns here as well and leaves the
                // Kind unspecified.
                if (Equals(dataEHora, value))
                    return;

                // SpecifyKind relabels without converting, so 08:30 local is stored as 08:30 UTC
                // and no time zone shift takes place.
                dataEHora = DateTime.SpecifyKind(value, DateTimeKind.Utc);
                OnPropertyChanged(DTOSlugs.DataEHora);
            }
        }

        /// <summary>
        /// Id do fornecedor da amostra.
        /// </summary>
        public int? IdFornecedor
        {
            get { return idFornecedor; }
            set
            {
                // Equals boxes both nullable ints: null against null is equal and returns, while
                // null against 5 is a change.
                if (Equals(idFornecedor, value))
                    return;

                idFornecedor = value;
                OnPropertyChanged(DTOSlugs.IdFornecedor);
            }
        }

        /// <summary>
        /// Placa do veículo da amostra.
        /// </summary>
        public string PlacaDoVeiculo
        {
            get { return placaDoVeiculo; }
            set
            {
                // Stored as typed with no trimming or case folding, so "abc1234" and "ABC1234" are
                // different values and the change notifies.
                if (Equals(placaDoVeiculo, value))
                    return;

                placaDoVeiculo = value;
                OnPropertyChanged(DTOSlugs.PlacaDoVeiculo);
            }
        }

        /// <summary>
        /// Id da pesagem associada com a amostra.
        /// </summary>
        public int? IdPesagem
        {
            get { return idPesagem; }
            set
            {
                // Same nullable comparison as IdFornecedor: moving from 7 to null notifies, and
                // null to null does not.
                if (Equals(idPesagem, value))
                    return;

                idPesagem = value;
                OnPropertyChanged(DTOSlugs.IdPesagem);
            }
        }

        /// <summary>
        /// Peso da amostra suja ou total.
        /// </summary>
        public decimal PesoAmostraSuja
        {
            get { return pesoAmostraSuja; }
            set
            {
                // Boxed decimals compare by value and ignore scale. Changing 2.50 to 2.5 returns
                // here, so the field keeps 2.50 and its two-decimal scale.
                if (Equals(pesoAmostraSuja, value))
                    return;

                pesoAmostraSuja = value;
                OnPropertyChanged(DTOSlugs.PesoAmostraSuja);
            }
        }

        /// <summary>
        /// Peso da amostra limpa.
        /// </summary>
        public decimal PesoAmostraLimpa
        {
            get { return pesoAmostraLimpa; }
            set
            {
                if (Equals(pesoAmostraLimpa, value))
                    return;

                pesoAmostraLimpa = value;
                OnPropertyChanged(DTOSlugs.PesoAmostraLimpa);
            }
        }

        /// <summary>
        /// Peso das impurezas.
        /// </summary>
        public decimal PesoImpurezas
        {
            get { return pesoImpurezas; }
            set
            {
                // Every weight setter has this shape and accepts any decimal, zero and negative
                // included.
                if (Equals(pesoImpurezas, value))
                    return;

                pesoImpurezas = value;
                OnPropertyChanged(DTOSlugs.PesoImpurezas);
            }
        }

        /// <summary>
        /// Peso dos quebrados.
        /// </summary>
        public decimal PesoQuebrados
        {
            get { return pesoQuebrados; }
            set
            {
                if (Equals(pesoQuebrados, value))
                    return;

                pesoQuebrados = value;
                OnPropertyChanged(DTOSlugs.PesoQuebrados);
            }
        }

        /// <summary>
        /// Peso dos carunchados.
        /// </summary>
        public decimal PesoCarunchados
        {
            get { return pesoCarunchados; }
            set
            {
                if (Equals(pesoCarunchados, value))
                    return;

                pesoCarunchados = value;
                OnPropertyChanged(DTOSlugs.PesoCarunchados);
            }
        }

        /// <summary>
        /// Peso dos ardidos.
        /// </summary>
        public decimal PesoArdidos
        {
            get { return pesoArdidos; }
            set
            {
                if (Equals(pesoArdidos, value))
                    return;

                pesoArdidos = value;
                OnPropertyChanged(DTOSlugs.PesoArdidos);
            }
        }

        /// <summary>
        /// Peso dos avariados.
        /// </summary>
        public decimal PesoAvariados
        {
            get { return pesoAvariados; }
            set
            {
                if (Equals(pesoAvariados, value))
                    return;

                pesoAvariados = value;
                OnPropertyChanged(DTOSlugs.PesoAvariados);
            }
        }

        /// <summary>
        /// Peso dos ardidos e avariados.
        /// </summary>
        public decimal PesoArdidosEAvariados
        {
            get { return pesoArdidosEAvariados; }
            set
            {
                if (Equals(pesoArdidosEAvariados, value))
                    return;

                // Stored independently: setting PesoArdidos or PesoAvariados does not update this
                // combined weight, and this setter does not split it back into them.
                pesoArdidosEAvariados = value;
                OnPropertyChanged(DTOSlugs.PesoArdidosEAvariados);
            }
        }

        /// <summary>
        /// Peso dos sadios e quebrados.
        /// </summary>
        public decimal PesoSadiosQuebrados
        {
            get { return pesoSadiosQuebrados; }
            set
            {
                if (Equals(pesoSadiosQuebrados, value))
                    return;

                pesoSadiosQuebrados = value;
                OnPropertyChanged(DTOSlugs.PesoSadiosQuebrados);
            }
        }

        /// <summary>
        /// Peso dos grãos bons da amostra.
        /// </summary>
        public decimal PesoGraosBons
        {
            get { return pesoGraosBons; }
            set
            {
                // No relation to PesoAmostraLimpa or the defect weights is enforced; the value is
                // whatever the caller assigns.
                if (Equals(pesoGraosBons, value))
                    return;

                pesoGraosBons = value;
                OnPropertyChanged(DTOSlugs.PesoGraosBons);
            }
        }

        /// <summary>
        /// Percentual de umidade.
        /// </summary>
        public decimal PercentualUmidade
        {
            get { return percentualUmidade; }
            set
            {
                // No range check: any decimal is accepted, including negative values and values
                // above 100.
                if (Equals(percentualUmidade, value))
                    return;

                percentualUmidade = value;
                OnPropertyChanged(DTOSlugs.PercentualUmidade);
            }
        }

        /// <summary>
        /// Percentual de amostra suja ou total.
        /// </summary>
        public decimal PercentualAmostraSuja
        {
            get { return percentualAmostraSuja; }
            set
            {
                // Nothing ties this to PesoAmostraSuja, so percentages and weights disagree if
                // only one group is updated.
                if (Equals(percentualAmostraSuja, value))
                    return;

                percentualAmostraSuja = value;
                OnPropertyChanged(DTOSlugs.PercentualAmostraSuja);
            }
        }

        /// <summary>
        /// Percentual de amostra limpa.
        /// </summary>
        public decimal PercentualAmostraLimpa
        {
            get { return percentualAmostraLimpa; }
            set
            {
                if (Equals(percentualAmostraLimpa, value))
                    return;

                percentualAmostraLimpa = value;
                OnPropertyChanged(DTOSlugs.PercentualAmostraLimpa);
            }
        }

        /// <summary>
        /// Percentual de impurezas.
        /// </summary>
        public decimal PercentualImpurezas
        {
            get { return percentualImpurezas; }
            set
            {
                if (Equals(percentualImpurezas, value))
                    return;

                percentualImpurezas = value;
                OnPropertyChanged(DTOSlugs.PercentualImpurezas);
            }
        }

        /// <summary>
        /// Percentual de quebrados.
        /// </summary>
        public decimal PercentualQuebrados
        {
            get { return percentualQuebrados; }
            set
            {
                if (Equals(percentualQuebrados, value))
                    return;

                percentualQuebrados = value;
                OnPropertyChanged(DTOSlugs.PercentualQuebrados);
            }
        }

        /// <summary>
        /// Percentual de carunchados.
        /// </summary>
        public decimal PercentualCarunchados
        {
            get { return percentualCarunchados; }
            set
            {
                if (Equals(percentualCarunchados, value))
                    return;

                percentualCarunchados = value;
                OnPropertyChanged(DTOSlugs.PercentualCarunchados);
            }
        }

        /// <summary>
        /// Percentual de ardidos.
        /// </summary>
        public decimal PercentualArdidos
        {
            get { return percentualArdidos; }
            set
            {
                if (Equals(percentualArdidos, value))
                    return;

                percentualArdidos = value;
                OnPropertyChanged(DTOSlugs.PercentualArdidos);
            }
        }

        /// <summary>
        /// Percentual de avariados.
        /// </summary>
        public decimal PercentualAvariados
        {
            get { return percentualAvariados; }
            set
            {
                if (Equals(percentualAvariados, value))
                    return;

                percentualAvariados = value;
                OnPropertyChanged(DTOSlugs.PercentualAvariados);
            }
        }

        /// <summary>
        /// Percentual de ardidos e avariados.
        /// </summary>
        public decimal PercentualArdidosEAvariados
        {
            get { return percentualArdidosEAvariados; }
            set
            {
                if (Equals(percentualArdidosEAvariados, value))
                    return;

                // Like its weight counterpart, not recomputed from PercentualArdidos and
                // PercentualAvariados.
                percentualArdidosEAvariados = value;
                OnPropertyChanged(DTOSlugs.PercentualArdidosEAvariados);
            }
        }

        /// <summary>
        /// Percentual de sadios e quebrados.
        /// </summary>
        public decimal PercentualSadiosQuebrados
        {
            get { return percentualSadiosQuebrados; }
            set
            {
                if (Equals(percentualSadiosQuebrados, value))
                    return;

                percentualSadiosQuebrados = value;
                OnPropertyChanged(DTOSlugs.PercentualSadiosQuebrados);
            }
        }

        /// <summary>
        /// Percentual de grãos bons da amostra.
        /// </summary>
        public decimal PercentualGraosBons
        {
            get { return percentualGraosBons; }
            set
            {
                if (Equals(percentualGraosBons, value))
                    return;

                percentualGraosBons = value;
                // Stored as given, with no check against the other percentages.
                OnPropertyChanged(DTOSlugs.PercentualGraosBons);
            }
        }

        /// <summary>
        /// Tipo de filtragem realizada (fina ou grossa).
        /// </summary>
        public int Tipo
        {
            get { return tipo; }
            set
            {
                // A raw int with no check that it names one of the filtering kinds; it defaults to
                // 0.
                if (tipo == value)
                    return;

                tipo = value;
                OnPropertyChanged(DTOSlugs.Tipo);
            }
        }

        /// <summary>
        /// Número da nota fiscal associada.
        /// </summary>
        public string NumeroNotaFiscal
        {
            get { return numeroNotaFiscal; }
            set
            {
                // Kept as text, so leading zeros survive; the ordinal comparison treats "0012" and
                // "12" as different values.
                if (Equals(numeroNotaFiscal, value))
                    return;

                numeroNotaFiscal = value;
                OnPropertyChanged(DTOSlugs.NumeroNotaFiscal);
            }
        }

        /// <summary>
        /// Observações feitas pelo usuário.
        /// </summary>
        public string Observacoes
        {
            get { return observacoes; }
            set
            {
                if (Equals(observacoes, value))
                    return;

                observacoes = value;
                OnPropertyChanged(DTOSlugs.Observacoes);
            }
        }

        /// <summary>
        /// Prefixo da balança.
        /// </summary>
        public string PrefixoDaBalanca
        {
            get { return prefixoDaBalanca; }
            set
            {
                if (Equals(prefixoDaBalanca, value))
                    return;

                // Stored as given; no format or length is checked before the notification.
                prefixoDaBalanca = value;
                OnPropertyChanged(DTOSlugs.PrefixoDaBalanca);
            }
        }

        /// <summary>
        /// Número do ticket.
        /// </summary>
        public int? NumeroDoTicket
        {
            get { return numeroDoTicket; }
            set
            {
                // Nullable ticket number: null and 0 are distinct, so replacing 0 with null raises
                // a notification.
                if (Equals(numeroDoTicket, value))
                    return;

                numeroDoTicket = value;
                OnPropertyChanged(DTOSlugs.NumeroDoTicket);
            }
        }

        /// <summary>
        /// Nome da empresa associada (Apenas leitura).
        /// </summary>
        public string NomeDaEmpresa
        {
            get { return nomeDaEmpresa; }
            set
            {
                // Not tied to IdEmpresa: changing IdEmpresa leaves this name as it was until it is
                // assigned separately, and it notifies like any other property when assigned.
                if (Equals(nomeDaEmpresa, value))
                    return;

                nomeDaEmpresa = value;
                OnPropertyChanged(DTOSlugs.NomeDaEmpresa);
            }
        }

        /// <summary>
        /// Nome do fornecedor (Apenas leitura).
        /// </summary>
        public string NomeDoFornecedor
        {
            get { return nomeDoFornecedor; }
            set
            {
                // Like NomeDaEmpresa, independent of its id: a new IdFornecedor leaves the old
                // supplier name in place.
                if (Equals(nomeDoFornecedor, value))
                    return;

                nomeDoFornecedor = value;
                OnPropertyChanged(DTOSlugs.NomeDoFornecedor);
            }
        }
    }
}
