<%@ Page Language="C#" MasterPageFile="~/MasterPage.master" AutoEventWireup="true" Inherits="_Default" %>
<asp:Content ContentPlaceHolderID="main" runat="server">
<div id="banner"><asp:Repeater ID="Rflash" runat="server"><ItemTemplate><a href="<%#Eval("url")%>"><img src="<%#Eval("img")%>" alt="<%#Eval("title")%>" /></a></ItemTemplate></asp:Repeater></div>
<div id="banner-nav"><asp:Repeater ID="Rflash1" runat="server"><ItemTemplate><span><%#Container.ItemIndex + 1%> <%#Eval("title")%></span></ItemTemplate></asp:Repeater></div>
<h2>公司简介</h2>
<div><%=about%></div>
<h2>案例效果</h2>
<asp:Repeater ID="R2" runat="server"><ItemTemplate><a href="productshow.aspx?id=<%#Eval("wenzhangid")%>"><img src="<%#Eval("img1")%>" alt="" /><%#Eval("title")%></a></ItemTemplate></asp:Repeater>
<div id="photos"><script>
var titles = '<%=titles%>'.split('|'), imgs = '<%=imgs%>'.split('|'), urls = '<%=urls%>'.split('|');
for (var i = 0; imgs[0] && i < imgs.length; i++) document.write('<a href="' + urls[i] + '"><img src="' + imgs[i] + '" alt="' + titles[i] + '" /></a>');
</script></div>
</asp:Content>
