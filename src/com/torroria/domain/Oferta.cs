/*
 * An offer bound to one MateriaPrima, with validation for data-binding grids through
 * IDataErrorInfo. The indexer checks that MateriaPrima is set and passes every other column to the
 * base validation.
 */
using System;
using System.Runtime.InteropServices;
using System.Text.Json.Serialization;
using com.torroria.domain.Abstract;

namespace com.torroria.domain
{
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	[System.Runtime.InteropServices.ComVisible(true)]
	public class Oferta : BaseRestricao, System.ComponentModel.IDataErrorInfo
	{
		private MateriaPrima materiaPrima;
		public MateriaPrima MateriaPrima
		{
			get
			{
				return materiaPrima;
			}
			set
			{
				// Assignment works only while the field is still null. Once a material is set,
				// later sets are ignored and raise no change notice.
				if (materiaPrima == null)
				{
					materiaPrima = value;
					NotifyPropertyChanged("MateriaPrima");
				}
			}
		}

		[JsonIgnore]
		public new string Error
		{
			get
			{
				throw new NotImplementedException();
			}
		}

		public String this[string columnName]
		{
			get
			{
				return OnValidate(columnName);
			}
		}

		protected String OnValidate(string columnName)
		{
			if (columnName == "MateriaPrima")
			{
				if (materiaPrima != null)
				{
					return null;
				}
				else
				{
					return "MateriaPrima can't be null";
				}
			}
			else
			{
				return base.OnValidate(columnName);
			}
		}
	}
}
