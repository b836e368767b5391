<%@ Page Language="C#" AutoEventWireup="true" Inherits="show" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>数据导出</title></head>
<body><p>show.aspx?table=class, show.aspx?table=wenzhang&amp;id1=…&amp;wenzhangid=…</p></body>
</html>
