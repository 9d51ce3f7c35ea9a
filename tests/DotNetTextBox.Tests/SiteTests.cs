/*
 * Runs end-to-end tests against a live copy of the site. SiteFixture finds the repository root by
 * walking up to serve.sh, starts the server on port 18080 and blocks until uploadfile.aspx
 * answers. xUnit shares that one fixture across SiteTests and disposes of it after them. Upload
 * reproduces a browser postback, and Saved counts the files on disk so tests can check what the
 * page wrote.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace DotNetTextBox.Tests
{
	/// <summary>
	/// SiteFixture 的摘要说明：用 serve.sh 在自己的端口上启动站点，测试完后停止。
	/// </summary>
	public class SiteFixture : IDisposable
	{
		public const string Url = "http://127.0.0.1:18080/";
		public readonly string Root;
		public readonly HttpClient Client = new HttpClient();
		private Process serve;

		public SiteFixture()
		{
			string dir = AppDomain.CurrentDomain.BaseDirectory;
			// TrimEnd strips any trailing slash so GetDirectoryName returns the parent rather than
			// the same directory.
			while (!File.Exists(Path.Combine(dir, "serve.sh")))
			{
				dir = Path.GetDirectoryName(dir.TrimEnd('/'));
			}
			Root = Path.Combine(dir, "src", "DotNetTextBox");
			serve = Process.Start(new ProcessStartInfo("bash", Path.Combine(dir, "serve.sh") + " 18080") { UseShellExecute = false });
			// The filter catches failures only while i < 120. With 500 ms sleeps, the site gets
			// about a minute to start before the last error propagates.
			for (int i = 0; ; i++)
			{
				try
				{
					Client.GetStringAsync(Url + "uploadfile.aspx").Wait();
					return;
				}
				catch (Exception) when (i < 120)
				{
					Thread.Sleep(500);
				}
			}
		}

		public void Dispose()
		{
			// Sends the default kill signal to the bash process by its id, then waits for that
			// process to end.
			Process.Start("kill", serve.Id.ToString()).WaitForExit();
			serve.WaitForExit();
		}
	}

	/// <summary>
	/// SiteTests 的摘要说明。
	/// </summary>
	public class SiteTests : IClassFixture<SiteFixture>
	{
		private SiteFixture site;

		public SiteTests(SiteFixture site)
		{
			this.site = site;
		}

		private string Get(string page)
		{
			return site.Client.GetStringAsync(SiteFixture.Url + page).Result;
		}

		//先取得页面，再带着 __VIEWSTATE 和 __EVENTVALIDATION 提交上传表单
		private string Upload(string name, byte[] data)
		{
			string page = Get("uploadfile.aspx");
			MultipartFormDataContent form = new MultipartFormDataContent();
			foreach (string field in new string[] { "__VIEWSTATE", "__EVENTVALIDATION" })
			{
				// Each value is copied from a fresh GET of the page. If a field is absent,
				// Groups[1] of the failed match is empty, so an empty value is posted.
				form.Add(new StringContent(Regex.Match(page, "id=\"" + field + "\" value=\"([^\"]*)\"").Groups[1].Value), field);
			}
			// A null name leaves out the file part entirely, which the page reports as no file
			// chosen.
			if (name != null)
			{
				form.Add(new ByteArrayContent(data), "upload_file", name);
			}
			// Posting Button1's value marks it as the clicked button, so the server runs its click
			// handler.
			form.Add(new StringContent("上传"), "Button1");
			return site.Client.PostAsync(SiteFixture.Url + "uploadfile.aspx", form).Result.Content.ReadAsStringAsync().Result;
		}

		private int Saved()
		{
			string dir = Path.Combine(site.Root, WebEditor.uploadurl);
			return Directory.Exists(dir) ? Directory.GetFiles(dir).Length : 0;
		}

		[Fact]
		public void AllowedFileIsSavedAndItsUrlHandedToTheEditor()
		{
			// The GUID makes the content unique, so the byte comparison cannot match an older
			// file.
			byte[] data = Encoding.ASCII.GetBytes("DotNetTextBox " + Guid.NewGuid());
			string html = Upload("a.txt", data);
			Match url = Regex.Match(html, @"<script>parent\.sBody\.value\+='(upload/\d+\.txt)'</script>");
			Assert.True(url.Success, html);
			Assert.Contains("成功上传文件，请点击'插入'加入编辑控件！", html);
			Assert.DoesNotContain("type=\"file\"", html);
			Assert.Equal(data, File.ReadAllBytes(Path.Combine(site.Root, url.Groups[1].Value)));
		}

		[Fact]
		public void RefusedUploadsShowTheirMessageAndSaveNothing()
		{
			int before = Saved();
			Assert.Contains("请先选择一个文件再点上传。", Upload(null, null));
			Assert.Contains("错误：需要上传的文件类型已被禁止上传！", Upload("a.exe", new byte[] { 1 }));
			Assert.Contains("错误：上传文件不能为0字节的空文件！", Upload("a.txt", new byte[0]));
			// One byte over 1024 × 1024, which is just past the 1024 KB in WebEditor.limit.
			Assert.Contains("错误：文件大小不能超过1024KB！", Upload("a.zip", new byte[1024 * 1024 + 1]));
			Assert.Equal(before, Saved());
		}

		[Fact]
		public void ExampleShowsServerCodeAndRefusesMadeUpKey()
		{
			string html = Get("example.aspx?name=user&key=ABCD-EFGH-JKMN-PQRT-UVWX-YZ12");
			// 127001 is the same number LibraryTests passes to RegMaker; False is the key check
			// result.
			Assert.Contains("<p>127001</p>", html);
			Assert.Contains("<p>False</p>", html);
			Assert.Contains("<p>False</p>", Get("example.aspx"));
		}
	}
}
