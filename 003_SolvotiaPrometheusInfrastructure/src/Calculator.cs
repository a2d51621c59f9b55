/*
 * A WinForms calculator control that builds a read-only TextBox display and twenty RadioButtons
 * styled as push buttons, each tagged with a character code and named "cbn_" plus that code.
 * Keyboard input reaching the control, the display or any button funnels into OnKeyPress, which
 * SetFocusedButton maps to a button name; that button is either clicked directly, when it already
 * has focus, or given focus. Calculator_butonClick interprets the tag code and drives a
 * two-operand state machine over _a, _b, _operation and the input flags, with Qually performing
 * the pending arithmetic. The display text is the working number: Value parses it and writes
 * results back to it. A second consecutive "=" or the OK button raises CalculatorValueChoosed with
 * the current value.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.ComponentModel;

using Solvotia.Prometheus.Infrastructure.Components.Structures;

namespace Solvotia.Prometheus.Infrastructure.Components
{
	/// <summary>
	/// Калькулятор
	/// </summary>
	public class Calculator : System.Windows.Forms.ScrollableControl
	{
		#region Поля
		/// <summary>
		/// Дисплей калькулятора
		/// </summary>
		private TextBox _display;
		/// <summary>
		/// Цифровые кнопки
		/// </summary>
		private RadioButton[] _buttons = new RadioButton[20]; 

		/// <summary>
		/// Переменные калькулятора и служебные переменные
		/// </summary>			 
		private decimal _a;
		/// <summary>
		/// Together with _a above these are the operands: _a is taken from the display when an
		/// operator is pressed, _b when Qually runs, and _c receives the result, or 0 if the
		/// arithmetic throws.
		/// </summary>
		private decimal _b;
		private decimal _c;
		/// <summary>
		/// Last value written through SetValue; GetValue does not read it and always reparses the
		/// display.
		/// </summary>
		private  decimal _value;
		/// <summary>
		/// Read by DoCreate for the OK button's initial visibility, by OnKeyPress and
		/// Calculator_butonClick to ignore code 10 while OK is hidden, and by the "=" case to
		/// decide whether a second press raises CalculatorValueChoosed.
		/// </summary>
		private bool _btOkVisible = true;
		/// <summary>
		/// Only the first character of the culture's separator is kept; its code is the separator
		/// button's tag, and GetValue turns '.' and ',' into it before parsing.
		/// </summary>
		private char _decimalSeparator; 
		/// <summary>
		/// True when the next digit should replace the display rather than append to it; set after
		/// an operator, a result or a reset.
		/// </summary>
		private bool _newOperation = true;										 
		/// <summary>
		/// Pending operator: -1 none, 1 add, 2 subtract, 3 multiply, 4 divide, as assigned in
		/// Calculator_butonClick and consumed by Qually.
		/// </summary>
		private int _operation = -1;
		/// <summary>
		/// True right after an operator, result or reset until a digit or separator arrives; while
		/// true Qually does nothing and a further operator only replaces _operation.
		/// </summary>
		private  bool ожидаемВводЧисла = true;
		/// <summary>
		/// Counts consecutive "=" presses; every other key resets it to 0, so only two "=" in a row
		/// make the second raise CalculatorValueChoosed.
		/// </summary>
		private int _enterCount;	 
  		/// <summary>
  		/// Used as the display's MaxLength and as the limit in SetFocusedButton beyond which
  		/// digits, "00" and the separator are dropped.
  		/// </summary>
  		private	int _maxLength = 25;														

		/// <summary>
		/// Допустимые коды клавиатуры
		/// </summary>		
		private int[] _codes = {
								   8,   // <- (backspace)
								   10,  // перевод строки
								   13,  // ввод (enter)
								   41,  // )
								   42,  // * 
								   43,  // + 
								   44,  // ,
								   45,  // - 
								   46,  // . 
								   47,  // / 
								   48,  // 0 
								   49,  // 1 
								   50,  // 2 
								   51,  // 3 
								   52,  // 4 
								   53,  // 5 
								   54,  // 6 
								   55,  // 7 
								   56,  // 8 
								   57,  // 9 
								   187, // =
								   61,  // = 
								   67,  // C  
								   96,  // 0 (цифровая клавиатура)
								   99,  // C 
								   106, // *
								   107, // + 
								   109, // -		  
								   110, // . 
								   111, // / 
								   118, // . (цифровая клавиатура)
								   188, // ,
								   190  // .
							   };

		/// <summary>
		/// Starts as Standard, so the Flat assignment at the end of DoCreate passes the equality
		/// check in SetFlatStyle and reaches every button.
		/// </summary>
		private FlatStyle _flatStyle = FlatStyle.Standard;
		/// <summary>
		/// Стиль кнопок
		/// </summary>
		[Category("Appearance")]
		[Description("Стиль кнопок")]
		[DefaultValue(typeof(FlatStyle),"Standard")]
		public FlatStyle ButtonsFlatStyle
		{  get { return _flatStyle;	}
		   set { SetFlatStyle(value); }
		}

		private void SetFlatStyle(FlatStyle value)
		{
			if (_flatStyle.Equals(value))return;
			_flatStyle = value;
			// Relies on DoCreate having filled every slot of _buttons, which both constructors do
			// before returning.
			for(int i=0;i<20;i++)_buttons[i].FlatStyle = _flatStyle;
			Invalidate();
		}
		
		#region На дисплее
	
		private  BorderStyle _dislpayBorderStyle = BorderStyle.Fixed3D;
		/// <summary>
		/// Стиль границы дисплея
		/// </summary>
		[Category("Дисплей")]
		[Description("Стиль границы дисплея")]
		[DefaultValue(typeof(BorderStyle),"Fixed3D")]
		public BorderStyle DislpayBorderStyle
		{  get { return _dislpayBorderStyle;	}
		   set 
		   { 
				if(!_dislpayBorderStyle.Equals(value))
				{
			  		_dislpayBorderStyle = value;
					// The null check lets the property be set before the display exists; DoCreate
					// copies the field into the TextBox when it builds it.
					if(_display!=null)
						{
							_display.BorderStyle = _dislpayBorderStyle;
							Invalidate();
						}
				}			
		 }
		}
		
		Color _displayBackColor = Color.Gainsboro;
		/// <summary>
		/// Фоновый цвет дисплея
		/// </summary>
		[Category("Дисплей")]
		[Description("Фоновый цвет дисплея")]
		[DefaultValue(typeof(Color),"Gainsboro")]
		public Color DisplayBackColor
		{  get { return _displayBackColor;	}
			set 
			{ 
				if(!_displayBackColor.Equals(value))
				{
					_displayBackColor = value;
					if(_display!=null)_display.BackColor = value;
					Invalidate();
				}

			}
		}

		 
		Color _displayForeColor = SystemColors.WindowText;
		/// <summary>
		/// Цвет текста дисплея
		/// </summary>
		[Category("Дисплей")]
		[Description("Цвет текста дисплея")]
		[DefaultValue(typeof(SystemColors),"WindowText")]
		public Color DisplayForeColor
		{  get { return _displayForeColor;	}
			set 
			{ 
				if(!_displayForeColor.Equals(value))
				{
					_displayForeColor = value;
					if(_display!=null)_display.ForeColor = value;
					Invalidate();
				}
			}
		} 
  
		#endregion

		#endregion

		#region Конструктор
		/// <summary>
		/// Both constructors create the components container and then build the child controls; the
		/// second also registers the control with the given container first.
		/// </summary>
		public Calculator()
		{
			InitializeComponent();
			DoCreate();
		}

		public Calculator(IContainer container)
		{
			container.Add(this);
			InitializeComponent();
			DoCreate();
		}

		#endregion 

		#region События
		/// <summary>
		/// Событие возникает, когда результат вычислений - уже окончательный.
		/// (превращен в число в поле дисплея калькулятра и может быть получен через свойство Value куонтрола)
		/// </summary>		
		public event EventHandler<CalculatorEventArgs> CalculatorValueChoosed;
		/// <summary>
		/// Возникает событие CalculatorValueChoosed;
		/// </summary>
		protected virtual void OnCalculatorValueChoosed(CalculatorEventArgs e)
		{
			 if(CalculatorValueChoosed!=null)CalculatorValueChoosed(this,e);
		}
		#endregion

		#region Свойства 
		#region Переопределенные
		public override Color BackColor
		{
			get
			{
				return base.BackColor;
			}
			set
			{
				base.BackColor = value;
			}
		}
		#endregion

		/// <summary>
		/// Устанавливает значения по умолчанию
		/// </summary>
		private void SetDefaults()
		{
			// Resets the display to "0" and clears operands, pending operator and counters; called
			// at the end of DoCreate and by the C/ESC key.
			_display.Text="0";
			_operation = -1;
			_newOperation = true;
			_a = 0;
			_b = 0;
			_c = 0;
			ожидаемВводЧисла = true;
			_enterCount = 0;
		}
	
		private void DoCreate()
		{

			// Turns NumLock on when it is off so keypad keys arrive as digits; null means there is
			// no key event to mark handled.
			PushNumLock(null);

			// For example, with "," as separator this is ',' with code 44, so the separator button
			// gets tag 44 and name "cbn_44".
			_decimalSeparator =  CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0];
			
			// 136 fits the display and four button rows, the lowest starting at Top 108 and ending
			// at 130, plus a margin.
			Height = 136; //+22 (либо кнопка OK видима, либо высота кнопки (22))
			Width = 222;
   			TabStop = true;
			// KeyUp on the control, the display and every button goes to Calculator_KeyUp, so the
			// NumLock check works wherever focus is.
			KeyUp+=new KeyEventHandler(Calculator_KeyUp);
			 
			_display = new TextBox();
			_display.Parent = this;
			_display.Left = 9;
			_display.Top = 8;
			_display.Multiline = true;
			_display.MaxLength = _maxLength;
			_display.Width = 204;
			_display.Height = 22;
			_display.TabStop = false;
			_display.BackColor = _displayBackColor;
			_display.BorderStyle = _dislpayBorderStyle;
			_display.ForeColor = _displayForeColor;
			_display.Font = new Font(FontFamily.GenericSansSerif,10f,FontStyle.Bold);			
			_display.ReadOnly = true;
			_display.KeyPress+=new KeyPressEventHandler(_display_KeyPress);
			_display.KeyUp+=new KeyEventHandler(Calculator_KeyUp);
			_display.TextAlign = HorizontalAlignment.Right;
			Controls.Add(_display);

			// Grid layout: digits in columns at Left 9, 49, 89, operators at 137, CE, backspace,
			// "=" and OK at 177; rows at Top 36, 60, 84, 108, each 22 high.
			for(int i=0;i<=19;i++)
			{
				_buttons[i] = new RadioButton();
				_buttons[i].AutoSize = false;
				_buttons[i].Appearance = Appearance.Button;
				_buttons[i].FlatStyle = _flatStyle;
				_buttons[i].TextAlign = ContentAlignment.MiddleCenter;
				_buttons[i].Parent = this;
				_buttons[i].Width = 35;
				_buttons[i].Height = 22;
				_buttons[i].Cursor = Cursors.Hand;
				switch(i)
				{
					// CE (16) and OK (19) keep the inherited font; all other buttons get bold 8pt.
					case 16: case 19: break;
					default:_buttons[i].Font = new Font("Microsoft Sans Serif",8f,FontStyle.Bold);break;
				}
				
				_buttons[i].FlatAppearance.BorderColor = Color.Gray;
				_buttons[i].KeyUp+=new KeyEventHandler(Calculator_KeyUp);
				_buttons[i].Click+=new EventHandler(Calculator_butonClick);
				_buttons[i].KeyPress+=new KeyPressEventHandler(Calculator_KeyPress);
				// With AutoCheck off and Calculator_CheckedChanged clearing Checked, these radio
				// buttons act as momentary push buttons and never stay selected or uncheck one
				// another.
				_buttons[i].AutoCheck = false;
				_buttons[i].CheckedChanged+=new EventHandler(Calculator_CheckedChanged);
				switch(i)
				{
					case 0:
						_buttons[i].Text = "1";
						_buttons[i].Left = 9;
						_buttons[i].Top = 36;	  
						_buttons[i].Tag = 49;
						break;
					case 1:
						_buttons[i].Text = "2";
						_buttons[i].Left = 49;
						_buttons[i].Top = 36;    
						_buttons[i].Tag = 50;
						break;
					case 2:
						_buttons[i].Text = "3";
						_buttons[i].Left = 89;
						_buttons[i].Top = 36;  
						_buttons[i].Tag = 51;
						break;

					case 3:
						_buttons[i].Text = "4";
						_buttons[i].Left = 9;
						_buttons[i].Top = 60;    
						_buttons[i].Tag = 52;
						break;
					case 4:
						_buttons[i].Text = "5";
						_buttons[i].Left = 49;
						_buttons[i].Top = 60;   
						_buttons[i].Tag = 53;
						break;
					case 5:
						_buttons[i].Text = "6";
						_buttons[i].Left = 89;
						_buttons[i].Top = 60;
						_buttons[i].Tag = 54;
						break;

					case 6:
						_buttons[i].Text = "7";
						_buttons[i].Left = 9;
						_buttons[i].Top = 84;
						_buttons[i].Tag = 55;
						break;
					case 7:
						_buttons[i].Text = "8";
						_buttons[i].Left = 49;
						_buttons[i].Top = 84;
						_buttons[i].Tag = 56;
						break;
					case 8:
						_buttons[i].Text = "9";
						_buttons[i].Left = 89;
						_buttons[i].Top = 84;
						_buttons[i].Tag = 57;
						break;
					case 9:
						_buttons[i].Text = "0";
						_buttons[i].Left = 9;
						_buttons[i].Top = 108;
						_buttons[i].Tag = 48;
						break;
					case 10:
						_buttons[i].Text = "00";
						_buttons[i].Left = 49;
						_buttons[i].Top = 108;
						// "00" uses code 41, the ')' character, so typing ')' triggers it.
						_buttons[i].Tag =  41;
						break;
					case 11:
						_buttons[i].Text = "•";
						_buttons[i].Left = 89;
						_buttons[i].Top = 108;
						// The separator button's tag is the culture separator's code, so its key
						// mapping and name follow the current culture.
						_buttons[i].Tag = System.Convert.ToInt32(_decimalSeparator);
						break;
					case 12:
						_buttons[i].Text = "+";
						_buttons[i].Left = 137;
						_buttons[i].Top = 36;
						_buttons[i].Tag = 43;
						break;
					case 13:
						_buttons[i].Text = "—";
						_buttons[i].Left = 137;
						_buttons[i].Top = 60;
						_buttons[i].Tag = 45;
						break;
					case 14:
						_buttons[i].Text = "x";
						_buttons[i].Left = 137;
						_buttons[i].Top = 84;
						_buttons[i].Tag = 42;
						break;
					case 15:
						_buttons[i].Text = "/";
						_buttons[i].Left = 137;
						_buttons[i].Top = 108;
						_buttons[i].Tag = 47;
						break;
					case 16:
						_buttons[i].Text = "CE";
						_buttons[i].Left = 177;
						_buttons[i].Top = 36;
						_buttons[i].Tag = 67;
						break;
					case 17:
						_buttons[i].Text = "←";
						_buttons[i].Left = 177;
						_buttons[i].Top = 60;
						_buttons[i].Tag = 8;
						break;
					case 18:
						_buttons[i].Text = "=";
						_buttons[i].Left = 177;
						_buttons[i].Top = 84;
						_buttons[i].Tag = 187;
						break;
					case 19:
						_buttons[i].Text = "OK";
						_buttons[i].Left = 177;
						_buttons[i].Top = 108;
						_buttons[i].Tag = 10;
						break;
				}
				// Only OK (index 19) follows _btOkVisible; SetButtonOkVisible later toggles it by
				// name.
				_buttons[i].Visible =i==19?_btOkVisible:true;
				// "cbn_<tag>" is how SetFocusedButton and SetButtonOkVisible find buttons through
				// Controls.IndexOfKey, so tags must stay unique.
				_buttons[i].Name = string.Format("cbn_{0}",_buttons[i].Tag.ToString());
				Controls.Add(_buttons[i]);

			}
	  
			// default values

			BackColor = Color.FromArgb(226,226,226);
			// These go through the property setters, which act only when the value differs from
			// the field: Flat differs from Standard and is pushed to all buttons, while Fixed3D
			// equals the current border style and is skipped.
			ForeColor = Color.Black;
			ButtonsFlatStyle = FlatStyle.Flat;
			DislpayBorderStyle = BorderStyle.Fixed3D;
			DisplayBackColor = Color.FromArgb(0,0,185);
			DisplayForeColor = Color.White;
			// SetDefaults comes last because it writes to the display built above.
			SetDefaults();
		}
		 

		/// <summary>
		/// Отвечает за управление отжатым состоянием кнопок
		/// </summary>
		private void Calculator_CheckedChanged(object sender, EventArgs e)
		{
			// Clearing Checked at once keeps the button looking unpressed after any check.
			if(sender is RadioButton) ((RadioButton)sender).Checked = false;		}

		#region Отработка переключения NumLock
		private void Calculator_KeyUp(object sender, KeyEventArgs e)
		{
			// When the user toggles NumLock, PushNumLock switches it back on if it went off, and a
			// synthetic ESC (27), which OnKeyPress maps to C, resets the calculator.
			if(e.KeyCode == Keys.NumLock)
			{
				PushNumLock(e);
				OnKeyPress(new KeyPressEventArgs((char)27));
			}
		}

		private void PushNumLock(KeyEventArgs e)
		{
			// A zero key state is treated as NumLock off; then NativeMethods.PressNumLockKey is
			// called and the triggering key event, if any, is marked handled.
			bool numLockActive = NativeMethods.GetKeyState((uint)Constants.VK_NUMLOCK) != 0;
			if(!numLockActive)
			{
				NativeMethods.PressNumLockKey();
				if(e!=null)
				{
				    e.Handled = true;
				}
			}
		}

		#endregion 
		
		#region Работа с KeyPress (Вначале все KeyPress текстового дисплея конвертируются в KeyPress калькулятора)
		private void _display_KeyPress(object sender, KeyPressEventArgs e)
		{
			OnKeyPress(e);
			// Marked handled so the TextBox does no processing of its own after the calculator has
			// taken the character.
			e.Handled = true;
		}
		
		private void Calculator_KeyPress(object sender, KeyPressEventArgs e)
		{
			OnKeyPress(e);
		}
		
		/// <summary>
		/// Общая обработка KeyPress
		/// </summary>
		private void Calculator_butonClick(object sender, EventArgs e)
		{

			// Tag holds the button's character code; both the Click handlers and SetFocusedButton
			// pass buttons built in DoCreate.
			int code = (int)((Control)sender).Tag;
			if(code.Equals(10) && !_btOkVisible)return; // на Enter 
			if(code.Equals(209) || code.Equals(241))code = 67; // русская С - английская C
			int decCode = System.Convert.ToInt32(_decimalSeparator);
			// Tags matching no case below, in practice only the decimal separator's code, fall
			// through to default.
			if(!System.Array.IndexOf(_codes,code).Equals(-1)||code.Equals(decCode))// код находится в пр. кодах
			{
				switch(code)
				{
					case 8: // обработка BS
						// Backspace does nothing while the display parses to 0. Otherwise it drops
						// the last character and any separator left trailing: "12,5" becomes "12,"
						// and then "12". Removing the only digit leaves an empty display, which
						// Value reads as 0 and the operators handle separately.
						if(_display.Text.Length>0 && !Value.Equals(0))
						{
							_display.Text = _display.Text.Substring(0,_display.Text.Length-1);
							if(_display.Text.Length>0 && _display.Text.Substring(_display.Text.Length-1,1).Equals(_decimalSeparator.ToString()))	_display.Text = _display.Text.Substring(0,_display.Text.Length-1);
						}
						break;
					case 48:case 49:case 50:case 51:case 52:case 53:case 54:case 55:case 56:case 57: // обработка цифровой клавиатуры
						// A digit after an operator, result or reset replaces the display, except
						// when it shows "0" plus separator started by the separator key; then the
						// digit is appended, so "0," and 5 give "0,5".
						if(_newOperation && (!_display.Text.Equals(string.Format("0{0}",_decimalSeparator))))
						{
							_display.Text = ((char)code).ToString();
							_newOperation = false;
							ожидаемВводЧисла = false;
						}
						else 
						{
							_display.Text = string.Format("{0}{1}",_display.Text,((char)code).ToString());
							_newOperation = false;
							ожидаемВводЧисла = false;
						}
						_enterCount = 0;
						break;
					// (int)Keys.C is 67, the tag of the CE button and the code ESC and the C
					// letters are mapped to.
					case (int)Keys.C: // обработка кнопки C
						SetDefaults();
						break;
					case 41: // обработка кноки - 00
						_enterCount = 0;
						// "00" is ignored while the display is 0, so no leading zeros build up;
						// otherwise two zeros are appended regardless of _newOperation.
						if(Value.Equals(0))break;
		
						_display.Text = string.Format("{0}00",_display.Text);

						break;
					case 42: // обработка кнопки *
						_enterCount = 0;
						// An empty display, e.g. after backspacing away the last digit, is reset
						// to 0 instead of becoming an operand.
						if(string.IsNullOrEmpty( _display.Text)){Value= 0;break;}
						// Another operator right after one only swaps the pending operation: 5 +
						// then x multiplies by the next number.
						if(_operation>0 && ожидаемВводЧисла)
						{
          					_operation = 3;
							break;
						}

						// A pending operation with a fresh operand is evaluated first, giving
						// chaining: 2 + 3 x evaluates 5, which then becomes _a for the
						// multiplication.
						if(_operation>0)Qually(); // выполняем имеющуюся операцию
						_a = Value;
						_newOperation = true;
						_operation = 3; //*
						ожидаемВводЧисла = true;
						break;
					case 43: // обработка кнопки +
						_enterCount = 0;
						if(string.IsNullOrEmpty( _display.Text)){Value= 0;break;}
						if(_operation>0 && ожидаемВводЧисла)
						{
							_operation = 1;
							break;
						}

						if(_operation>0)Qually(); // выполняем имеющуюся операцию
						_a = Value;
						_newOperation = true;
						_operation = 1; //+
						ожидаемВводЧисла = true;
						break;
					case 45: // обработка кнопки -
						_enterCount = 0;
						// For minus an empty display does not get 0; the pending operation is
						// cleared and _newOperation set false, so following digits append to the
						// empty display.
						if(string.IsNullOrEmpty( _display.Text)){_newOperation = false;_operation=-1;break;}
						if(_operation>0 && ожидаемВводЧисла)
						{
							_operation = 2;
							break;
						}
						if(_operation>0)Qually(); // выполняем имеющуюся операцию
						_a = Value;
						_newOperation = true;
						_operation = 2; //-
						ожидаемВводЧисла = true;
						break;
					case 47: // обработка кнопки /						   
						_enterCount = 0;
						if(string.IsNullOrEmpty( _display.Text)){Value= 0;break;}
						if(_operation>0 && ожидаемВводЧисла)
						{
							_operation = 4;
							break;
						}

						if(_operation>0)Qually(); // выполняем имеющуюся операцию
						_a = Value;
						_newOperation = true;
						_operation = 4; // / 
						ожидаемВводЧисла = true;
						break;

					case 187: // обработка = и Enter (для русской) и = (рус))
						_enterCount ++;
					
						// Trace 2 + 3 = =: the first "=" (count 1) runs Qually and shows 5; the
						// second (count 2) raises CalculatorValueChoosed with 5. With OK hidden
						// every "=" calls Qually, which does nothing after the first because
						// ожидаемВводЧисла is then true.
						if(_enterCount==2 && _btOkVisible)// двойной Enter
						{
							OnCalculatorValueChoosed(new CalculatorEventArgs(){sender= this,value =Value});		
						}
						else
						{
							Qually();	
						}
						break;
					case 10:
			 			// OK, or a code 10 keypress, reports the current display value without
			 			// evaluating any pending operation.
			 			OnCalculatorValueChoosed(new CalculatorEventArgs(){sender= this,value =Value});		
						break;
					default:
						// если мы имели дело с цифрой или цифровой клавишей, то работает эта ветвь кода
						_enterCount = 0;
						// Reached by the decimal separator. At the start of a new number it writes
						// "0" plus separator; otherwise one is appended only if none is present,
						// so a second separator is ignored.
						if(ожидаемВводЧисла && _newOperation)
						{
							_display.Text = string.Format("0{0}",_decimalSeparator);
							ожидаемВводЧисла = false;
							_newOperation = false;
						}
						else if(_display.Text.IndexOf(_decimalSeparator)<0) _display.Text = string.Format("{0}{1}",_display.Text,_decimalSeparator);
						// A display holding only the separator, as after backspacing to empty,
						// becomes "0" plus separator.
						if(_display.Text.Equals(_decimalSeparator.ToString()))_display.Text = string.Format("0{0}",_decimalSeparator);
						break;
				}
			}	
			
		}
		
		
		/// <summary>
		/// функция выполняет операцию из набора возможных операций
		/// </summary>
		private void Qually()
		{
			// Runs only when an operand has been entered since the operator and an operation is
			// pending; otherwise a repeated "=" leaves the display untouched.
			if(!ожидаемВводЧисла)
			if(_operation>=0)
				{
					_b = Value;
					switch(_operation)
					{
						case 1: // +
							// Results beyond the decimal range yield 0 instead of an exception.
							try{_c = _a+_b;}catch(OverflowException){_c = 0;}
							break;
						case 2: // -
							try{_c = _a-_b;}catch(OverflowException){_c = 0;}
							break;
						case 3: // *
							try{_c = _a*_b;}catch(OverflowException){_c = 0;}
							break;
						case 4: // /
							// Division catches every exception, so dividing by zero also shows 0.
							try{_c = _a/_b;}catch{_c = 0;}
							break;
					}
					// After writing the result the next digit replaces it, while a following
					// operator takes it as _a.
					Value = _c;
					_newOperation = true;
					ожидаемВводЧисла = true;
					_operation = -1;

				}  
		}
		#endregion
		
		#region Отработка кнопки OK
		[Category("Appearance")]
		[Description("Использовать кнопку ОК")]
		[DefaultValue(typeof(bool),"True")]
		public bool ButtonOkVisible
		{  get { return _btOkVisible;	}
		   set { SetButtonOkVisible(value); }
		}
		private void SetButtonOkVisible(bool value)
		{
			if(_btOkVisible!=value)
			{
				_btOkVisible = value;
				// Finds OK and "=" by the names set in DoCreate; with OK hidden "=" grows to 46,
				// covering both bottom rows.
				this.Controls[this.Controls.IndexOfKey("cbn_10")].Visible = value;
				this.Controls[this.Controls.IndexOfKey("cbn_187")].Height = value? 22:46;
			}
		}
		#endregion

		
		
		#region Управление значениями калькулятора (Value)
		/// <summary>
		/// результат калькуляции
		/// </summary>
		[Category("Data")]
		[Description("Текущее значение калькулятора")]
		[DefaultValue(typeof(decimal),"0")]
		public decimal Value
		{  get { return GetValue();	}
		   set { SetValue(value); }
		} 
		
		private decimal GetValue()
		{
			decimal a =0;
			// Both '.' and ',' become the culture separator, so "1.5" and "1,5" read the same;
			// TryParse uses the current culture and any failure, including an empty display,
			// leaves 0.
			string s = _display.Text.Replace('.',_decimalSeparator);
			s = s.Replace(',',_decimalSeparator);

			decimal.TryParse(s,out a);
			return a;
		}

		private void SetValue(decimal value)
		{
		 
			// The text is rewritten when the value changes, is zero, or the display no longer
			// shows its string form, so setting the same value again still restores a display
			// altered by key input.
			if(_value!=value ||value.Equals(0) || !_display.Text.Equals(value.ToString()))
			{	
				_value = value;
				_display.Text = _value.ToString();
			}
		}
		#endregion
		
		#endregion

		/// <summary>
		/// Пропускаем только 
		/// </summary>
		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			// Every keypress in the control ends here; the code is normalised and, if accepted,
			// routed to a button by SetFocusedButton.
			int charCode = System.Convert.ToInt32(e.KeyChar);
			if(charCode.Equals(10) && !_btOkVisible)return; // на Enter 
			if(charCode.Equals(209) || charCode.Equals(241) || charCode.Equals(1089) || charCode.Equals(1057) || charCode.Equals(27))charCode = 67; // ESC, С, C, русская С, английская c, русская C			
			if((!System.Array.IndexOf(_codes,charCode).Equals(-1))||(System.Convert.ToInt32(_decimalSeparator).Equals(charCode)))
			{
				SetFocusedButton(charCode);
			}
			// The base call raises the control's own KeyPress event for outside subscribers.
			base.OnKeyPress(e);// чтобы отказались от обработки кнопок
		}

		/// <summary>
		/// На входящий код букв устанавливает соответствующую кнопку в фокус
		/// </summary>
		private void SetFocusedButton(int CharCode)
		{
			string btnPrefix = "cbn_";
			string btnName = string.Empty;
			// Codes outside _codes are ignored; the rest map to names cbn_<tag>: Enter and '=' to
			// the "=" button, keypad operators to the main ones, every separator variant to the
			// culture separator button.
			if(System.Array.IndexOf(_codes,CharCode).Equals(-1))return;
			switch(CharCode)
			{
				case 13: // Enter
					btnName = string.Format("{0}{1}",btnPrefix,187); // = 					
					break;			
				case 61: // знак равно (требуется при имитация wheel)
					btnName = string.Format("{0}{1}",btnPrefix,187); // = 					
					break;			
				case 8:   // BS <-
				case 10:  // перевод строки
				case 41:  // )
				case 42:  // * 
				case 43:  // +  
				case 45:  // - 
				case 47:  // / 
				case 48:  // 0 
				case 49:  // 1 
				case 50:  // 2 
				case 51:  // 3 
				case 52:  // 4 
				case 53:  // 5 
				case 54:  // 6 
				case 55:  // 7 
				case 56:  // 8 
				case 57:  // 9 
				case 187: // =
				case 67:  // С  
					btnName = string.Format("{0}{1}",btnPrefix,CharCode.ToString());
					break;			
				case 106: // *
					btnName = string.Format("{0}{1}",btnPrefix,42); // * 
					break;
				case 107:// +
					btnName = string.Format("{0}{1}",btnPrefix,43); // + 
					break;
				case 109:case 189: // -
					btnName = string.Format("{0}{1}",btnPrefix,45); // - 
					break;
				case 111: // /
					btnName = string.Format("{0}{1}",btnPrefix,47); // / 
					break;
				case 99:// C
					btnName = string.Format("{0}{1}",btnPrefix,67); // C 
					break;
					// decimal separator
				case 44:  // ,
				case 46:  // .
				case 110: // .
				case 118: // . // есть такие ноутбуки - курица не птица, а DOT не точка ((
				case 188: // ,
				case 190: // .
					btnName = string.Format("{0}{1}",btnPrefix,System.Convert.ToInt32(_decimalSeparator).ToString());
					break;
			}
			// Digits, "00" and separators are dropped once the display holds _maxLength
			// characters; operators, backspace, C and "=" still work.
			if(!System.Array.IndexOf(new int[]{41,48,49,50,51,52,53,54,55,56,57,44,46,110,118,188,190},CharCode).Equals(-1))
			{
				// если количество символов равно максимальному значению, то обработку не делаем
				if(_display.Text.Length>=_maxLength)return;
			}
			int btnIndex = this.Controls.IndexOfKey(btnName);
			// A code with no mapped name leaves btnName empty, which IndexOfKey does not find.
			if(btnIndex<0)return;
			RadioButton btn = (RadioButton)this.Controls[btnIndex];
			// If the target button already has focus it is clicked directly; otherwise it only
			// receives focus here.
			if(btn.Focused) 
			{
				Calculator_butonClick(btn,new EventArgs()); 
				return;
			}
			btn.Select();// установка в фокус ввода
		}

		#region Код, автоматически созданный дизайнером компонентов 
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{ 
			this.components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
