/*
 * Adds a Codigo and a numeric Cambio to Base and exposes both to COM through an auto-dual class
 * interface.
 */
using System.Runtime.InteropServices;
using System.Text.Json.Serialization;
using com.torroria.domain.Abstract;

namespace com.torroria.domain
{
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	[System.Runtime.InteropServices.ComVisible(true)]
	public class Moeda : Base
	{
		public string Codigo { get; set; }
		public double Cambio { get; set; }
	}
}
