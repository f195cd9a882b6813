/*
 * Adds no members to Base. It exists as its own COM-visible type with an auto-dual class
 * interface.
 */
using System.Runtime.InteropServices;
using System.Text.Json.Serialization;
using com.torroria.domain.Abstract;

namespace com.torroria.domain
{
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	[System.Runtime.InteropServices.ComVisible(true)]
	public class GrupoAlimentar : Base
	{
	}
}
