<%@ Page Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" Inherits="feedback" ValidateRequest="false" %>
<%@ Register Src="news00.ascx" TagName="news00" TagPrefix="uc1" %>
<asp:Content ContentPlaceHolderID="main" runat="server">
<h2><%=title%></h2>
<form method="post" action="feedback.aspx"><input type="hidden" name="action" value="add" />
<p>联系人 <input name="lxr" /> 电话 <input name="tel" /> 邮箱 <input name="email" /> 公司 <input name="company" /></p>
<p><textarea name="content" rows="5" cols="60"></textarea></p>
<p><input type="submit" value="提交" /></p>
</form>
<asp:Repeater ID="RepeaterN" runat="server"><ItemTemplate>
<div><b><%#Eval("lxr")%></b> <%#Eval("addtime", "{0:yyyy-MM-dd}")%><p><%#Eval("content")%></p></div>
</ItemTemplate></asp:Repeater>
<span id="PageSpan" runat="server"></span>
<uc1:news00 ID="News9" runat="server" />
</asp:Content>
