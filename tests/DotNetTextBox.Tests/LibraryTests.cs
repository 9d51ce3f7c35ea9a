/*
 * Tests two library types on their own: CustomFont must print as "name, size in points" and fall
 * back to its three-name default list when its name is cleared, and RegMaker must reject both an
 * unissued key and an empty string.
 */
using System;
using System.Web.UI.WebControls;
using DotNetTextBox;
using Xunit;

namespace DotNetTextBox.Tests
{
	/// <summary>
	/// LibraryTests 的摘要说明。
	/// </summary>
	public class LibraryTests
	{
		[Fact]
		public void CustomFontDescribesItselfAsThePropertyGridShowsIt()
		{
			CustomFont font = new CustomFont();
			Assert.Equal("宋体, 9pt", font.ToString());

			font.Name = "Arial";
			font.Size = FontUnit.Point(12);
			Assert.Equal("Arial, 12pt", font.ToString());

			//空字体名回到默认字体
			font.Name = "";
			Assert.Equal(new string[] { "宋体", "Verdana", "Arial" }, font.Names);
			// Null is refused with an exception instead of being treated like the empty name.
			Assert.Throws<ArgumentNullException>(() => font.Name = null);
		}

		[Fact]
		public void RegMakerRefusesMadeUpAndEmptyKeys()
		{
			RegMaker reg = new RegMaker("user", 127001);
			Assert.False(reg.ValidateRegCode("ABCD-EFGH-JKMN-PQRT-UVWX-YZ12"));
			Assert.False(reg.ValidateRegCode(""));
		}
	}
}
