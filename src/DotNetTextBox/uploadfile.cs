/*
 * Handles a file upload postback. upload rejects a missing file, an extension not listed in
 * WebEditor.filter, and an empty or oversized file. Otherwise it saves the file under
 * WebEditor.uploadurl with a time-plus-random name and writes a script that appends the file's URL
 * to the parent frame's sBody field.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace DotNetTextBox
{
	/// <summary>
	/// uploadfile 的摘要说明。
	/// </summary>
	public class uploadfile : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.HtmlControls.HtmlInputFile upload_file;
		protected System.Web.UI.WebControls.Label Info;

		protected void upload(Object sender, EventArgs e)
		{
			string ext="";
			int err=0;
			bool typechk=true;

			// Names shorter than three characters are treated as no selection.
			if (upload_file.PostedFile==null || upload_file.PostedFile.FileName.Length<3)
			{
				this.Info.Text="请先选择一个文件再点上传。";
				err=1;
			}
			else
			{
				//得到上传文件的扩展名
				string[] s1=upload_file.PostedFile.FileName.Split('\\');
				// For a posted name like C:\docs\Photo.JPG this yields Photo.JPG and ext "jpg"; a
				// name without a dot makes the whole name the extension.
				string fn=s1[s1.Length-1];
				string[] s2=fn.Split('.');
				ext=s2[s2.Length-1].ToLower();

				// typechk stays true unless ext matches a filter entry case-insensitively, so the
				// filter acts as a list of allowed extensions.
				for(int i=0;i<WebEditor.filter.Length;i++)
				{
					if (ext==WebEditor.filter[i].ToLower())
					{
						typechk=false;
						break;
					}
				}

				if (typechk==true)
				{
					this.Info.Text="错误：需要上传的文件类型已被禁止上传！";
					err=1;
				}

				//检查文件大小
				if (upload_file.PostedFile.ContentLength==0)
				{
					this.Info.Text="错误：上传文件不能为0字节的空文件！";
					err=1;
				}
				//再判断文件大小限制
				else if (upload_file.PostedFile.ContentLength>WebEditor.limit*1024) 
				{
					this.Info.Text="错误：文件大小不能超过"+WebEditor.limit+"KB！";
					err=1;
				}
			}

			if (err==0)
			{
				string savepath = Server.MapPath(WebEditor.uploadurl);

				//检查文件夹是否存在，不存在就创建
				if (!System.IO.Directory.Exists(savepath))
				{
					System.IO.Directory.CreateDirectory(savepath);
				}

				//为新上传的文件生成文件名，以防止同名文件的重复
                string newy = ""+DateTime.Now.Year;
                string newm = ""+DateTime.Now.Month;
                string newd = ""+DateTime.Now.Day;
                string newh = ""+DateTime.Now.Hour;
                string newi = ""+DateTime.Now.Minute;
                string news = ""+DateTime.Now.Second;
			
				// Date parts are joined without zero padding, then Random.Next(1000) appends 0 to
				// 999 before the extension.
				string newfilename=newy+newm+newd+newh+newi+news;

				Random ran = new Random();
				newfilename += ran.Next(1000);
				newfilename = newfilename + "." + ext;

				//返回给编辑控件的图片文件URL
				string UpPath=WebEditor.uploadurl + "/" + newfilename;

				//保存文件的路径
				newfilename = savepath + "/" + newfilename;

				//保存文件
				upload_file.PostedFile.SaveAs(newfilename);
				
				// The returned URL is relative to the upload folder setting, not the physical save
				// path.
				Response.Write("<script>parent.sBody.value+='"+UpPath+"'</script>");
				
				this.upload_file.Visible=false;
				
				this.Button1.Visible=false;
				this.Info.Text="成功上传文件，请点击'插入'加入编辑控件！";
				this.Info.Visible=true;
			}
			else
			{
				this.Info.Visible=true;
			}
		}
	}
}
