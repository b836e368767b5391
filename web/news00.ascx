<%@ Control Language="C#" AutoEventWireup="true" Inherits="news00" %>
<ul class="latest-news"><asp:Repeater ID="R4" runat="server"><ItemTemplate><li><a href="newsshow.aspx?id=<%#Eval("wenzhangid")%>"><%#trim(Eval("title").ToString(), 20)%></a></li></ItemTemplate></asp:Repeater></ul>
