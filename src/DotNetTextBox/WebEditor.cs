namespace DotNetTextBox
{
	/// <summary>
	/// WebEditor 的摘要说明。
	/// </summary>
	public class WebEditor
	{
		//允许上传的文件扩展名
		public static string[] filter = new string[] { "gif", "jpg", "jpeg", "png", "bmp", "txt", "zip", "rar" };
		//上传文件大小限制（KB）
		public static int limit = 1024;
		//上传文件保存的文件夹
		public static string uploadurl = "upload";
	}
}
