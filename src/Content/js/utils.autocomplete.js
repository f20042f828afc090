// The project's autocomplete helper: the AutoComplete actions take q by POST and answer a JSON
// array of strings (or of {name, id}: name is shown, the item is the suggestion's data).
function setAutocomplete(selector, url, onSelect) {
    $(selector).devbridgeAutocomplete({
        serviceUrl: url,
        type: 'POST',
        paramName: 'q',
        dataType: 'json',
        minChars: 1,
        transformResult: function (response) {
            return { suggestions: $.map(response, function (item) { return { value: item.name || item, data: item }; }) };
        },
        onSelect: onSelect || function () { }
    });
}
