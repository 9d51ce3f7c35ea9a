/*
 * Defines three expandable designer property types, each holding four icon border colours and a
 * background colour whose starting values come from field initializers. The types differ only in
 * those starting colours. IcoOverStyle starts with white top and left edges and grey bottom and
 * right edges. IcoClickStyle swaps them. IcoOutStyle uses one flat grey on every edge over a
 * lighter background. Each ToString returns "none", so the collapsed property row shows that word
 * instead of the colours.
 */
using System.ComponentModel;
using System.Drawing;
using System.Web.UI.WebControls;

namespace DotNetTextBox
{
	/// <summary>
	/// The expandable converter lets a designer open this object and edit each colour separately;
	/// NotifyParentProperty on each colour makes such an edit count as a change to the owning
	/// property.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public sealed class IcoOverStyle
		{
		/// <summary>
		/// Color.FromName gives a named colour, so IsNamedColor is true here, unlike the FromArgb
		/// values below.
		/// </summary>
		Color lc = Color.FromName("White");
		[
		Category("控件菜单栏"),
		Description("图标左边框颜色。"),
		DefaultValue("#FFFFFF"),
		NotifyParentProperty(true),
		TypeConverter(typeof(System.Web.UI.WebControls.WebColorConverter)),
		Bindable(true)
		]
		public Color LeftColor 
		{
			get {
				return lc;
			}
			set {
				lc = value;
			}
		}
		/// <summary>
		/// RGB 153,153,153 is the grey used for the shaded edges; the setters store any Color,
		/// including Color.Empty, without checks.
		/// </summary>
		Color rc = Color.FromArgb(153,153,153);
		[
		Category("控件菜单栏"),
		Description("图标右边框颜色。"),
		DefaultValue("#999999"),
		NotifyParentProperty(true),
		TypeConverter(typeof(System.Web.UI.WebControls.WebColorConverter)),
		Bindable(true)
		]
		public Color RightColor 
		{
			get {
				return rc;
			}
			set {
				rc = value;
			}
		}

		Color tc = Color.FromName("White");
		[
		Category("控件菜单栏"),
		Description("图标顶边框颜色。"),
		DefaultValue("#FFFFFF"),
		NotifyParentProperty(true),
		TypeConverter(typeof(System.Web.UI.WebControls.WebColorConverter)),
		Bindable(true)
		]
		public Color TopColor 
		{
			get {
				return tc;
			}
			set {
				tc = value;
			}
		}

		Color dc = Color.FromArgb(153,153,153);
		[
		Category("控件菜单栏"),
		Description("图标底边框颜色。"),
		DefaultValue("#999999"),
		NotifyParentProperty(true),
		TypeConverter(typeof(System.Web.UI.WebControls.WebColorConverter)),
		Bindable(true)
		]
		public Color BottomColor 
		{
			get {
				return dc;
			}
			set {
				dc = value;
			}
		}

		/// <summary>
		/// The background starts at the same RGB 221,221,221 grey that IcoClickStyle uses.
		/// </summary>
		Color bc = Color.FromArgb(221,221,221);
		[
		Category("控件菜单栏"),
		Description("图标背景颜色。"),
		DefaultValue("#DDDDDD"),
		NotifyParentProperty(true),
		TypeConverter(typeof(System.Web.UI.WebControls.WebColorConverter)),
		Bindable(true)
		]
		public Color BackColor 
		{
			get {
				return bc;
			}
			set {
				bc = value;
			}
		}

        /// <summary>
        /// 返回使用此 IcoOverStyle 对象的属性进行配置的字符串表示形式。
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Returning a constant keeps the designer's summary text the same whatever colours are
            // set.
            return "none";   //正常显示样式
        }
	}
	/// <summary>
	/// Same five colours as IcoOverStyle with the edges swapped: left and top start grey, right and
	/// bottom start white.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public sealed class IcoClickStyle
		{
		Color lc = Color.FromArgb(153,153,153);
		[
		Category("控件菜单栏"),
		Description("图标左边框颜色。"),
		DefaultValue("#FFFFFF"),
		NotifyParentProperty(true),
		TypeConverter(typeof(System.Web.UI.WebControls.WebColorConverter)),
		Bindable(true)
		]
		public Color LeftColor 
		{
			get {
				return lc;
			}
			set {
				lc = value;
			}
		}
		Color rc = Color.FromName("White");
		[
		Category("控件菜单栏"),
		Description("图标右边框颜色。"),
		DefaultValue("#999999"),
		NotifyParentProperty(true),
		TypeConverter(typeof(System.Web.UI.WebControls.WebColorConverter)),
		Bindable(true)
		]
		public Color RightColor 
		{
			get {
				return rc;
			}
			set {
				rc = value;
			}
		}

		Color tc = Color.FromArgb(153,153,153);
		[
		Category("控件菜单栏"),
		Description("图标顶边框颜色。"),
		DefaultValue("#FFFFFF"),
		NotifyParentProperty(true),
		TypeConverter(typeof(System.Web.UI.WebControls.WebColorConverter)),
		Bindable(true)
		]
		public Color TopColor 
		{
			get {
				return tc;
			}
			set {
				tc = value;
			}
		}

		Color dc = Color.FromName("White");
		[
		Category("控件菜单栏"),
		Description("图标底边框颜色。"),
		DefaultValue("#999999"),
		NotifyParentProperty(true),
		TypeConverter(typeof(System.Web.UI.WebControls.WebColorConverter)),
		Bindable(true)
		]
		public Color BottomColor 
		{
			get {
				return dc;
			}
			set {
				dc = value;
			}
		}

		Color bc = Color.FromArgb(221,221,221);
		[
		Category("控件菜单栏"),
		Description("图标背景颜色。"),
		DefaultValue("#DDDDDD"),
		NotifyParentProperty(true),
		TypeConverter(typeof(System.Web.UI.WebControls.WebColorConverter)),
		Bindable(true)
		]
		public Color BackColor 
		{
			get {
				return bc;
			}
			set {
				bc = value;
			}
		}

        /// <summary>
        /// 返回使用此 IcoClickStyle 对象的属性进行配置的字符串表示形式。
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return "none";   //正常显示样式
        }
	}
	/// <summary>
	/// Unlike the other two, every edge starts at RGB 221,221,221 and the background at the lighter
	/// 239,239,239, so no edge stands out from another.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public sealed class IcoOutStyle
		{
		Color lc = Color.FromArgb(221,221,221);
		[
		Category("控件菜单栏"),
		Description("图标左边框颜色。"),
		DefaultValue("#DDDDDD"),
		NotifyParentProperty(true),
		TypeConverter(typeof(System.Web.UI.WebControls.WebColorConverter)),
		Bindable(true)
		]
		public Color LeftColor 
		{
			get {
				return lc;
			}
			set {
				lc = value;
			}
		}
		Color rc = Color.FromArgb(221,221,221);
		[
		Category("控件菜单栏"),
		Description("图标右边框颜色。"),
		DefaultValue("#DDDDDD"),
		NotifyParentProperty(true),
		TypeConverter(typeof(System.Web.UI.WebControls.WebColorConverter)),
		Bindable(true)
		]
		public Color RightColor 
		{
			get {
				return rc;
			}
			set {
				rc = value;
			}
		}

		Color tc = Color.FromArgb(221,221,221);
		[
		Category("控件菜单栏"),
		Description("图标顶边框颜色。"),
		DefaultValue("#DDDDDD"),
		NotifyParentProperty(true),
		TypeConverter(typeof(System.Web.UI.WebControls.WebColorConverter)),
		Bindable(true)
		]
		public Color TopColor 
		{
			get {
				return tc;
			}
			set {
				tc = value;
			}
		}

		Color dc = Color.FromArgb(221,221,221);
		[
		Category("控件菜单栏"),
		Description("图标底边框颜色。"),
		DefaultValue("#DDDDD"),
		NotifyParentProperty(true),
		TypeConverter(typeof(System.Web.UI.WebControls.WebColorConverter)),
		Bindable(true)
		]
		public Color BottomColor 
		{
			get {
				return dc;
			}
			set {
				dc = value;
			}
		}

		Color bc = Color.FromArgb(239,239,239);
		[
		Category("控件菜单栏"),
		Description("图标背景颜色。"),
		DefaultValue("#EFEFEF"),
		NotifyParentProperty(true),
		TypeConverter(typeof(System.Web.UI.WebControls.WebColorConverter)),
		Bindable(true)
		]
		public Color BackColor 
		{
			get {
				return bc;
			}
			set {
				bc = value;
			}
		}

        /// <summary>
        /// 返回使用此 IcoOutStyle 对象的属性进行配置的字符串表示形式。
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Like the other two classes, this reports "none" whatever the colours are.
            return "none";   //正常显示样式
        }
	}
}
