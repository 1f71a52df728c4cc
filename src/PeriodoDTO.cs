/*
 * Models a date range whose start and end can each be switched off, and renders it as Portuguese
 * text in Descricao. The date and flag setters raise Descricao along with their own name, because
 * the text depends on all four values. The constructors, Clone/Copy and Contains read or write the
 * same four fields.
 */
using System;
using Infra.TypeExtension;

namespace DataTransfer.DTO
{
    public class PeriodoDTO : DTOBase
    {
        DateTime _DataInicial;
        DateTime _DataFinal;
        bool _ConsiderarDataInicial;
        bool _ConsiderarDataFinal;

        public DateTime DataInicial
        {
            get { return _DataInicial; }
            set
            {
                if (_DataInicial.Equals(value))
                    return;

                // Relabels the date as UTC without shifting it. The constructors write the fields
                // directly and keep whatever Kind they receive.
                _DataInicial = DateTime.SpecifyKind(value, DateTimeKind.Utc);

                OnPropertyChanged(Constants.Periodo.Descricao);
                OnPropertyChanged(Constants.Periodo.DataInicial);                
            }
        }

        public DateTime DataFinal
        {
            get { return _DataFinal; }
            set
            {
                if (_DataFinal.Equals(value))
                    return;

                _DataFinal = DateTime.SpecifyKind(value, DateTimeKind.Utc);

                OnPropertyChanged(Constants.Periodo.Descricao);
                OnPropertyChanged(Constants.Periodo.DataFinal);                
            }
        }

        public bool ConsiderarDataInicial
        {
            get { return _ConsiderarDataInicial; }
            set
            {
                if (_ConsiderarDataInicial == value)
                    return;

                _ConsiderarDataInicial = value;

                OnPropertyChanged(Constants.Periodo.Descricao);
                OnPropertyChanged(Constants.Periodo.ConsiderarDataInicial);
            }
        }

        public bool ConsiderarDataFinal
        {
            get { return _ConsiderarDataFinal; }
            set
            {
                if (_ConsiderarDataFinal == value)
                    return;

                _ConsiderarDataFinal = value;

                OnPropertyChanged(Constants.Periodo.Descricao);
                OnPropertyChanged(Constants.Periodo.ConsiderarDataFinal);
            }
        }

        public string Descricao
        {
            get
            {
                // Checks run in this order: both flags off gives a fixed text, a missing start
                // shows only the end date, and a missing end shows only the start date. With both
                // flags on, both dates are shown.
                if (!ConsiderarDataInicial && !ConsiderarDataFinal)
                    return "Período não definido";
                if (!ConsiderarDataInicial)
                    return String.Format("Até {0:dd/MM/yyyy}", DataFinal);
                if (!ConsiderarDataFinal)
                    return String.Format("A partir de {0:dd/MM/yyyy}", DataInicial);
                
                return String.Format("De {0:dd/MM/yyyy} a {1:dd/MM/yyyy}", DataInicial, DataFinal);
            }
        }
        
        public PeriodoDTO()
        {
            // Both flags start false, so these assignments go through the setters and call
            // OnPropertyChanged before anyone can have subscribed.
            ConsiderarDataInicial = true;
            ConsiderarDataFinal = true;
        }

        public PeriodoDTO(string dataInicial, string dataFinal, string formato)
        {
            // Parses with the given format and stores the result without SpecifyKind. .Value
            // assumes the parse produced a date.
            _DataInicial = dataInicial.ToDateTime(formato).Value;
            _DataFinal = dataFinal.ToDateTime(formato).Value;
            ConsiderarDataInicial = true;
            ConsiderarDataFinal = true;
        }

        public PeriodoDTO(DateTime dataInicial, DateTime dataFinal)
        {
            _DataInicial = dataInicial;
            _DataFinal = dataFinal;
            ConsiderarDataInicial = true;
            ConsiderarDataFinal = true;
        }

        public PeriodoDTO Clone()
        {
            // Copy goes through the setters, so the clone's dates come out with Kind UTC even when
            // the source's dates came from a constructor with another Kind.
            PeriodoDTO p = new PeriodoDTO();
            Copy(this, p);
            return p;
        }

        public static void Copy(PeriodoDTO origem, PeriodoDTO destino)
        {
            destino.DataInicial = origem.DataInicial;
            destino.DataFinal = origem.DataFinal;
            destino.ConsiderarDataInicial = origem.ConsiderarDataInicial;
            destino.ConsiderarDataFinal = origem.ConsiderarDataFinal;
        }

        public bool Contains(DateTime date)
        {
            // Inclusive at both ends and compares ticks only, ignoring Kind and both Considerar
            // flags. If DataFinal is at midnight, noon of that same day falls outside the range.
            return _DataInicial <= date && _DataFinal >= date;
        }
    }
}
