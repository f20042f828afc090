// The project's cascade-select plugin: fills a child <select> from a JSON action each time its
// parent <select> changes. The action gets the parent's value as "selected" (or options.param)
// and answers [{Text, Value}], [{label, value}] or [{Name, Value}] items; emptyText/emptyValue,
// when given, stay as the first option.
(function ($) {
    $.fn.cascadeSelect = function (parent, options) {
        var settings = $.extend({ url: '', param: 'selected', emptyText: '', emptyValue: '' }, options);
        return this.each(function () {
            var child = $(this);
            $(parent).change(function () {
                var data = {};
                data[settings.param] = $(this).val();
                $.post(settings.url, data, function (items) {
                    child.empty();
                    if (settings.emptyText) child.append($('<option/>').val(settings.emptyValue).text(settings.emptyText));
                    $.each(items, function (i, item) {
                        var text = item.Text !== undefined ? item.Text : (item.label !== undefined ? item.label : item.Name);
                        var value = item.Value !== undefined ? item.Value : item.value;
                        child.append($('<option/>').val(value).text(text));
                    });
                    child.change();
                }, 'json');
            });
        });
    };
})(jQuery);
