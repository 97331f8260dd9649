/*
 * Builds a TreeView from an XML file and evaluates text formulas whose values can be read from
 * that tree. ReadXRIOFile streams the file into nodes keyed by element name, or by Id attribute
 * inside a CUSTOM section, with element text as child nodes. GoToNode walks those keys by a dotted
 * path and returns the text under the reached node's Value child. Calculate puts name=value pairs
 * into a formula and hands it to CalculateFormula, which reduces brackets and function calls and
 * leaves plain arithmetic to InBrackets. Every step passes numbers as strings, parsed with
 * ConvertStrToDouble and written back with ToString, and ReadWord and ReadEndWord cut the tokens.
 */
using System;
using System.Windows.Forms;
using System.Xml;

namespace WorkWithXRIO
{
    public partial class ServiceFunctions
    {
        /// <summary>
        /// ReadXRIOFile declares a local TreeNode named Parent, which hides this field within that
        /// method.
        /// </summary>
        WwRIO Parent;

        /// <summary>
        /// Trims s, then scans from the left until a character from ops; that character is not part
        /// of the result. ReadWord("abc.def", ".") gives "abc", and ReadWord("abc", ".") gives the
        /// whole "abc". Null or empty s is returned as it is.
        /// </summary>
        public string ReadWord(string s, string ops) //считывание слова в строке, до встреченного символа из ops
        {
            if ((s == null) | (s == "")) return s;
            int pos = 0;
            s = s.Trim();
            if (s.Length > pos)
            {
                while ((pos < (s.Length - 1)) & !ops.Contains(s[pos].ToString()))
                {
                    pos++;
                }
            }
            // The loop stops one short of the end, so this step takes the last character into the
            // word when no separator was met before it.
            if (s.Length - pos == 1) pos++;
            s = s.Substring(0, pos);
            return s;
        }

        /// <summary>
        /// Scans the trimmed string from the right for a character from ops and returns the text
        /// after it, so ReadEndWord("a,b,c", ",") gives "c". With no separator pos ends at -1,
        /// nothing is removed and the whole trimmed string comes back.
        /// </summary>
        public string ReadEndWord(string s, string ops) //считывание последнего слова в строке, после встреченного символа из ops
        {
            if ((s == null) | (s == "")) return s;
            s = s.Trim();
            int pos = s.Length - 1;
            if (s.Length > pos)
            {
                while ((pos >= 0) && !ops.Contains(s[pos].ToString()))
                {
                    pos--;
                }
            }
            if (s.Length - pos == 1) pos++;
            if (s.Length > pos)
                s = s.Remove(0, pos + 1);
            return s;
        }
        /// <summary>
        /// Parses a number by hand, taking '.' or ',' as the decimal separator, so numbers written
        /// by ToString with either separator read back. Digits are summed in float, so the result
        /// has float precision. The sign is looked for only at the first character, and s must not
        /// be empty because s[0] is read.
        /// </summary>
        public double ConvertStrToDouble(string s)
        {
            int Deg = 0;
            int Sign = 0;  //  +1 -1
            int EndPos = 0;
            int pos = 0;
            int PosMult = 1;
            float main = 0;
            float add = 0;
            bool minus = false;
            string[] spl;
            if (s.Contains("+") & !s.ToUpper().Contains("E+"))
            {
                spl = s.Split('+');
                s = Convert.ToDouble(spl[0]).ToString();
            }
            if (s.Contains("LL"))
            {
                s = s.Replace("LL", "");
            }
            for (int i = 0; i < s.Length; i++)
            {
                if ((s[i] == 'E') | (s[i] == 'e'))
                {
                    // EndPos counts the characters of the exponent part, the letter and sign
                    // included, so the digit loops stop before them.
                    EndPos = 1;
                    string endstr = "";
                    if (((i + 1) != s.Length) && (s[i + 1] == '-'))
                    {
                        Sign = -1;
                    }
                    else Sign = 1;
                    for (int j = (i + 1); j < s.Length; j++)
                    {
                        endstr = endstr + s[j];
                        EndPos++;
                    }
                    // Deg holds the exponent without its sign, which Sign keeps: for "3E-2" Deg is
                    // 2 and Sign is -1.
                    int.TryParse(endstr.TrimStart('-', '+'), out Deg);
                }
            }
            // pos is still 0 here, so only a leading minus counts; after it is removed the digit
            // loops read the rest.
            if (s[pos] == '-')
            {
                s = s.Remove(0, 1);
                minus = true;
            }
            while ((s.Length - EndPos) > pos)
            {
                if ((s[pos] == '.') | (s[pos] == ',')) break;
                // Each further integer digit shifts the value one place: for "47" this gives 4,
                // then 4*10+7 = 47.
                if (pos > 0) main *= 10;
                main += (s[pos] - '0');
                pos++;
            }
            // Skips the separator. When the integer loop ended without one, pos is already past
            // the digits and the fraction loop does not run.
            pos++;
            // Fraction digits are read from their right end backwards, dividing by 10 at each step.
            // For "1.25" this gives 5/10 = 0.5, then (0.5+2)/10 = 0.25, so the result is 1.25.
            while (pos < (s.Length - EndPos))
            {
                add = add + (s[s.Length - EndPos - PosMult] - '0');
                add /= 10;
                pos++;
                PosMult++;
            }
            main += add;
            // Sign stays 0 when there is no exponent letter, so neither branch runs. "3E2" gives
            // 3*100 = 300.
            if (Sign == 1)
            {
                main *= (float)Math.Pow(10, Deg);
            }
            if (Sign == -1)
            {
                main /= (float)Math.Pow(10.0, Deg);
                // Negative exponents above 4 give 0, so "5E-6" reads as 0 while "5E-3" reads as
                // 0.005.
                if (Deg > 4)
                    main = 0;
            }
            // The leading minus removed earlier is applied last, after the exponent.
            if (minus) return -main;
            return main;
        }

