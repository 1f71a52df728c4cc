/*
 * Carries one order's farm name and its issue, shipment and delivery dates. Each date passes
 * through ToUtc in its setter, and the result of that call is what gets stored.
 */
using System;
using Infra.TypeExtension;
using PropertyChanged;

namespace DataTransfer.DTO
{
    [AddINotifyPropertyChangedInterface]
    public class EntregaDeRacaoDTO
    {
        public int IdOrdem { get; set; }

        public string NomeDaGranja { get; set; }

        public DateTime DataDeEmissao
        {
            get { return _dataDeEmissao; }
            set
            {
                // The getter returns the stored ToUtc result rather than the argument originally
                // assigned.
                _dataDeEmissao = value.ToUtc();
            }
        }
        private DateTime _dataDeEmissao;

        public DateTime DataDeEmbarque
        {
            get { return _dataDeEmbarque; }
            set
            {
                _dataDeEmbarque = value.ToUtc();
            }
        }
        private DateTime _dataDeEmbarque;

        public DateTime DataDeEntrega
        {
            get { return _dataDeEntrega; }
            set
            {
                _dataDeEntrega = value.ToUtc();
            }
        }
        private DateTime _dataDeEntrega;
    }
}
