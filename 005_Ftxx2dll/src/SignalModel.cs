/*
 * Holds one displayed signal row. Only SignalValue raises PropertyChanged, so bound controls
 * refresh when the value is set but not when other properties change.
 */
using System.ComponentModel;

namespace Ft_xx2_dll
{
    public class SignalModel : INotifyPropertyChanged
    {
        /// <summary>
        /// 信号名
        /// </summary>
        public string SignalName { get; set; }
        /// <summary>
        /// 显示名
        /// </summary>
        public string DisplayName { get; set; }
        /// <summary>
        /// 所属的CAN ID
        /// </summary>
        public string CanId { get; set; }

        /// <summary>
        /// Every set raises PropertyChanged, even when the new text equals the old.
        /// </summary>
        private string _signalValue;
        /// <summary>
        /// 信号值
        /// </summary>
        public string SignalValue { get => _signalValue; set { _signalValue = value; this.OnPropertyChanged(nameof(SignalValue)); } }
        /// <summary>
        /// 单位
        /// </summary>
        public string Unit
        {
            get; set;
        }
       /// <summary>
       /// 描述
       /// </summary>
        public string Description { get; set; }

        public event PropertyChangedEventHandler? PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Without subscribers the null-conditional call makes this a no-op.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
