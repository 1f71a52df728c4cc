/*
 * Holds a farm's planted-area data per field for one agricultural year and harvest. Each top-level
 * property raises PropertyChanged only when it is assigned a different value. The nested field
 * entries are plain objects whose own changes raise nothing.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.ComponentModel;
using JetBrains.Annotations;

// ReSharper disable once CheckNamespace
namespace DataTransfer.DTO
{
    public class AreaPlantadaPorTalhaoDTO : INotifyPropertyChanged
    {
        private int _idAnoAgricola;
        private int _idFazenda;
        private string _safra;
        private List<Talhao> _talhoes;

        public int IdAnoAgricola
        {
            get { return _idAnoAgricola; }
            set
            {
                // Assigning the current value returns early, so a no-op set fires no event.
                if (_idAnoAgricola == value) return;
                _idAnoAgricola = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdAnoAgricola)));
            }
        }

        public int IdFazenda
        {
            get { return _idFazenda; }
            set
            {
                if (_idFazenda == value) return;
                _idFazenda = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdFazenda)));
            }
        }

        public string Safra
        {
            get { return _safra; }
            set
            {
                if (string.Equals(_safra, value, StringComparison.Ordinal)) return;
                _safra = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Safra)));
            }
        }

        public List<Talhao> Talhoes
        {
            get { return _talhoes; }
            set
            {
                // List does not override Equals, so this is a reference check. A different list
                // with identical contents still raises the event, while adding or removing entries
                // in the current list raises nothing.
                if (Equals(_talhoes, value)) return;
                _talhoes = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Talhoes)));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        [NotifyPropertyChangedInvocator]
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs) => PropertyChanged?.Invoke(this, eventArgs);

        public class Talhao
        {
            public int IdTalhao { get; set; }
            public string Codigo { get; set; }
            public string Nome { get; set; }
            public decimal AreaUtil { get; set; }
            public decimal AreaPlantada { get; set; }
            /// <summary>
            /// The name is dropped when it equals the code. For Codigo "T1", Nome "T1" and AreaUtil
            /// 1234.5 this gives "T1 (1,234.50 ha)" under a culture with comma grouping and dot
            /// decimals; with Nome "Norte" it gives "T1 Norte (1,234.50 ha)".
            /// </summary>
            public string Descricao => Codigo == Nome ? $"{Codigo} ({AreaUtil:#,##0.00} ha)" : $"{Codigo} {Nome} ({AreaUtil:#,##0.00} ha)";
        }
    }
}

#pragma warning restore 1591
