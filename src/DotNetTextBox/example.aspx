<%@ Page language="c#" %>
<%@ Import Namespace="DotNetTextBox" %>
<html>
<body>
<textarea id="sBody"></textarea>
<iframe src="uploadfile.aspx"></iframe>
<% string code = new WebIP().GetWebIP(); %>
<p><%= code %></p>
<p><%= new RegMaker(Request.QueryString["name"] ?? "", long.Parse(code)).ValidateRegCode(Request.QueryString["key"] ?? "") %></p>
<p><%= new CustomFont() %></p>
</body>
</html>
