// The project's tooltips: every element with a title and the class "tooltip" gets a tipsy tip.
$(function () {
    $('.tooltip[title]').tipsy({ gravity: 'w', fade: true });
});
