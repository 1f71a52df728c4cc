/*
 * Holds an asset category's id, timestamp bytes and name. Each setter stores a new value and
 * passes a change to the inherited OnPropertyChanged only when that value differs from the stored
 * one.
 */
using System;

namespace DataTransfer.DTO
{
    public class CategoriaDeImobilizadoDTO : DTOBase
    {
        private int m_id;
        private byte[] m_timeStamp;
        private string m_nome;

        public int Id
        {
            get { return m_id; }
            set
            {
                if (m_id == value) return;
                m_id = value;
                onChanged(ks.Id);
            }
        }

        public byte[] TimeStamp
        {
            get { return m_timeStamp; }
            set
            {
                // Equals on arrays compares references, so a new array holding the same bytes
                // still counts as a change.
                if (Equals(m_timeStamp, value)) return;
                m_timeStamp = value;
                onChanged(ks.TimeStamp);
            }
        }

        public string Nome
        {
            get { return m_nome; }
            set
            {
                if (string.Equals(m_nome, value, StringComparison.Ordinal)) return;
                m_nome = value;
                onChanged(ks.Nome);
            }
        }

        protected void onChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs) => OnPropertyChanged(eventArgs);
    }
}
