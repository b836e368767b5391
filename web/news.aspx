<%@ Page Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" Inherits="news" %>
<asp:Content ContentPlaceHolderID="main" runat="server">
<ul><asp:Repeater ID="R1" runat="server"><ItemTemplate><li><a href="news.aspx?id=<%#Eval("classid")%>"><%#Eval("classname")%></a></li></ItemTemplate></asp:Repeater></ul>
<h2><%=classname%></h2>
<ul><asp:Repeater ID="RepeaterN" runat="server"><ItemTemplate>
<li><a href="newsshow.aspx?id=<%#Eval("wenzhangid")%>"><%#Eval("title")%></a> <%#Eval("addtime", "{0:yyyy-MM-dd}")%><p><%#trim(Eval("content").ToString(), 60)%></p></li>
</ItemTemplate></asp:Repeater></ul>
<span id="PageSpan" runat="server"></span>
</asp:Content>
