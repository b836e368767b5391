<%@ Page Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" Inherits="about" %>
<asp:Content ContentPlaceHolderID="main" runat="server">
<img src="<%=img1%>" alt="<%=classname%>" />
<ul><asp:Repeater ID="R1" runat="server"><ItemTemplate><li><a href="about.aspx?id=<%#Eval("classid")%>"><%#Eval("classname")%></a></li></ItemTemplate></asp:Repeater></ul>
<h2><%=classname%></h2>
<h1><%=title%></h1>
<div><%=content%></div>
</asp:Content>
