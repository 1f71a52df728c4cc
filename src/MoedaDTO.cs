/*
 * Holds a currency record: an id, timestamp bytes, a name, a symbol, first and last quotation
 * dates, and the last buy and sell values. Each setter raises PropertyChanged only when the value
 * actually changes. Valida requires a non-blank name and symbol and throws one exception listing
 * both failures when both occur. Clone creates an empty instance and fills it through Copy, which
 * writes through the setters, so a target with subscribers is notified of each field that differs.
 * The class carries no data-contract attributes.
 */
using System;
using System.ComponentModel;
using System.Text;

namespace DataTransfer.DTO
{
    public class MoedaDTO
        :
        INotifyPropertyChanged
    {
        int id;
        public int Id
        {
            get
            {
                return this.id;
            }
            set
            {
                if (this.id == value) {
                    return;
                }
                this.id = value;
                this.OnPropertyChanged(ks.Id);
            }
        }
        byte[] timeStamp;
        public byte[] TimeStamp
        {
            get
            {
                return this.timeStamp;
            }
            set
            {
                // Reference comparison means a new array holding the same bytes still counts as a
                // change and notifies.
                if (Equals(this.timeStamp, value)) {
                    return;
                }
                this.timeStamp = value;
                this.OnPropertyChanged(ks.TimeStamp);
            }
        }
        string nome;
        public string Nome
        {
            get
            {
                return this.nome;
            }
            set
            {
                // Ordinal comparison is case-sensitive and tolerates null, so changing only letter
                // case still notifies.
                if (string.Equals(this.nome, value, StringComparison.Ordinal)) {
                    return;
                }
                this.nome = value;
                this.OnPropertyChanged(ks.Nome);
            }
        }
        string simbolo;
        public string Simbolo
        {
            get
            {
                return this.simbolo;
            }
            set
            {
                if (string.Equals(this.simbolo, value, StringComparison.Ordinal)) {
                    return;
                }
                this.simbolo = value;
                this.OnPropertyChanged(ks.Simbolo);
            }
        }
        DateTime? dataDaPrimeiraCotacao;
        public DateTime? DataDaPrimeiraCotacao
        {
            get
            {
                return this.dataDaPrimeiraCotacao;
            }
            set
            {
                // Lifted equality on DateTime? treats null as equal to null and null versus a date
                // as a change. Two dates compare by ticks, with Kind ignored.
                if (this.dataDaPrimeiraCotacao == value) {
                    return;
                }
                this.dataDaPrimeiraCotacao = value;
                this.OnPropertyChanged(ks.DataDaPrimeiraCotacao);
            }
        }
        DateTime? dataDaUltimaCotacao;
        public DateTime? DataDaUltimaCotacao
        {
            get
            {
                return this.dataDaUltimaCotacao;
            }
            set
            {
                if (this.dataDaUltimaCotacao == value) {
                    return;
                }
                this.dataDaUltimaCotacao = value;
                this.OnPropertyChanged(ks.DataDaUltimaCotacao);
            }
        }
        decimal? valorDaUltimaCotacaoCompra;
        public decimal? ValorDaUltimaCotacaoCompra
        {
            get
            {
                return this.valorDaUltimaCotacaoCompra;
            }
            set
            {
                // Decimal equality ignores scale, so with 1.0 stored, assigning 1.00 is treated as
                // unchanged and 1.0 is kept.
                if (this.valorDaUltimaCotacaoCompra == value) {
                    return;
                }
                this.valorDaUltimaCotacaoCompra = value;
                this.OnPropertyChanged(ks.ValorDaUltimaCotacaoCompra);
            }
        }
        decimal? valorDaUltimaCotacaoVenda;
        public decimal? ValorDaUltimaCotacaoVenda
        {
            get
            {
                return this.valorDaUltimaCotacaoVenda;
            }
            set
            {
                if (this.valorDaUltimaCotacaoVenda == value) {
                    return;
                }
                this.valorDaUltimaCotacaoVenda = value;
                this.OnPropertyChanged(ks.ValorDaUltimaCotacaoVenda);
            }
        }
        /// <summary>
        /// Both checks run before anything is thrown, so a currency lacking both name and symbol
        /// gets a two-line message. Whitespace-only values fail because of Trim.
        /// </summary>
        public void Valida()
        {
            var sb = new StringBuilder();
            if (this.Nome == null || this.Nome.Trim().Length == 0)
                sb.AppendLine("Nome não informado!");

            if (this.Simbolo == null || this.Simbolo.Trim().Length == 0)
                sb.AppendLine("Símbolo não informado!");

            if (sb.Length > 0)
                throw new Exception(sb.ToString());
        }
        /// <summary>
        /// The new instance has no subscribers yet, so Copy raises no events while filling it.
        /// </summary>
        public MoedaDTO Clone()
        {
            var _clone = new MoedaDTO();
            Copy(this, _clone);
            return _clone;

        }
        /// <summary>
        /// Assigns property by property through the setters and carries references and values over
        /// as they are, without validating them.
        /// </summary>
        public static void Copy(MoedaDTO origem, MoedaDTO destino)
        {
            destino.DataDaPrimeiraCotacao = origem.DataDaPrimeiraCotacao;
            destino.DataDaUltimaCotacao = origem.DataDaUltimaCotacao;
            destino.Id = origem.Id;
            destino.Nome = origem.Nome;
            destino.Simbolo = origem.Simbolo;
            destino.ValorDaUltimaCotacaoCompra = origem.ValorDaUltimaCotacaoCompra;
            destino.ValorDaUltimaCotacaoVenda = origem.ValorDaUltimaCotacaoVenda;
        }
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The handler is read into a local once, so a concurrent unsubscribe between the null
        /// check and the call cannot cause a null invocation.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            var handler = this.PropertyChanged;
            if (handler != null)
                handler(this, eventArgs);
        }
    }
}
