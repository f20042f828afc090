<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl" %>
<tr><th>Apuesta</th><th>Visitante</th><th>Local</th><th>Spread visit.</th><th>Spread local</th><th>Total</th><th>Total visit.</th>
    <th>Total local</th><th>Precio más</th><th>Precio menos</th><th>Más visit.</th><th>Más local</th><th>Menos visit.</th>
    <th>Menos local</th><th>Proposición</th><th>Activa</th></tr>
