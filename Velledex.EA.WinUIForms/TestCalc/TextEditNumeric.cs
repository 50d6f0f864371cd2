using System;
using System.Globalization;
using System.Windows.Forms;
using Velledex.EA.WinUIControls;
using DevExpress.XtraEditors.Controls;

namespace Velledex.EA.WinUIForms.TestCalc
{
    /// <summary>
    /// Поле ввода с ограничением на ввод символов (только цифры, знак разделения разрядов дробной части, знаки 'E','e')
    /// </summary> 
    internal class TextEditNumeric : EATextEdit
    {
        #region Fields
        private readonly string separator;
        private bool inputCorrect;
        private bool canInputMinus;
        #endregion
        #region Properties

        public bool CanInputMinus
        {
            get { return canInputMinus; }
            set { canInputMinus = value; }
        }
        #endregion

        public TextEditNumeric()
        {
            // The separator is read once, at construction. A later culture change is not seen, and
            // only its first character is compared further down.
            separator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            this.KeyPress += CheckTextBoxKeyPress;
            EditValueChanging += TextEditValueChanging;       
        }

        private void TextEditValueChanging(object sender, ChangingEventArgs e)
        {
            // Если исходное поле ввода было пустым, то не позволить программе сформировать новое некорректное число
            if (e.OldValue == null && !inputCorrect)
                e.NewValue = null;
            // внешние запихнет число далее по коду или пользователь вставит в поле ввода число, которое не прошло
            // процедуру проверки ввода символов с клавиатуры. Необходимо расчитать новый символ.
            // Если длина числа в новом и предыдущем состояниях полей ввода различается на 1 символ, то происходит набор символов пользователем.
            // Если длина числа отличается более чем на 1 символ (внешняя программа заменяет содержимое поля ввода),
            // то необходимо отменить изменение, если новое значение не является числом,
            // а предыдущий ввод прошел процедуру проверки вводимых символов (поле inputCorrect).
            // т.е. необходимо формировать некорректное число в поле ввода только с набора пользователем, а не программаой
            if ((e.NewValue != null) && (e.OldValue != null))
            {
                // Growth in length between the old and new text. Typing one character gives 1. A
                // replacement of "1.5" by "1.5E+3" gives 3 and is treated as a programmatic
                // change.
                int numberLength = e.NewValue.ToString().Length - e.OldValue.ToString().Length;
                double result;
                // Cancel only when all of these hold: the text grew by more than one character,
                // the last keystroke passed the checks, and the result is not a double. An empty
                // new value is always accepted.
                if (!string.IsNullOrEmpty(e.NewValue.ToString()) && (numberLength > 1) && inputCorrect && !double.TryParse(e.NewValue.ToString(), out result))
                    e.Cancel = true;
            }
        }

        private void CheckTextBoxKeyPress(object sender, KeyPressEventArgs e)
        {
            // метод вызывается при появлении у поля ввода события KeyPress
            // изменяемое число должно быть корректным, поэтому устанавливается флаг inputCorrect - корректный ввод
            inputCorrect = true;
            // если выделение было - значит - ввод был - значит не важно что вводить - управляющие символы должны проходить
            if ((char.IsControl(e.KeyChar) || (SelectionLength > 0)))
                return;

            // если пользователь пытается ввести буквенный символ, то ввод разрешен только для 'E', 'e',
            // причем если 'E', 'e' является начальным символом поля ввода, то ввод запрещен
            if (char.IsLetter(e.KeyChar))
            {
                // 'E' is itself a letter, so this branch also rejects 'E' at position 0. That
                // guarantees SelectionStart is at least 1 in the 'E' branch below.
                if ((char.ToUpper(e.KeyChar).CompareTo('E') != 0) || (SelectionStart == 0))
                {
                    e.Handled = true;
                    return;
                }
            }
            // если пользоватлель пытается ввести 'E', 'e'
            if (char.ToUpper(e.KeyChar).CompareTo('E') == 0)
            {
                // если длина текста в поле ввода не равна нулю
                if (Text.Length > 0)
                {
                    // взять n-1 символ, определенный положением курсора ввода (n - позиция курсора ввода), если там не цифра
                    if (!char.IsDigit(Text[SelectionStart - 1]))
                    {
                        // если следующий далее маловероятен, то можно вводить сразу после разделителя разрядов, т.е. первым символом
                        if (!Text[SelectionStart - 1].Equals(separator[0]))
                        {
                            e.Handled = true;
                            return;
                        }
                    }
                }
                // если 'E','e' ещё нет в составе числа, то ввод разрешен
                if (Text.IndexOf(e.KeyChar) == -1) return;
            }
            // если пользователь пытается ввести знак 'минус', 'плюс'
            if ((e.KeyChar.ToString().Equals("-")) || (e.KeyChar.ToString().Equals("+")))
            {
                // если длина текущей строки в поле ввода не равна нулю и курсор ввода установлен не в начало строки
                if ((Text.Length > 0) && (SelectionStart > 0))
                {
                    // то если n-1 символ (n - позиция курсора ввода) в тексте поля ввода 'E', то считаем,
                    // что пользователь собрался ввести экспоненциальное значение
                    // если встретится всторонее 'E', то внутрение проверки отсекут такое число
                    if (Text[SelectionStart - 1].ToString().ToUpper().Equals("E"))
                    {
                        // можно ввести сразу после 'E', если не было ввода этого же символа
                        if (Text.IndexOf(e.KeyChar, 1) != -1) e.Handled = true;
                        // Returning without setting Handled lets the sign through. This happens
                        // only directly after an exponent letter.
                        return;
                    }
                }
                // в этом случае проверять ничего не надо - это должен быть первый ввод - иначе вызывать будет некому
                else return;
            }

            // The candidate is tested by appending the key at the end, or prepending it at
            // position 0, not by inserting it at the caret. For example, the caret between "1" and
            // "2" with "5" typed tests "125", not "152".
            double tmpResult;
            // если после проверок корректности ввода символа, он разрешен, то двигаемся дальше
            // сформировав новое число из существующего в текстовом поле и вводимого символа в позицию
            // введенную курсором
            if (SelectionStart > 0)
                inputCorrect = Double.TryParse(Text + e.KeyChar.ToString(), out tmpResult);
            else
                inputCorrect = Double.TryParse(e.KeyChar.ToString() + Text, out tmpResult);
            // если ввод числа не корректный
            e.Handled = !inputCorrect;
        }
    }    
}
