<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage<System.Web.Mvc.HandleErrorInfo>" %>
<%-- Stands alone, without Site.Master, so that an error in the layout's menu still shows this page. --%>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>Error</title>
    <link href="/Content/CSS/Site.css" rel="Stylesheet" type="text/css" />
</head>
<body>
    <div id="header"><h1>Gambling</h1></div>
    <div id="main">
        <h2>Error</h2>
        <p>Se produjo un error al procesar su solicitud.</p>
        <% if (Model != null) { %>
        <p>Página: <%= Html.Encode(Model.ControllerName) %> / <%= Html.Encode(Model.ActionName) %></p>
        <% } %>
        <p><a href="/">Volver al inicio</a></p>
    </div>
</body>
</html>
