/*
 * A MinMax range with an Enable flag that starts true and raises PropertyChanged.
 */
namespace com.torroria.domain.Abstract
{
    public class BaseRestricao : MinMax
    {
        public bool Enable { get => enable; set { enable = value; NotifyPropertyChanged(); } }
        private bool enable = true;
    }
}
