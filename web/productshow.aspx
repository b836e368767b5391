<%@ Page Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" Inherits="productshow" %>
<%@ Register Src="news00.ascx" TagName="news00" TagPrefix="uc1" %>
<asp:Content ContentPlaceHolderID="main" runat="server">
<ul><asp:Repeater ID="R1" runat="server" OnItemDataBound="R1_ItemDataBound"><ItemTemplate>
<li><a href="product.aspx?id=<%#Eval("classid")%>"><%#Eval("classname")%></a>
<ul><asp:Repeater ID="Repeater2" runat="server"><ItemTemplate><li><a href="product.aspx?id=<%#Eval("id")%>&amp;id2=<%#Eval("classid")%>"><%#Eval("classname")%></a></li></ItemTemplate></asp:Repeater></ul></li>
</ItemTemplate></asp:Repeater></ul>
<h2><%=classname%></h2>
<h1><%=title%></h1>
<img src="<%=img1%>" alt="" /> <img src="<%=img2%>" alt="" />
<p><%=t1%></p>
<p><%=t2%></p>
<div><%=content%></div>
<div><%=content1%></div>
<uc1:news00 ID="News9" runat="server" />
</asp:Content>
