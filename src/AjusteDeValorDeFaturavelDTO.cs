namespace DataTransfer.DTO
{
    /// <summary>
    /// Informações básicas de um ajuste de valor de faturavel.
    /// </summary>
    public class AjusteDeValorDeFaturavelDTO : DTOBase
    {
        public AjusteDeValorDeFaturavelDTO() { }

        private int idFaturavel;
        private byte[] timeStamp;
        private decimal valorMateriais;
        private decimal valorServicos;
        private decimal valorAjuste;
        private string justificativa;

        /// <summary>
        /// Id do faturavel ao qual está associado o ajuste.
        /// </summary>
        public int IdFaturavel
        {
            get { return idFaturavel; }
            set
            {
                // Equal values return early, so listeners get a notice only for a real change.
                if (idFaturavel == value)
                    return;

                idFaturavel = value;
                OnPropertyChanged(DTOSlugs.IdFaturavel);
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
                // Equals on a byte array compares references, not contents, so a new array with
                // the same bytes still counts as a change and raises the notice.
                if (Equals(timeStamp, value))
                    return;

                timeStamp = value;
                OnPropertyChanged(DTOSlugs.TimeStamp);
            }
        }

        /// <summary>
        /// Valor total dos materiais no faturavel.
        /// </summary>
        public decimal ValorMateriais
        {
            get { return valorMateriais; }
            set
            {
                if (Equals(valorMateriais, value))
                    return;

                valorMateriais = value;
                // ValorTotal and ValorTotalAjustado have no setter or field, so this setter raises
                // their change notices too; without them a bound view would keep showing the old
                // totals.
                OnPropertyChanged(DTOSlugs.ValorTotal);
                OnPropertyChanged(DTOSlugs.ValorTotalAjustado);
                OnPropertyChanged(DTOSlugs.ValorMateriais);
            }
        }

        /// <summary>
        /// Valor total dos serviços no faturavel.
        /// </summary>
        public decimal ValorServicos
        {
            get { return valorServicos; }
            set
            {
                if (Equals(valorServicos, value))
                    return;

                valorServicos = value;

                // Same as for ValorMateriais: both derived totals depend on this value, so both
                // are announced before the property itself.
                OnPropertyChanged(DTOSlugs.ValorTotal);
                OnPropertyChanged(DTOSlugs.ValorTotalAjustado);
                OnPropertyChanged(DTOSlugs.ValorServicos);
            }
        }

        /// <summary>
        /// Valor total do faturavel antes do ajuste. (Somatório de <see cref="ValorMateriais" /> e <see cref="ValorServicos" />)
        /// </summary>
        public decimal ValorTotal { get { return ValorMateriais + ValorServicos; } }

        /// <summary>
        /// Valor total do ajuste.
        /// </summary>
        public decimal ValorAjuste
        {
            get { return valorAjuste; }
            set
            {
                if (Equals(valorAjuste, value))
                    return;

                valorAjuste = value;

                // ValorTotal does not include the adjustment, so only ValorTotalAjustado is
                // announced here. Example: materials 100, services 50, adjustment -20 gives a
                // total of 150 and an adjusted total of 130.
                OnPropertyChanged(DTOSlugs.ValorTotalAjustado);
                OnPropertyChanged(DTOSlugs.ValorAjuste);
            }
        }

        /// <summary>
        /// Valor total do faturavel com o ajuste já aplicado.
        /// </summary>
        public decimal ValorTotalAjustado { get { return ValorTotal + ValorAjuste; } }

        /// <summary>
        /// Justificativa para o ajuste.
        /// </summary>
        public string Justificativa
        {
            get { return justificativa; }
            set
            {
                if (Equals(justificativa, value))
                    return;

                justificativa = value;
                OnPropertyChanged(DTOSlugs.Justificativa);
            }
        }
    }
}
