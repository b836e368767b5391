<%@ Page Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" Inherits="product" %>
<asp:Content ContentPlaceHolderID="main" runat="server">
<ul><asp:Repeater ID="R1" runat="server" OnItemDataBound="R1_ItemDataBound"><ItemTemplate>
<li><a href="product.aspx?id=<%#Eval("classid")%>"><%#Eval("classname")%></a>
<ul><asp:Repeater ID="Repeater2" runat="server"><ItemTemplate><li><a href="product.aspx?id=<%#Eval("id")%>&amp;id2=<%#Eval("classid")%>"><%#Eval("classname")%></a></li></ItemTemplate></asp:Repeater></ul></li>
</ItemTemplate></asp:Repeater></ul>
<form action="product.aspx">关键词 <input name="kw" /> <input type="submit" value="搜索" /></form>
<h2><%=classname%></h2>
<ul><asp:Repeater ID="RepeaterN" runat="server"><ItemTemplate>
<li><a href="productshow.aspx?id=<%#Eval("wenzhangid")%>"><img src="<%#Eval("img1")%>" alt="" /><%#Eval("title")%></a></li>
</ItemTemplate></asp:Repeater></ul>
<span id="PageSpan" runat="server"></span>
</asp:Content>
