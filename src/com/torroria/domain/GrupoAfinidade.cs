/*
 * Groups MateriaPrima objects under a Base identity. COM clients add members through
 * AddMateriaPrima, because the list is hidden from COM. Duplicates are not checked.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text.Json.Serialization;
using com.torroria.domain.Abstract;

namespace com.torroria.domain
{
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	[System.Runtime.InteropServices.ComVisible(true)]
	public class GrupoAfinidade : Base
	{
		[ComVisible(false)] 
		public List<MateriaPrima> MateriasPrimas = new List<MateriaPrima>();

		public void AddMateriaPrima(MateriaPrima mp)
		{
			MateriasPrimas.Add(mp);
		}
	}
}
