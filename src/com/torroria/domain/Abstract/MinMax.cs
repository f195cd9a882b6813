/*
 * A Min/Max range with change notification and IDataErrorInfo validation. Max starts at positive
 * infinity, so an untouched range has no upper bound.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Text.Json.Serialization;

namespace com.torroria.domain.Abstract
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public class MinMax : ObservableObject, IDataErrorInfo
    {
        private double min;
        [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public double Min
        {
            get => min;
            set
            {
                min = value;
                NotifyPropertyChanged();
            }
        }

        private double max = double.PositiveInfinity;

        [DefaultValue(double.PositiveInfinity)]
        [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public double Max
        {
            get => max;
            set
            {
                max = value;
                NotifyPropertyChanged();
            }
        }
        
        [JsonIgnore]
        public string Error => null;

        public string this[string columnName] => OnValidate(columnName);

        /// <summary>
        /// Ignores columnName, checks the whole range and returns the first failing rule's message
        /// or null. For example, min 5 with max 3 fails the third rule. Min and max both at
        /// +Infinity pass the third rule and are caught by the fourth.
        /// </summary>
        protected string OnValidate(string columnName)
        {
            if (min < 0) return "min has to be positive";
            if (max < 0) return "max has to be positive";
            if (min > max) return "min can't be greater than max";
            if (double.IsPositiveInfinity(min)) return "min can't be +Infinity";
            return null;
        }

        /// <summary>
        /// Shallow copy made through ObservableObject.Clone and cast to T, which throws
        /// InvalidCastException if the object is not a T.
        /// </summary>
        public T Clone<T>() where T : MinMax
        {
            return (T)this.Clone();
        }
    }
}
