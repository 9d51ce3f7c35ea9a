/*
 * Enumerates thirteen named modes, valued 0 to 12 in declaration order.
 */
namespace DotNetTextBox
{
	public enum ModeType
	{
		标准模式,
		论坛模式1,
		论坛模式2,
		论坛模式3,
        邮件模式,
		新闻模式1,
		新闻模式2,
		办公模式1,
		办公模式2,
		记事本模式,
		最小化模式,
		综合模式1,
		综合模式2
	}
}
