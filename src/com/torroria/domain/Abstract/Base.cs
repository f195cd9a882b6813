/*
 * Base for stored domain objects, holding an Id and a Name. Setting Id also registers the object
 * in Storage.
 */
using System.Runtime.InteropServices;

namespace com.torroria.domain.Abstract
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public abstract class Base : ObservableObject
    {
        private string _id;

        public string Id
        {
            get => _id;
            // Each assignment registers the object under the new id. Storage skips null ids and
            // types it does not register.
            set
            {
                _id = value;
                Storage.Add(this);
            }
        }

        public string Name { get; set; }

        public override string ToString()
        {
            return Id + " - " + Name;
        }
    }
}
