/*
 * Describes a stock lot by id, TimeStamp bytes, item and number, plus an optional expiry date
 * stored through the ToUtc extension. Descricao builds display text from the number and expiry,
 * and Clona copies the stored fields into a new instance through Copia.
 */
using Infra.TypeExtension;
using PropertyChanged;
using System;
using System.Linq;

namespace DataTransfer.DTO
{
    [AddINotifyPropertyChangedInterface]
    public class LoteDeEstoqueDTO
    {
        public int Id
        {
            get;
            set;
        }

        public byte[] TimeStamp
        {
            get;
            set;
        }

        public int IdItemDeEstoque
        {
            get;
            set;
        }

        public string NomeDoItemDeEstoque
        {
            get;
            set;
        }

        public string Numero
        {
            get;
            set;
        }

        /// <summary>
        /// This backing field lets the setter convert the incoming value before storing it.
        /// </summary>
        DateTime? dataDeValidade;
        public DateTime? DataDeValidade
        {
            get
            {
                return dataDeValidade;
            }
            set
            {
                // Every assignment, including the one in Copia, goes through ToUtc, so the getter
                // returns the converted value rather than the one passed in.
                dataDeValidade = value.ToUtc();
            }
        }

        /// <summary>
        /// Computed on each read and never copied; with an expiry it gives the number, then
        /// "Validade" and the date formatted dd/MM/yy, otherwise just Numero, which may be null.
        /// </summary>
        public string Descricao
        {
            get
            {
                if (DataDeValidade.HasValue)
                    return $"{Numero} - Validade {DataDeValidade:dd/MM/yy}";
                return Numero;
            }
        }

        /// <summary>
        /// DataDeValidade passes through its setter again. TimeStamp is copied into a new array, or
        /// stays null if the source TimeStamp is null.
        /// </summary>
        public static void Copia(LoteDeEstoqueDTO origem, LoteDeEstoqueDTO destino)
        {
            destino.DataDeValidade = origem.DataDeValidade;
            destino.Id = origem.Id;
            destino.IdItemDeEstoque = origem.IdItemDeEstoque;
            destino.NomeDoItemDeEstoque = origem.NomeDoItemDeEstoque;
            destino.Numero = origem.Numero;
            destino.TimeStamp = origem.TimeStamp?.ToArray();
        }

        /// <summary>
        /// The result holds its own TimeStamp array, so changing those bytes on one lot leaves the
        /// other untouched.
        /// </summary>
        public LoteDeEstoqueDTO Clona()
        {
            var clone = new LoteDeEstoqueDTO();
            Copia(this, clone);
            return clone;
        }
    }
}
