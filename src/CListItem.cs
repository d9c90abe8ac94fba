/*
 * A serializable text and value pair for list entries. ToString returns the text, so controls that
 * display items through ToString show it.
 */
using System;

namespace Ping.EntityFramework.Common
{
    /// <summary>
    /// 列表单项信息
    /// </summary>
    [Serializable]
    public class CListItem
    {
        /// <summary>
        /// 显示的内容
        /// </summary>
        private string _text;
        /// <summary>
        /// 显示的内容
        /// </summary>
        public string Text
        {
            get { return this._text; }
            set { this._text = value; }
        }

        /// <summary>
        /// 对应显示内容的值(code)
        /// </summary>
        private string _value;
        /// <summary>
        /// 对应显示内容的值(code)
        /// </summary>
        public string Value
        {
            get { return this._value; }
            set { this._value = value; }
        }

        /// <summary>
        /// 默认无参构造函数
        /// </summary>
        public CListItem() { }

        /// <summary>
        /// 带参数的构造函数的初始化
        /// </summary>
        public CListItem(string text, string value)
        {
            Text = text;
            Value = value;
        }
        /// <summary>
        /// 带参数的构造函数的初始化
        /// </summary>
        public CListItem(string text)
        {
            // With one argument the text doubles as the value; for example, new CListItem("A") has
            // both Text and Value equal to "A".
            Text = text;
            Value = text;
        }
        /// <summary>
        /// 重载ToString方法使其返回Text
        /// </summary>
        /// <returns>Text</returns>
        public override string ToString()
        {
            // Text must be set first: an item from the parameterless constructor has a null Text,
            // so this call throws.
            return Text.ToString();
        }
    }
}
