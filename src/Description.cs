/*
 * Builds a text message piece by piece, putting a separator only between parts, and can remember a
 * starting prefix so callers can tell whether anything was added after it. Overloads take either a
 * plain string or another Description, and either a string or a Separator enum as the separator.
 * Enum separators become text through ToDescription, and every overload ends in Append(string,
 * string). The line-start and line-end variants attach the NewLine separator's text to the value
 * before the ordinary separator logic runs.
 */
using System.ComponentModel;
using System.Linq;
using System.Text;

namespace FENBEVO.IDBCommon
{
    public class Description
    {
        private StringBuilder _description { get; set; }

        private StringBuilder _descriptionInitial { get; set; }

        public Description()
        {
            _description = new StringBuilder();
            _descriptionInitial = new StringBuilder();
        }

        /// <summary>
        /// With isPrefix true, the starting text is also stored as the initial value that IsValid
        /// compares against. With false, the initial value stays empty, so any non-empty text
        /// counts as valid, including the starting text itself.
        /// </summary>
        public Description(string description, bool isPrefix = false)
        {
            _description = new StringBuilder(description);
            _descriptionInitial = isPrefix ? new StringBuilder(description) : new StringBuilder();
        }

        /// <summary>
        /// Null or empty values are dropped, and a separator is written before a value only when
        /// text already exists. Starting empty, Append("a", ",") gives "a", and a following
        /// Append("b", ",") gives "a,b".
        /// </summary>
        public void Append(string value, string separator = "")
        {
            if (string.IsNullOrEmpty(value))
            {
                return;
            }

            if (_description.Length == 0)
            {
                _description.Append(value ?? "");
                return;
            }

            _description.Append(separator + value);
        }

        /// <summary>
        /// 追加新行
        /// </summary>
        public void Append(Description value, string separator = "")
        {
            Append(value.ToString(), separator);
        }

        public void AppendStartLine(string value, string separator = "")
        {
            // The newline text goes in front of the value, so on non-empty text the result is
            // existing text, then separator, then newline, then value. On empty text the result
            // starts with the newline.
            value = Separator.NewLine.ToDescription() + value;

            Append(value, separator);
        }

        public void AppendEndLine(string value, string separator = "")
        {
            value = value + Separator.NewLine.ToDescription();

            Append(value, separator);
        }

        public void Append(Description value, Separator separator)
        {
            Append(value.ToString(), separator);
        }

        public void AppendStartLine(Description value, Separator separator)
        {
            AppendStartLine(value.ToString(), separator);
        }

        public void AppendEndLine(Description value, Separator separator)
        {
            AppendEndLine(value.ToString(), separator);
        }

        public void Append(string value, Separator separator)
        {
            Append(value, separator.ToDescription());
        }

        public void AppendStartLine(string value, Separator separator)
        {
            AppendStartLine(value, separator.ToDescription());
        }

        public void AppendEndLine(string value, Separator separator)
        {
            AppendEndLine(value, separator.ToDescription());
        }

        /// <summary>
        /// A Description made with isPrefix and never appended to returns false, because its text
        /// still equals the stored initial value.
        /// </summary>
        public bool IsValid()
        {
            //为空
            if (_description.Length == 0)
            {
                return false;
            }

            //无更新
            if (_descriptionInitial.Length != 0 && _descriptionInitial.ToString() == _description.ToString())
            {
                return false;
            }

            return true;
        }

        public override string ToString()
        {
            return _description.ToString();
        }
    }
}
