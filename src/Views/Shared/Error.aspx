<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8"><title>Error</title></head>
<body class="empty"><h1>Error</h1><p>Ocurrió un error al procesar la solicitud.</p></body>
</html>
