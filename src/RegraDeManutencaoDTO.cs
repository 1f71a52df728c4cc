namespace DataTransfer.DTO
{
    using System;
    using Constants;
    using Infra.TypeExtension;

    #region Regra

    /// <summary>
    /// Regra de manutencao.
    /// </summary>
    public class RegraDeManutencaoDTO : DTOBase
    {
        /// <summary>
        /// Gets or sets the id.
        /// </summary>
        /// <value>
        /// The id.
        /// </value>
        private int id;
        /// <summary>
        /// Every setter in this class follows the same rule: a value equal to the current one is
        /// ignored, and any other value is stored and then announced through RaisePropertyChanged
        /// with its own key. This keeps bound screens from reacting to assignments that change
        /// nothing.
        /// </summary>
        public int Id
        {
            get { return id; }
            set
            {
                if (id == value)
                    return;
                id = value;
                RaisePropertyChanged(ks.Id);
            }
        }

        /// <summary>
        /// Gets or sets the time stamp.
        /// </summary>
        /// <value>
        /// The time stamp.
        /// </value>
        private byte[] timeStamp;
        /// <summary>
        /// TimeStamp holds a byte array.
        /// </summary>
        public byte[] TimeStamp
        {
            get { return timeStamp; }
            set
            {
                // For arrays, object.Equals compares references, so assigning a new array always
                // counts as a change even when its bytes are identical.
                if (Equals(timeStamp, value))
                    return;
                timeStamp = value;
                RaisePropertyChanged(ks.TimeStamp);
            }
        }

        /// <summary>
        /// Gets or sets the id item de imobilizado.
        /// </summary>
        /// <value>
        /// The id item de imobilizado.
        /// </value>
        private int idItemDeImobilizado;
        public int IdItemDeImobilizado
        {
            get { return idItemDeImobilizado; }
            set
            {
                if (idItemDeImobilizado == value)
                    return;
                idItemDeImobilizado = value;
                RaisePropertyChanged(ks.IdItemDeImobilizado);
            }
        }

        /// <summary>
        /// Gets or sets the id tipo de manutencao.
        /// </summary>
        /// <value>
        /// The id tipo de manutencao.
        /// </value>
        private int idTipoDeManutencao;
        public int IdTipoDeManutencao
        {
            get { return idTipoDeManutencao; }
            set
            {
                if (idTipoDeManutencao == value)
                    return;
                idTipoDeManutencao = value;
                RaisePropertyChanged(ks.IdTipoDeManutencao);
            }
        }

        /// <summary>
        /// Gets or sets the tipo de ciclo.
        /// </summary>
        /// <value>
        /// The tipo de ciclo.
        /// </value>
        private string tipoDeCiclo;
        public string TipoDeCiclo
        {
            get { return tipoDeCiclo; }
            set
            {
                // String.Equals is an ordinal comparison that is case-sensitive and null-safe, so
                // a change in letter case alone counts as a change.
                if (String.Equals(tipoDeCiclo, value))
                    return;
                tipoDeCiclo = value;
                RaisePropertyChanged(ks.TipoDeCiclo);
            }
        }

        /// <summary>
        /// Gets or sets the ciclo.
        /// </summary>
        /// <value>
        /// The ciclo.
        /// </value>
        private int ciclo;
        /// <summary>
        /// The unit of Ciclo is not fixed by this class. It is read together with TipoDeCiclo.
        /// </summary>
        public int Ciclo
        {
            get { return ciclo; }
            set
            {
                if (ciclo == value)
                    return;
                ciclo = value;
                RaisePropertyChanged(ks.Ciclo);
            }
        }

        /// <summary>
        /// Gets or sets the horas primeira ocorrencia.
        /// </summary>
        /// <value>
        /// The horas primeira ocorrencia.
        /// </value>
        private decimal? horasPrimeiraOcorrencia;
        /// <summary>
        /// The hours, km and date first-occurrence fields are all nullable and independent of one
        /// another, so a rule may carry any combination of them. null means the value is not set.
        /// </summary>
        public decimal? HorasPrimeiraOcorrencia
        {
            get { return horasPrimeiraOcorrencia; }
            set
            {
                // Equals boxes the two nullable decimals. Decimal equality ignores scale, so
                // changing 100.0 to 100.00 raises no notification and keeps the old
                // representation.
                if (Equals(horasPrimeiraOcorrencia, value))
                    return;
                horasPrimeiraOcorrencia = value;
                RaisePropertyChanged(ks.HorasPrimeiraOcorrencia);
            }
        }

        /// <summary>
        /// Gets or sets the km primeira ocorrencia.
        /// </summary>
        /// <value>
        /// The km primeira ocorrencia.
        /// </value>
        private decimal? kmPrimeiraOcorrencia;
        public decimal? KmPrimeiraOcorrencia
        {
            get { return kmPrimeiraOcorrencia; }
            set
            {
                if (Equals(kmPrimeiraOcorrencia, value))
                    return;
                kmPrimeiraOcorrencia = value;
                RaisePropertyChanged(ks.KmPrimeiraOcorrencia);
            }
        }

        /// <summary>
        /// Gets or sets the data primeira ocorrencia.
        /// </summary>
        /// <value>
        /// The data primeira ocorrencia.
        /// </value>
        private DateTime? dataPrimeiraOcorrencia;
        public DateTime? DataPrimeiraOcorrencia
        {
            get { return dataPrimeiraOcorrencia; }
            set
            {
                // The date is stored as given and is not passed through ToUtc, unlike the dates on
                // the advance filters.
                if (Equals(dataPrimeiraOcorrencia, value))
                    return;
                dataPrimeiraOcorrencia = value;
                RaisePropertyChanged(ks.DataPrimeiraOcorrencia);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is ativa.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is ativa; otherwise, <c>false</c>.
        /// </value>
        private bool isAtiva;
        public bool IsAtiva
        {
            get { return isAtiva; }
            set
            {
                if (isAtiva == value)
                    return;
                isAtiva = value;
                RaisePropertyChanged(ks.IsAtiva);
            }
        }

        /// <summary>
        /// Gets or sets the observacoes.
        /// </summary>
        /// <value>
        /// The observacoes.
        /// </value>
        private string observacoes;
        public string Observacoes
        {
            get { return observacoes; }
            set
            {
                if (String.Equals(observacoes, value))
                    return;
                observacoes = value;
                RaisePropertyChanged(ks.Observacoes);
            }
        }

        /// <summary>
        /// Gets or sets the codigo de frota.
        /// </summary>
        /// <value>
        /// The codigo de frota.
        /// </value>
        private string codigoDeFrota;
        public string CodigoDeFrota
        {
            get { return codigoDeFrota; }
            set
            {
                if (String.Equals(codigoDeFrota, value))
                    return;
                codigoDeFrota = value;
                RaisePropertyChanged(ks.CodigoDeFrota);
            }
        }

        /// <summary>
        /// Gets or sets the placa.
        /// </summary>
        /// <value>
        /// The placa.
        /// </value>
        private string placa;
        public string Placa
        {
            get { return placa; }
            set
            {
                if (String.Equals(placa, value))
                    return;
                placa = value;
                RaisePropertyChanged(ks.Placa);
            }
        }

        /// <summary>
        /// Gets or sets the descricao do item de imobilizado.
        /// </summary>
        /// <value>
        /// The descricao do item de imobilizado.
        /// </value>
        private string descricaoDoItemDeImobilizado;
        /// <summary>
        /// This and the other description and name strings are stored alongside their ids. Changing
        /// an id does not update the matching text, so the two can disagree.
        /// </summary>
        public string DescricaoDoItemDeImobilizado
        {
            get { return descricaoDoItemDeImobilizado; }
            set
            {
                if (String.Equals(descricaoDoItemDeImobilizado, value))
                    return;
                descricaoDoItemDeImobilizado = value;
                RaisePropertyChanged(ks.DescricaoDoItemDeImobilizado);
            }
        }

        /// <summary>
        /// Gets or sets the descricao do tipo de manutencao.
        /// </summary>
        /// <value>
        /// The descricao do tipo de manutencao.
        /// </value>
        private string descricaoDoTipoDeManutencao;
        public string DescricaoDoTipoDeManutencao
        {
            get { return descricaoDoTipoDeManutencao; }
            set
            {
                if (String.Equals(descricaoDoTipoDeManutencao, value))
                    return;
                descricaoDoTipoDeManutencao = value;
                RaisePropertyChanged(ks.DescricaoDoTipoDeManutencao);
            }
        }

        /// <summary>
        /// Gets or sets the id categoria de imobilizado.
        /// </summary>
        /// <value>
        /// The id categoria de imobilizado.
        /// </value>
        private int idCategoriaDeImobilizado;
        public int IdCategoriaDeImobilizado
        {
            get { return idCategoriaDeImobilizado; }
            set
            {
                if (idCategoriaDeImobilizado == value)
                    return;
                idCategoriaDeImobilizado = value;
                RaisePropertyChanged(ks.IdCategoriaDeImobilizado);
            }
        }

        /// <summary>
        /// Gets or sets the nome da categoria de imobilizado.
        /// </summary>
        /// <value>
        /// The nome da categoria de imobilizado.
        /// </value>
        private string nomeDaCategoriaDeImobilizado;
        public string NomeDaCategoriaDeImobilizado
        {
            get { return nomeDaCategoriaDeImobilizado; }
            set
            {
                if (String.Equals(nomeDaCategoriaDeImobilizado, value))
                    return;
                nomeDaCategoriaDeImobilizado = value;
                RaisePropertyChanged(ks.NomeDaCategoriaDeImobilizado);
            }
        }

        /// <summary>
        /// Gets or sets the id unidade de negocio.
        /// </summary>
        /// <value>
        /// The id unidade de negocio.
        /// </value>
        private int? idUnidadeDeNegocio;
        public int? IdUnidadeDeNegocio
        {
            get { return idUnidadeDeNegocio; }
            set
            {
                // Equals on int? treats two nulls as equal, and a null and 0 as different, so
                // clearing a business unit id of 0 does raise a notification.
                if (Equals(idUnidadeDeNegocio, value))
                    return;
                idUnidadeDeNegocio = value;
                RaisePropertyChanged(ks.IdUnidadeDeNegocio);
            }
        }

        /// <summary>
        /// Gets or sets the nome da unidade de negocio.
        /// </summary>
        /// <value>
        /// The nome da unidade de negocio.
        /// </value>
        private string nomeDaUnidadeDeNegocio;
        public string NomeDaUnidadeDeNegocio
        {
            get { return nomeDaUnidadeDeNegocio; }
            set
            {
                if (String.Equals(nomeDaUnidadeDeNegocio, value))
                    return;
                nomeDaUnidadeDeNegocio = value;
                RaisePropertyChanged(ks.NomeDaUnidadeDeNegocio);
            }
        }

        /// <summary>
        /// Gets or sets the ultima leitura de horimetro ou odometro.
        /// </summary>
        /// <value>
        /// The ultima leitura de horimetro ou odometro.
        /// </value>
        private decimal? ultimaLeituraDeHorimetroOdometro;
        /// <summary>
        /// A single nullable decimal carries the last reading of either the hour meter or the
        /// odometer. This class does not record which of the two the value is.
        /// </summary>
        public decimal? UltimaLeituraDeHorimetroOdometro
        {
            get { return ultimaLeituraDeHorimetroOdometro; }
            set
            {
                // Boxed decimal equality ignores scale, so a reading that differs only in trailing
                // zeros is treated as unchanged.
                if (Equals(ultimaLeituraDeHorimetroOdometro, value))
                    return;
                ultimaLeituraDeHorimetroOdometro = value;
                RaisePropertyChanged(ks.UltimaLeituraDeHorimetroOdometro);
            }
        }

        protected void RaisePropertyChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs) => OnPropertyChanged(eventArgs);
    }

    #endregion
}
