/*
 * Holds a font choice as an expandable designer property. Names stores the list of family names,
 * and Name reads or replaces only its first entry. Names and Size both fall back to fixed defaults
 * when nothing usable is stored. ToString joins the first name and the size text.
 */
using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DotNetTextBox
{
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public sealed class CustomFont
		{
		[
		DefaultValue(""), 
		NotifyParentProperty(true), 
		Editor("System.Drawing.Design.FontNameEditor,System.Drawing.Design", typeof(System.Drawing.Design.UITypeEditor)), 
		TypeConverter(typeof(System.Drawing.FontConverter.FontNameConverter)), 
		Description("用于呈现控件的首选字体。"), 
		Category("Appearance"), 
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), 
		Bindable(true)
		]
			public string Name
		{
			get {
				string[] names = Names;
				// Names substitutes its default list when nothing is stored, so after Name = ""
				// this still returns the first default family rather than an empty string.
				if (names.Length > 0) {
					return names[0];
				}
				return string.Empty;
			}
			set {
				if (value == null) {
					throw new ArgumentNullException("value");
				}
				// An empty string clears the stored list so the defaults apply again; any other
				// value replaces the whole list with that one family.
				if (value.Length == 0) {
					Names = null;
				}
				else {
					Names = new string[] { value };
				}
			}
		}

		[
		NotifyParentProperty(true), 
		Category("Appearance"), 
		Description("用于呈现控件的字体序列。"), 
		TypeConverter(typeof(FontNamesConverter))
		]
		public string[] Names
		{
			get {
				// Null and a zero-length array both count as unset.
				if (m_Names != null && m_Names.Length > 0) {
					return m_Names;
				}
				return new string[] { "宋体", "Verdana", "Arial" };//默认字体
			}
			set {
				m_Names = value;
			}
		}

		private string[] m_Names;

        FontUnit size = FontUnit.Point(9);

        [
        NotifyParentProperty(true), 
        Bindable(true), 
        Category("Appearance"), 
        DefaultValue(typeof(FontUnit), ""), 
        Description("字体的大小。")
        ]
        public FontUnit Size
		{
			get {
				// An empty unit, such as FontUnit.Empty assigned through the setter, reads back as
				// 9 points, so callers never see an empty size.
				if (!size.IsEmpty) {
					return size;
				}
				return FontUnit.Point(9);//默认字体大小
			}
			set {
				size = value;
			}
		}

        /// <summary>
        /// 返回使用此 CustomFont 对象的属性进行配置的字符串表示形式。
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            string sSize = this.Size.ToString();
            string sName = this.Name;

            // With the default list and size this yields the first default family followed by ",
            // 9pt".
            if (sSize.Length != 0)
            {
                if (sName.Length != 0)
                {
                    sName += ", " + sSize;
                }
                else
                {
                    sName = sSize;
                }
            }

            return sName;
        }

        
	}
}
