<%@ Page Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" Inherits="newsshow" %>
<asp:Content ContentPlaceHolderID="main" runat="server">
<img src="<%=img1%>" alt="" />
<ul><asp:Repeater ID="R1" runat="server"><ItemTemplate><li><a href="news.aspx?id=<%#Eval("classid")%>"><%#Eval("classname")%></a></li></ItemTemplate></asp:Repeater></ul>
<h2><%=classname%></h2>
<h1><%=title%></h1>
<p>日期：<%=addtime%> 点击：<%=dj%></p>
<div><%=content%></div>
<p>上一篇：<a href="newsshow.aspx?id=<%=id11%>"><%=title1%></a><%=t1%></p>
<p>下一篇：<a href="newsshow.aspx?id=<%=id22%>"><%=title2%></a><%=t2%></p>
</asp:Content>
