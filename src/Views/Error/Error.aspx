<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage" %>
<%-- ErrorController.NotFound: the catch-all route sends every unknown URL here. --%>
<% Response.StatusCode = 404; %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>Página no encontrada</title>
    <link href="/Content/CSS/Site.css" rel="Stylesheet" type="text/css" />
</head>
<body>
    <div id="header"><h1>Gambling</h1></div>
    <div id="main">
        <h2>Página no encontrada</h2>
        <p>La página solicitada no existe: <%= Html.Encode(Request.Url.AbsolutePath) %></p>
        <p><a href="/">Volver al inicio</a></p>
    </div>
</body>
</html>