        /// <summary>
        /// Follows s as a dot-separated path of node keys below N: "A.B" moves to N.Nodes["A"] and
        /// then to its child "B". A segment with no matching child is skipped and the walk goes on
        /// from the current node, so the value may come from a node above the one the path names.
        /// </summary>
        public string GoToNode(string s, TreeNode N) // объект формы N нужно перейти в узлу соответствующему выражению s. Метод возвращает строку со значением этог узла.
        {

            string del = s;
            while (s != "")
            {
                del = ReadWord(s, ".");
                // Drops the segment and the dot after it. For the last segment only the segment is
                // removed, which empties s and ends the loop.
                if (s.Length > (del.Length + 1))
                {
                    s = s.Remove(0, del.Length + 1);
                }
                else s = s.Remove(0, del.Length);
                if (N.Nodes[del] != null) N = N.Nodes[del];
            }
            // A parameter's value is the first child of its "Value" node, as built by ReadXRIOFile
            // from element text. If there is no such node or it has no text, "" is returned,
            // because s has been consumed by the loop.
            if ((N != null) && (N.Nodes != null) && (N.Nodes.Count > 0) && (N.Nodes["Value"]) != null && (N.Nodes["Value"].Nodes.Count > 0))
                s = N.Nodes["Value"].Nodes[0].Text;
            return s;
        }

        /// <summary>
        /// var holds space-separated name=value pairs such as "X=3 Y=2". Every occurrence of each
        /// name's text in frml is replaced by its value, then the formula is evaluated:
        /// Calculate("X*Y", "X=3 Y=2") turns it into "3*2" and returns "6".
        /// </summary>
        public string Calculate(string frml, string var) //  подстановка значений в формулу и вычисление результата
        {
            string w = "";
            while (var.Length != 0)
            {
                w = ReadWord(var, "=");
                // Removes the name and its '=', so var now starts with the value.
                var = var.Remove(0, w.Length + 1);
                if (w != "")
                    frml = frml.Replace(w, ReadWord(var, " "));
                if (var != "")
                    var = var.Remove(0, Math.Min(var.Length, ReadWord(var, " ").Length + 1));
            }
            return CalculateFormula(frml);
        }

