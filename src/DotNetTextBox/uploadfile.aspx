<%@ Page language="c#" Inherits="DotNetTextBox.uploadfile" %>
<html>
<body>
<form runat="server" enctype="multipart/form-data">
<input type="file" id="upload_file" runat="server">
<asp:Button id="Button1" Text="上传" OnClick="upload" runat="server" />
<asp:Label id="Info" Visible="false" runat="server" />
</form>
</body>
</html>
