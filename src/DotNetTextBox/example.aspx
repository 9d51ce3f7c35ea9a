<%@ Page language="c#" %>
<%@ Import Namespace="DotNetTextBox" %>
<html>
<body>
<textarea id="sBody"></textarea>
<iframe src="uploadfile.aspx"></iframe>
<p><%= new WebIP().GetWebIP() %></p>
<p><%= new RegMaker(Request.QueryString["name"] ?? "", long.Parse(new WebIP().GetWebIP())).ValidateRegCode(Request.QueryString["key"] ?? "") %></p>
<p><%= new CustomFont() %></p>
</body>
</html>
