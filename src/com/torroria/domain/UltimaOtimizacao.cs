/*
 * Holds a Valor and a Data. Clone copies both fields, and since both are value types the copy is
 * fully independent.
 */
using System;
using System.Runtime.InteropServices;
using System.Text.Json.Serialization;

namespace com.torroria.domain
{
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	[System.Runtime.InteropServices.ComVisible(true)]
	public class UltimaOtimizacao : ICloneable
	{
		public double Valor { get; set; }
		public DateTime Data { get; set; }

		public object Clone()
		{
			return this.MemberwiseClone();
		}
	}
}
