/*
 * Wraps a list of load records for the WCF data contract API; each nested Carga row mixes
 * document, company, season, vehicle and field data with weights. Unlike the other DTOs here,
 * neither class carries the change-notification attributes. Cargas has no initializer, so it stays
 * null until a caller assigns it.
 */
using System;
using System.Collections.Generic;
using Infra.Perform;
using Infra.TypeExtension;

namespace DataTransfer.DTO
{
    [AutoRegisterForWcfDataContractApi]
    public class CargasPorLavouraDTO
    {
        public List<Carga> Cargas { get; set; }

        [AutoRegisterForWcfDataContractApi]
        public class Carga
        {
            private DateTime data;

            public int IdDocumento { get; set; }
            public virtual string TipoDeDocumento { get; set; }
            public virtual int IdEmpresa { get; set; }
            public virtual string NomeDaEmpresa { get; set; }
            public virtual string AnoAgricola { get; set; }
            public virtual string Safra { get; set; }
            public virtual int? NumeroRomaneio { get; set; }
            public virtual string NotaFiscal { get; set; }
            /// <summary>
            /// The setter runs the value through ToUtc, so reads return the converted date, not
            /// what was assigned.
            /// </summary>
            public virtual DateTime Data { get { return data; } set { data = value.ToUtc(); } }
            public virtual string PlacaDoVeiculo { get; set; }
            public virtual string NomeDoMotorista { get; set; }

            public virtual string Fazenda { get; set; }
            public virtual string Talhao { get; set; }
            public virtual string Variedade { get; set; }
            public virtual decimal Area { get; set; }
            public virtual string Destino { get; set; }
            /// <summary>
            /// The three weights and NumeroRomaneio are nullable, so a row may lack them; Area is
            /// not nullable and defaults to zero.
            /// </summary>
            public virtual int? PesoLiquido { get; set; }
            public virtual int? PesoDescontado { get; set; }
            public virtual int? PesoLimpoSeco { get; set; }
        }
    }
}
