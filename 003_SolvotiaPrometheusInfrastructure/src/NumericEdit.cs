namespace Solvotia.Prometheus.Infrastructure.Components
{
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using System.Windows.Forms;

    /// <summary>
    /// Поле ввода числа; кнопка поля открывает калькулятор
    /// </summary>
    public class NumericEdit : ButtonTextBox, ISupportInitialize
    {
        private decimal _value;
        private decimal _minimum;
        private decimal _maximum = decimal.MaxValue;
        private int _decimalPlaces;

        /// <summary>
        /// Occurs when the value changes.
        /// </summary>
        [Description("Действие при изменении значения")]
        public event EventHandler ValueChanged;

        public NumericEdit() : base()
        {
            Text = FormatValue(_value);
            // The button opens the calculator instead of the list of items.
            ClickButton += (sender, e) => ShowCalculator();
        }

        public NumericEdit(IContainer container) : this()
        {
            container.Add(this);
        }

        [Category("Data")]
        [Description("Минимальное значение")]
        public decimal Minimum
        {
            get { return _minimum; }
            set
            {
                _minimum = value;
                if (_maximum < _minimum) _maximum = _minimum;
                Value = _value;
            }
        }

        [Category("Data")]
        [Description("Максимальное значение")]
        public decimal Maximum
        {
            get { return _maximum; }
            set
            {
                _maximum = value;
                if (_minimum > _maximum) _minimum = _maximum;
                Value = _value;
            }
        }

        [Category("Data")]
        [Description("Количество знаков после запятой")]
        public int DecimalPlaces
        {
            get { return _decimalPlaces; }
            set
            {
                _decimalPlaces = value;
                Value = _value;
            }
        }

        /// <summary>
        /// Значение: приводится к границам Minimum..Maximum и округляется до DecimalPlaces знаков.
        /// </summary>
        [Category("Data")]
        [Description("Значение")]
        public decimal Value
        {
            get { return _value; }
            set
            {
                decimal newValue = Math.Round(Math.Min(Math.Max(value, _minimum), _maximum), _decimalPlaces);
                bool changed = newValue != _value;
                _value = newValue;
                Text = FormatValue(_value);
                if (changed && ValueChanged != null)
                {
                    ValueChanged(this, EventArgs.Empty);
                }
            }
        }

        private string FormatValue(decimal value)
        {
            return value.ToString("F" + _decimalPlaces, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Принимает введённый текст; текст, не являющийся числом, заменяется текущим значением.
        /// </summary>
        private void AcceptText()
        {
            string separator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            string text = Text.Replace(" ", string.Empty).Replace(".", separator).Replace(",", separator);
            decimal parsed;
            Value = decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out parsed) ? parsed : _value;
        }

        /// <summary>
        /// Открывает калькулятор с текущим значением; выбранное в нём значение становится значением поля.
        /// </summary>
        public void ShowCalculator()
        {
            if (ReadOnly || !Enabled) return;
            AcceptText();
            var window = new CalcWindow.CalcWindow(this);
            window.Value = _value;
            window.CalculatorValueChoosed += (sender, e) => Value = e.value;
            window.Show();
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Digits, the separators, minus and control keys pass; anything else is dropped.
            char c = e.KeyChar;
            if (!char.IsControl(c) && !char.IsDigit(c) && c != '.' && c != ',' && c != '-' && c != ' ')
            {
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                AcceptText();
            }
            base.OnKeyDown(e);
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            AcceptText();
            base.OnValidating(e);
        }

        /// <summary>
        /// Конструктор форм обрамляет настройку поля вызовами BeginInit и EndInit; поле ничего не откладывает.
        /// </summary>
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
