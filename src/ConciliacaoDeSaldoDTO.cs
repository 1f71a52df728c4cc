/*
 * Holds an account's balance at a date, passing each assigned date through the ToUtc extension
 * before storing it.
 */
using System;
using Infra.TypeExtension;

namespace DataTransfer.DTO {
	public class ConciliacaoDeSaldoDTO {

		public int IdContaCorrente { get; set; }

		DateTime data;
		public DateTime Data {
			get { return data; }
			set { data = value.ToUtc(); }
		}

		public decimal Saldo { get; set; }
	}
}
