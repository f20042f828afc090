<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl<BrineRia.Model.GetBetsParameters>" %>
<%-- The search of plays by number: draw dates, numbers, lottery and bet type (0 = all). --%>
<% var parameters = Model ?? new BrineRia.Model.GetBetsParameters(); %>
<p>
    <label>Desde: <input type="text" name="StartDate" class="datePicker" value="<%= parameters.StartDate.HasValue ? parameters.StartDate.Value.ToString("yyyy-MM-dd") : DateTime.Now.ToString("yyyy-MM-dd") %>" /></label>
    <label>Hasta: <input type="text" name="EndDate" class="datePicker" value="<%= parameters.EndDate.HasValue ? parameters.EndDate.Value.ToString("yyyy-MM-dd") : DateTime.Now.ToString("yyyy-MM-dd") %>" /></label>
    <label>Números: <input type="text" name="Numbers" value="<%= Html.Encode(parameters.Numbers) %>" /></label>
</p>
<p>
    <label>Lotería: <select name="LotteryId"><option value="0">Todas</option>
        <% foreach (var lottery in new BrineRia.Services.Lotto.LottoService().GetLotteries().OrderBy(lottery => lottery.Name)) { %>
        <option value="<%= lottery.Id %>" <%= lottery.Id == parameters.LotteryId ? "selected=\"selected\"" : "" %>><%= Html.Encode(lottery.Name) %></option>
        <% } %>
    </select></label>
    <label>Jugada: <select name="BetTypeId"><option value="0">Todas</option>
        <% foreach (var betType in new BrineRia.Services.Lotto.BetTypeService().GetBetTypes().OrderBy(betType => betType.Name)) { %>
        <option value="<%= betType.Id %>" <%= betType.Id == parameters.BetTypeId ? "selected=\"selected\"" : "" %>><%= Html.Encode(betType.Name) %></option>
        <% } %>
    </select></label>
    <input type="submit" value="Buscar por número" />
</p>
