/*
 * Base for objects that raise PropertyChanged and can be shallow-cloned. The event's add and
 * remove accessors mirror each subscriber into a list, so Clone can unsubscribe them one by one
 * from the copy.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace com.torroria.domain.Abstract
{
    public abstract class ObservableObject : INotifyPropertyChanged, ICloneable
    {
        private event PropertyChangedEventHandler _propertyChanged;

        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                _propertyChanged += value;
                delegates.Add(value);
            }

            remove
            {
                _propertyChanged -= value;
                delegates.Remove(value);
            }
        }

        /// <summary>
        /// CallerMemberName fills in the calling property's name, so setters call this with no
        /// argument.
        /// </summary>
        public void NotifyPropertyChanged([CallerMemberName] string propertyName = null)
        {
            if (_propertyChanged != null)
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Holds one entry per add, and each remove deletes one matching entry, keeping the list in
        /// step with the handler chain.
        /// </summary>
        List<PropertyChangedEventHandler> delegates = new List<PropertyChangedEventHandler>();

        /// <summary>
        /// Subtracts every recorded handler, leaving this object with no subscribers.
        /// </summary>
        void RemoveAllEvents()
        {
            foreach (var d in delegates)
                _propertyChanged -= d;
            delegates.Clear();
        }

        [ComVisible(false)]
        public object Clone()
        {
            // MemberwiseClone copies the handler field and the list. The copy gets a list of its
            // own, then drops the original's subscribers, which it would otherwise notify.
            var new_copy = (ObservableObject)MemberwiseClone();
            new_copy.delegates = new List<PropertyChangedEventHandler>(delegates);
            new_copy.RemoveAllEvents();
            return new_copy;
        }
    }
}
