<%@ Page Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" Inherits="photo" %>
<asp:Content ContentPlaceHolderID="main" runat="server">
<ul><asp:Repeater ID="R1" runat="server" OnItemDataBound="R1_ItemDataBound"><ItemTemplate>
<li><a href="photo.aspx?id=<%#Eval("classid")%>"><%#Eval("classname")%></a>
<ul><asp:Repeater ID="Repeater2" runat="server"><ItemTemplate><li><a href="photo.aspx?id=<%#Eval("id")%>&amp;id2=<%#Eval("classid")%>"><%#Eval("classname")%></a></li></ItemTemplate></asp:Repeater></ul></li>
</ItemTemplate></asp:Repeater></ul>
<h2><%=classname%></h2>
<ul><asp:Repeater ID="RepeaterN" runat="server"><ItemTemplate>
<li><a href="<%#Eval("img1")%>"><img src="<%#Eval("img1")%>" alt="" /><%#Eval("title")%></a></li>
</ItemTemplate></asp:Repeater></ul>
<span id="PageSpan" runat="server"></span>
</asp:Content>