        /// <summary>
        /// Evaluates a formula in passes: innermost brackets are reduced to a number, function
        /// calls are replaced by their rounded result, and whatever remains goes to InBrackets.
        /// Trigonometric functions take their argument in radians, as Math does.
        /// </summary>
        public string CalculateFormula(string formula) //вычисление значения формулы formula
        {
            // Position of the latest '(' seen. At a ')' the text between them holds no other
            // bracket, so inner groups go first: "(1+(2*3))" becomes "(1+6.0)" and then "7.0".
            int OpenBrakets = -1;
            int i = 0;
            string InPrBrakets = "";
            while (formula.Length > i)
            {
                // A function case restarts the scan only when it has replaced a call.
                string oldFormula = formula;
                switch (formula[i])
                {
                    case '(':
                        OpenBrakets = i;
                        i++;
                        break;
                    case ')':
                        InPrBrakets = formula.Substring((OpenBrakets + 1), (i - OpenBrakets - 1));
                        // The group is swapped for a placeholder before it is evaluated. Replace
                        // changes every identical group at once, and each of them gets the same
                        // value.
                        formula = formula.Replace('(' + InPrBrakets + ')', ("temp"));
                        InPrBrakets = InBrackets(InPrBrakets);
                        // A result without a separator gets ".0", so "6" is put back as "6.0".
                        if ((!InPrBrakets.Contains(",")) & (!InPrBrakets.Contains("."))) InPrBrakets = InPrBrakets + ".0";
                        formula = formula.Replace("temp", InPrBrakets);
                        // The formula has changed length, so the scan starts over, and the next
                        // '(' sets OpenBrakets again.
                        i = 0;
                        break;
                    case 'a':
                        // Math.Min keeps the Substring inside the formula when fewer than four
                        // characters remain.
                        int endcount = Math.Min((formula.Length - i), 4);
                        // acos and asin are matched here at their 'a' before the scan reaches
                        // their 'c' or 's', so the cos and sin cases never see them.
                        if (formula.Substring(i, endcount) == "atan")////ARCTANGENS
                        {
                            int EndBrakets = 4 + i;
                            if (formula[EndBrakets] == '(')
                            {
                                // co counts bracket depth. It starts at -1 for the opening
                                // bracket, goes down at each '(' and up at each ')', and reaches 0
                                // at the matching ')', so "atan((1+2)*3)" ends at its last
                                // bracket.
                                int co = -1;
                                while (co != 0)
                                {
                                    EndBrakets++;
                                    if (formula[EndBrakets] == '(')
                                        co--;
                                    if (formula[EndBrakets] == ')')
                                        co++;
                                }
                                // The argument between the brackets is evaluated recursively,
                                // parsed, passed to Math.Atan and rounded to three decimals, and
                                // the call text is replaced by the result: atan(1) becomes 0.785.
                                formula = formula.Replace(formula.Substring(i, EndBrakets - i + 1), (Math.Round(Math.Atan(ConvertStrToDouble(CalculateFormula(formula.Substring(i + 5, EndBrakets - (i + 5))))), 3)).ToString()).Trim();
                            }
                            else if (MessageBox.Show("Нет скобки!", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Hand) == DialogResult.OK)
                            {
                                Application.Exit();
                            }
                        }
                        else
                        {
                            endcount = Math.Min((formula.Length - i), 4);
                            if (formula.Substring(i, endcount) == "asin")////ARCSINUS
                            {
                                int EndBrakets = 4 + i;
                                if (formula[EndBrakets] == '(')
                                {
                                    int co = -1;
                                    while (co != 0)
                                    {
                                        EndBrakets++;
                                        if (formula[EndBrakets] == '(')
                                            co--;
                                        if (formula[EndBrakets] == ')')
                                            co++;
                                    }
                                    formula = formula.Replace(formula.Substring(i, EndBrakets - i + 1), (Math.Round(Math.Asin(ConvertStrToDouble(CalculateFormula(formula.Substring(i + 5, EndBrakets - (i + 5))))), 3)).ToString()).Trim();
                                }
                                else if (MessageBox.Show("Нет скобки!", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Hand) == DialogResult.OK)
                                {
                                    Application.Exit();
                                }
                            }
                            else
                            {
                                endcount = Math.Min((formula.Length - i), 4);
                                if (formula.Substring(i, endcount) == "acos")////ARCCOSINUS
                                {
                                    int EndBrakets = 4 + i;
                                    if (formula[EndBrakets] == '(')
                                    {
                                        int co = -1;
                                        while (co != 0)
                                        {
                                            EndBrakets++;
                                            if (formula[EndBrakets] == '(')
                                                co--;
                                            if (formula[EndBrakets] == ')')
                                                co++;
                                        }
                                        formula = formula.Replace(formula.Substring(i, EndBrakets - i + 1), (Math.Round(Math.Acos(ConvertStrToDouble(CalculateFormula(formula.Substring(i + 5, EndBrakets - (i + 5))))), 3)).ToString()).Trim();
                                    }
                                    else if (MessageBox.Show("Нет скобки!", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Hand) == DialogResult.OK)
                                    {
                                        Application.Exit();
                                    }
                                }
                            }
                        }
                        // After a replaced a-function call the scan restarts so that later calls and
                        // brackets are reduced too; a call without its bracket or any other word
                        // starting with 'a' ends it.
                        i = (formula != oldFormula) ? 0 : formula.Length;
                        break;
                    case 'c':
                        if (formula.Substring(i, 3) == "cos")////COSINUS
                        {
                            int EndBrakets = 3 + i;
                            if (formula[EndBrakets] == '(')
                            {
                                int co = -1;
                                while (co != 0)
                                {
                                    EndBrakets++;
                                    if (formula[EndBrakets] == '(')
                                        co--;
                                    if (formula[EndBrakets] == ')')
                                        co++;
                                }
                                // The argument starts after "cos(", at i + 4; the four-letter
                                // names start theirs at i + 5.
                                formula = formula.Replace(formula.Substring(i, EndBrakets - i + 1), (Math.Round(Math.Cos(ConvertStrToDouble(CalculateFormula(formula.Substring(i + 4, EndBrakets - (i + 4))))), 3)).ToString()).Trim();
                            }
                            else MessageBox.Show("Нет скобки!", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                        // Like the a-functions, cos restarts the scan so that later calls in the
                        // same formula are reduced too, and a call without its bracket or any other
                        // word starting with 'c' ends it.
                        i = (formula != oldFormula) ? 0 : formula.Length;
                        break;
                    case 'i':
                        // Handles iif(left='literal',then,else). The left text is compared with
                        // the literal, quotes stripped, and the then or else text is returned as
                        // it is, without evaluation. "iif(1='1',x,y)" gives "x" and
                        // "iif(2='1',x,y)" gives "y".
                        if (formula.Substring(i, 3) == "iif")
                        {
                            formula = formula.Remove(i, 3).Trim();
                            // Drops the first and last characters of the whole remaining formula
                            // as the call's brackets, so the call is read as written only when
                            // iif( begins the formula and its ) ends it.
                            formula = formula.Substring(1, formula.Length - 2);
                            string var = ReadWord(formula, "=");
                            int lenght = Math.Min((formula.Length - i), (var.Length + 1));
                            formula = formula.Remove(i, lenght);

                            string num = ReadWord(formula, ",");
                            if (num != "")
                            {
                                // Strips the literal's first and last characters, its quotes in
                                // the example above.
                                num = num.Substring(1, num.Length - 2);
                                // num.Length + 3 covers the stripped literal, its two quotes and
                                // the comma; this removal happens only when branch text remains
                                // after them.
                                if (formula.Length > i + num.Length + 3)
                                {
                                    formula = formula.Remove(i, num.Length + 3);
                                }
                                
                            }
                            // Returns at once: the text before the first comma when both sides
                            // match, otherwise the text after the last comma.
                            return (var == num) ? ReadWord(formula, ",") : ReadEndWord(formula, ",");
                        }
                        // Any other word starting with 'i' ends the scan.
                        i = formula.Length;
                        break;
                    case 's':
                        if (formula.Substring(i, 3) == "sin")////SINUS
                        {
                            int EndBrakets = 3 + i;
                            if (formula[EndBrakets] == '(')
                            {
                                int co = -1;
                                while (co != 0)
                                {
                                    EndBrakets++;
                                    if (formula[EndBrakets] == '(')
                                        co--;
                                    if (formula[EndBrakets] == ')')
                                        co++;
                                }
                                formula = formula.Replace(formula.Substring(i, EndBrakets - i + 1), (Math.Round(Math.Sin(ConvertStrToDouble(CalculateFormula(formula.Substring(i + 4, EndBrakets - (i + 4))))), 3)).ToString()).Trim();
                            }
                            else if (MessageBox.Show("Нет скобки!", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Hand) == DialogResult.OK)
                            {
                            }
                        }
                        else if (formula.Substring(i, 4) == "sqrt")////SQRT
                        {
                            // sqrt has four letters, so like the a-functions its argument starts
                            // at i + 5.
                            int EndBrakets = 4 + i;
                            if (formula[EndBrakets] == '(')
                            {
                                int co = -1;
                                while (co != 0)
                                {
                                    EndBrakets++;
                                    if (formula[EndBrakets] == '(')
                                        co--;
                                    if (formula[EndBrakets] == ')')
                                        co++;
                                }
                                formula = formula.Replace(formula.Substring(i, EndBrakets - i + 1), (Math.Round(Math.Sqrt(ConvertStrToDouble(CalculateFormula(formula.Substring(i + 5, EndBrakets - (i + 5))))), 3)).ToString()).Trim();
                            }
                            else if (MessageBox.Show("Нет скобки!", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Hand) == DialogResult.OK)
                            {
                            }
                        }
                        else i = formula.Length;
                        // sin and sqrt restart the scan, and a call without its bracket or any other
                        // word starting with 's' ends it.
                        i = (formula != oldFormula) ? 0 : formula.Length;
                        break;

                    case 't':
                        if (formula.Substring(i, 3) == "tan")////TANGENS
                        {
                            int EndBrakets = 3 + i;
                            if (formula[EndBrakets] == '(')
                            {
                                int co = -1;
                                while (co != 0)
                                {
                                    EndBrakets++;
                                    if (formula[EndBrakets] == '(')
                                        co--;
                                    if (formula[EndBrakets] == ')')
                                        co++;
                                }
                                formula = formula.Replace(formula.Substring(i, EndBrakets - i + 1), (Math.Round(Math.Tan(ConvertStrToDouble(CalculateFormula(formula.Substring(i + 4, EndBrakets - (i + 4))))), 3)).ToString()).Trim();
                            }
                            else MessageBox.Show("Нет скобки!", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                        // tan follows the same rule as sin and cos: restart after a replaced call,
                        // otherwise end the scan.
                        i = (formula != oldFormula) ? 0 : formula.Length;
                        break;
                    default:
                        // Digits, separators, operators and other letters are passed over; only
                        // brackets and the function initials above act during the scan.
                        i++;
                        break;
                }
            }
            // After the scan, the remaining text is evaluated as plain arithmetic.
            return InBrackets(formula);
        }

        /// <summary>
        /// Splits off the first number and operator and evaluates everything to the right
        /// recursively. Operators therefore apply right to left with no precedence: "8-2-1" gives
        /// 8-(2-1) = 7 and "2*3+4" gives 2*(3+4) = 14. Each result is rounded to two decimals, and
        /// an expression with no operator is returned as it is.
        /// </summary>
        public string InBrackets(string expr)
        {
            string num1 = "";
            string num2 = "";
            string oper = "";
            string result = "";
            // ReadWord would stop at a leading minus, so it is removed first and put back in num1:
            // for "-3+1" num1 is "-3" and expr becomes "+1".
            if (expr[0] == '-')
            {
                expr = expr.Remove(0, 1);
                num1 = "-" + ReadWord(expr, "+-/*");
                // num1 is one character longer than the text taken from expr, because its minus
                // was already removed.
                expr = expr.Remove(0, num1.Length - 1);
            }
            else
            {
                num1 = ReadWord(expr, "+-/*");
                expr = expr.Remove(0, num1.Length);
            }

            if (expr != "")
            {
                oper = expr.Substring(0, 1);
                expr = expr.Remove(0, 1);

                // A minus right after the operator also leads here, so in "5*-2" the text "-2" is
                // evaluated as its own expression and the result is -10.
                if (expr.Contains("+") | expr.Contains("-") | expr.Contains("*") | expr.Contains("/"))
                {
                    num2 = InBrackets(expr);
                }
                else num2 = expr;
            }
            else return num1;
            switch (oper)
            {
                case "+":
                    // The rounded result goes back as text, and the next ConvertStrToDouble reads
                    // it whether ToString wrote '.' or ','.
                    result = (Math.Round(ConvertStrToDouble(num1) + ConvertStrToDouble(num2), 2)).ToString();
                    break;
                case "-":
                    result = (Math.Round(ConvertStrToDouble(num1) - ConvertStrToDouble(num2), 2)).ToString();
                    break;
                case "*":
                    result = (Math.Round(ConvertStrToDouble(num1) * ConvertStrToDouble(num2), 2)).ToString();
                    break;
                case "/":
                    result = (Math.Round(ConvertStrToDouble(num1) / ConvertStrToDouble(num2), 2)).ToString();
                    break;
                default:
                    result = expr;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Streams the XML file and appends one node per element under its enclosing element's
        /// node, with Name (the key) and Text both set to the element name. Element text becomes a
        /// child node of its element; under a Value element this is what GoToNode returns. The
        /// TreeView passed in is returned, and after an exception it holds whatever was built
        /// before it.
        /// </summary>
        public TreeView ReadXRIOFile(string FileName, TreeView result) //загрузка файла библиотеки в дерево
        {
            string str = "";
            bool custom = false;
            // Node of the element that is currently open; null at the top level.
            TreeNode Parent = null;

            XmlReaderSettings settings = new XmlReaderSettings();
            // Fragment conformance lets the file have more than one top-level element.
            settings.ConformanceLevel = ConformanceLevel.Fragment;
            settings.IgnoreWhitespace = true;
            settings.IgnoreComments = true;

            try
            {
                XmlReader r = XmlReader.Create(FileName, settings);
                while (r.Read())
                {

                    // An empty element such as <X/> has no EndElement, so its node is added and
                    // Parent steps straight back. At the top level the new root's Parent is null,
                    // which keeps Parent null. The Id naming below does not apply here.
                    if (r.IsEmptyElement == true)
                    {
                        str = r.Name;
                        if (Parent == null)
                        {
                            Parent = result.Nodes.Add(str, str);
                            Parent = Parent.Parent;
                        }
                        else
                        {
                            Parent = Parent.Nodes.Add(str, str);
                            Parent = Parent.Parent;
                        }
                    }
                    else
                        switch (r.NodeType)
                        {
                            case XmlNodeType.Attribute:
                                continue;
                            case XmlNodeType.Element:
                                {
                                    str = r.Name;
                                    // custom turns on at a CUSTOM element and off at an RIO
                                    // element; in between, elements with attributes are named by
                                    // their Id attribute instead of their element name.
                                    if (str.ToUpper() == "CUSTOM") custom = true;
                                    if (str.ToUpper() == "RIO") custom = false;
                                    if (custom)
                                    {
                                        if (r.AttributeCount != 0)
                                            str = r.GetAttribute("Id");
                                    }
                                    if (Parent == null)
                                    {
                                        Parent = result.Nodes.Add(str, str);
                                    }
                                    else
                                    {
                                        Parent = Parent.Nodes.Add(str, str);
                                    }
                                    // Descends: later elements and text become children of this
                                    // node until its EndElement.
                                    continue;
                                }
                            case XmlNodeType.EndElement:
                                {
                                    str = r.Name;
                                    if (Parent != null)
                                        Parent = Parent.Parent;
                                    break;
                                }
                            case XmlNodeType.Text:
                                {
                                    str = r.Value;
                                    // Text is added under the current element. Text outside any
                                    // element meets a null Parent, which throws here and ends the
                                    // read in the catch below.
                                    if (str != null) Parent.Nodes.Add(str, str);
                                    break;
                                }
                        }
                }
                r.Close();
            }
            catch (Exception e)
            {
                // The stack trace is shown as the message text and the exception message as the
                // caption.
                MessageBox.Show(e.StackTrace, e.Message, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            return result;
        }
    }


}
