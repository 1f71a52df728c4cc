/*
 * Link to a fixed-asset item, with destination, hour-meter reading, specialty, fleet code,
 * description and unit of work, for data binding through DTOBase. Each setter stores the value and
 * raises OnPropertyChanged with its ks key only when the value really differs. Strings are
 * compared ordinally, the int with == and the decimal with decimal.Equals. Setting the same value
 * again is a no-op, so bindings do not churn.
 */
using System;
using Constants;

namespace DataTransfer.DTO
{
    public class VinculoDeItemDoImobilizadoDTO : DTOBase
    {
        /// <summary>
        /// Explicit empty constructor: strings start null, IdItemDeImobilizado 0 and
        /// LeituraHorimetro 0. Each first assignment of a non-default value notifies.
        /// </summary>
        public VinculoDeItemDoImobilizadoDTO() { }

        private string _destino;
        public string Destino
        {
            get { return _destino; }
            set
            {
                // Ordinal and case-sensitive: "Oficina" to "oficina" notifies. Null to empty also
                // notifies, since null and "" are not equal.
                if (String.Equals(_destino, value, StringComparison.Ordinal))
                    return;

                _destino = value;
                this.OnPropertyChanged(ks.Destino);
            }
        }

        private int _idItemDeImobilizado;
        public int IdItemDeImobilizado
        {
            get { return _idItemDeImobilizado; }
            set
            {
                if (_idItemDeImobilizado == value)
                    return;

                _idItemDeImobilizado = value;
                this.OnPropertyChanged(ks.IdItemDeImobilizado);
            }
        }

        private decimal _leituraHorimetro;
        public decimal LeituraHorimetro
        {
            get { return _leituraHorimetro; }
            set
            {
                // decimal.Equals ignores scale: 150.0m over 150m raises nothing and keeps the
                // earlier value as stored.
                if (decimal.Equals(_leituraHorimetro, value))
                    return;

                _leituraHorimetro = value;
                this.OnPropertyChanged(ks.LeituraHorimetro);
            }
        }

        private string _especialidade;
        public string Especialidade
        {
            get { return _especialidade; }
            set
            {
                if (String.Equals(_especialidade, value, StringComparison.Ordinal))
                    return;

                _especialidade = value;
                this.OnPropertyChanged(ks.Especialidade);
            }
        }

        private string _codigoDeFrota;
        public string CodigoDeFrota
        {
            get { return _codigoDeFrota; }
            set
            {
                if (String.Equals(_codigoDeFrota, value, StringComparison.Ordinal))
                    return;

                _codigoDeFrota = value;
                this.OnPropertyChanged(ks.CodigoDeFrota);
            }
        }

        private string _descricao;
        public string Descricao
        {
            get { return _descricao; }
            set
            {
                if (String.Equals(_descricao, value, StringComparison.Ordinal))
                    return;

                _descricao = value;
                this.OnPropertyChanged(ks.Descricao);
            }
        }

        private string _unidadeDeTrabalho;
        public string UnidadeDeTrabalho
        {
            get { return _unidadeDeTrabalho; }
            set
            {
                if (String.Equals(_unidadeDeTrabalho, value, StringComparison.Ordinal))
                    return;

                _unidadeDeTrabalho = value;
                this.OnPropertyChanged(ks.UnidadeDeTrabalho);
            }
        }
    }
}
